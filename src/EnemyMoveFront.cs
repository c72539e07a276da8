using UnityEngine;
using System.Collections;

public class EnemyMoveFront : MonoBehaviour {

	public bool gameStart;
	public float timer = 30;
	
	public float moveSpeed = 5;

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
			// Runs one single-frame Move step per Update, which gives steady downward motion at
			// moveSpeed units per second.
			StartCoroutine ("Move");
		}
		else if (timer < 0) {
			// When timer is exactly 0, neither branch runs.
			StopCoroutine ("Move");
		}
	}
	
	IEnumerator Move(){
		
		transform.Translate (new Vector3(0, -1, 0) * moveSpeed * Time.deltaTime);
		
		yield return null;
	}
	
	// Sent by the pool that activates this enemy once the round has started.
	void StartTimer (float timeLeft) {
		gameStart = true;
		timer = timeLeft;
	}

}
