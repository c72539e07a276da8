using UnityEngine;
using System.Collections;

public class EnemyMove : MonoBehaviour {

	public bool gameStart;
	public float timer = 30;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			gameStart = true;
		}
		if (gameStart) {
			timer -= Time.deltaTime;
		}

		if (timer > 0) {
			// Starts a coroutine every frame, and each one moves the enemy once and then ends
			// after a single frame yield.
			StartCoroutine ("Move");
		}
		else if (timer < 0) {
			StopCoroutine ("Move");
		}
	}

	IEnumerator Move(){
		// The int overload is used, so the speed is 5, 6 or 7, never 8, and it is chosen again on
		// every frame.
		float moveSpeed = Random.Range (5, 8);
		transform.Translate (Vector3.right * moveSpeed * Time.deltaTime);

		yield return null;
	}

	// Sent by the pool that activates this enemy once the round has started.
	void StartTimer (float timeLeft) {
		gameStart = true;
		timer = timeLeft;
	}

}
