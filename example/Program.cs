// The game's start: does the engine's part on the engine stand-in. It builds MainScene's objects in
// code and runs frames from commands typed one a line: tap, move X Y, wait S.
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static void Main () {
		// LoadLevel turns off and drops every object and pending call, then runs the builder
		// registered here, so the name must be registered first.
		Application.scenes["MainScene"] = MainScene;
		Application.LoadLevel ("MainScene");
		// A zero-length frame runs each script's Start and a first Update without moving the
		// clock, so the first screen reads 0.00s.
		Engine.Frame (0);
		Show ();
		string line;
		while ((line = System.Console.ReadLine ()) != null) {
			// Empty entries are dropped so runs of spaces still give two or three words; an
			// unknown command prints the usage and shows no screen.
			if (Command (line.Split (' ', System.StringSplitOptions.RemoveEmptyEntries))) Show ();
			else System.Console.WriteLine ("commands: tap | move X Y | wait S");
		}
	}

	static bool Command (string[] words) {
		float x, y;
		if (words.Length == 1 && words[0] == "tap") {
			// A tap is one step-long frame with Mouse0 down; the next Frame clears it, so
			// GetKeyDown sees it for exactly one frame.
			Engine.Frame (Engine.step, true);
		} else if (words.Length == 3 && words[0] == "move" && Number (words[1], out x) && Number (words[2], out y)) {
			// The axes stay as set until the next move and run no frame: move 1 0 then wait 1
			// gives 50 frames of 1 × 5 × 0.02, 5 units right.
			Input.axes["Horizontal"] = x;
			Input.axes["Vertical"] = y;
		} else if (words.Length == 2 && words[0] == "wait" && Number (words[1], out x)) {
			// Seconds are rounded to whole steps: wait 0.5 runs 25 frames, while wait 0.001 or a
			// negative wait runs none.
			Engine.Run (x);
		} else {
			return false;
		}
		return true;
	}

	static bool Number (string word, out float value) {
		return float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	// What the screen would show: the time, the texts that aren't blank, and what is drawn where.
	static void Show () {
		string screen = Time.time.ToString ("f2", CultureInfo.InvariantCulture) + "s";
		// Only active objects are found, so a label whose object is turned off drops out; texts
		// come in the order their objects were made.
		foreach (Text text in Object.FindObjectsOfType<Text> ())
			if (!string.IsNullOrWhiteSpace (text.text)) screen += " | " + text.text;
		foreach (Renderer renderer in Object.FindObjectsOfType<Renderer> ())
			if (renderer.enabled) screen += string.Format (CultureInfo.InvariantCulture, " | {0} ({1:0.0}, {2:0.0})", renderer.gameObject.name, renderer.transform.position.x, renderer.transform.position.y);
		System.Console.WriteLine (screen);
	}

	public static void MainScene () {
		GameObject player = Body ("Player", "Player", 0, 0);
		player.AddComponent<AudioSource> ();
		player.AddComponent<PlayerMove> ();
		player.AddComponent<HitByEnemy> ();
		CoinPoints coinPoints = player.AddComponent<CoinPoints> ();
		coinPoints.text = Label ("Score");
		coinPoints.pointsGUI = coinPoints.text.gameObject;
		player.AddComponent<OverlayGamePoints> ().text = Label ("Final Score");
		HiScore hiScore = player.AddComponent<HiScore> ();
		hiScore.player = player;
		hiScore.text = Label ("Hi-Score");

		Text time = Label ("Time");
		GameTimer gameTimer = time.gameObject.AddComponent<GameTimer> ();
		gameTimer.text = time;
		gameTimer.inGameTimer = time.gameObject;
		Text prompt = Label ("Tap to Start");
		prompt.gameObject.AddComponent<TapToStart> ().text = prompt;
		Text better = Label ("You Could Do Better");
		better.gameObject.AddComponent<YouCouldDoBetter> ().text = better;
		Text again = Label ("Play Again");
		again.gameObject.AddComponent<PlayAgain> ().text = again;

		// Colliders are 1×1 boxes, so the coin at x 2 is touched while the player's x is between 1
		// and 3 and its y within 1 of 0.
		Body ("Coin", "Coin", 2, 0);
		Body ("Coin", "Coin", -2, 0);
		Spawner<EnemyMove> (-8, 0);
		Spawner<EnemyMoveFront> (0, 6);

		GameObject overlay = new GameObject ("Overlay");
		overlay.SetActive (false);
		overlay.AddComponent<Renderer> ();
		new GameObject ("Overlay Pop-Up").AddComponent<OverlayPopUp> ().overlay = overlay;
	}

	static Text Label (string name) {
		return new GameObject (name).AddComponent<Text> ();
	}

	static GameObject Body (string name, string tag, float x, float y) {
		GameObject body = new GameObject (name);
		body.tag = tag;
		body.transform.position = new Vector3 (x, y, 0);
		body.AddComponent<BoxCollider2D> ();
		body.AddComponent<Renderer> ();
		return body;
	}

	static void Spawner<T> (float x, float y) where T : MonoBehaviour, new () {
		// The template is turned off before its scripts are added, so their Awake and OnEnable
		// wait until a copy is turned on, and it never collides or updates itself.
		GameObject negaBot = Body ("NegaBot", "Enemy", 0, 0);
		negaBot.SetActive (false);
		negaBot.AddComponent<EnemyDestroy> ();
		negaBot.AddComponent<T> ();
		GameObject spawner = new GameObject ("Spawner");
		spawner.transform.position = new Vector3 (x, y, 0);
		spawner.AddComponent<EnemyObjectPool> ().negaBot = negaBot;
	}
}
