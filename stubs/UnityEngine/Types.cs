// Stand-in for the Unity engine: plain value and component types. Renderer and AudioSource only
// record their state; nothing is drawn or played.
namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public class Transform {
		public Vector3 position;

		public void Translate (Vector3 translation) {
			position = position + translation;
		}
	}

	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		/// <summary>
		/// Nothing here clears isPlaying; in Unity it turns false again once the clip ends.
		/// </summary>
		public void Play () {
			isPlaying = true;
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}
}
