using UnityEngine;

public class PlayerMove : MonoBehaviour {

	public float moveSpeed = 5;

	// Update is called once per frame
	void Update () {

		transform.Translate (new Vector3 (Input.GetAxis ("Horizontal"), Input.GetAxis ("Vertical"), 0) * moveSpeed * Time.deltaTime);
	}
}
