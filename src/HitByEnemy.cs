using UnityEngine;
using System.Collections;

public class HitByEnemy : MonoBehaviour {





	public Renderer rend;
	public PlayerMove playerMove;
	public AudioSource audioSource;
	public BoxCollider2D boxCollider;


	public bool isHit = false;
	public bool gameStart;

	public float hurtTimer = 3;
	public float reenableTimer = .5f;
	public float moveReenableTimer = 1;

	public float gameTime = 30.0f;


	// Use this for initialization
	void Start () {

		rend = GetComponent<Renderer> ();
		rend.enabled = true;

		playerMove = GetComponent<PlayerMove>();
		boxCollider = GetComponent<BoxCollider2D>();

		audioSource = GetComponent<AudioSource> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			gameStart = true;
		}
		if (gameStart) {
			gameTime -= Time.deltaTime;
			// These two timers count down without stopping during play, and a hit starts them over,
			// so the re-enable checks below fire 0.5 s and 1 s after the hit.
			reenableTimer -= Time.deltaTime;
			moveReenableTimer -= Time.deltaTime;
		}


		if (isHit) {
		
			hurtTimer -= Time.deltaTime;
		
		
		}
		// Once the 3-second hurt period ends, isHit clears and the timer is reset for the next
		// hit.
		if (hurtTimer < 0) {
		
			isHit = false;
			RefillTimer ();
		
		}
		if (reenableTimer < 0) {
			
			rend.enabled = true;
			RefillEnableTimer ();
		
		}
		// Turns movement and the collider back on every second, even partway through a MoveDisable
		// toggle cycle.
		if (moveReenableTimer < 0) {
			playerMove.enabled = true;
			boxCollider.enabled = true;
			RefillMoveEnableTimer ();
			
		}
		// After the round ends the player can no longer move or be hit. This check runs after the
		// re-enable above, so on any frame it wins.
		if (gameTime < 0) {
			
			playerMove.enabled = false;
			boxCollider.enabled = false;
		
		}



	}



	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Enemy") {
			audioSource.Play();
			isHit = true;
			RefillEnableTimer ();
			RefillMoveEnableTimer ();
			print ("Player is hit!");

			// The blink and disable toggles are cancelled after 1 s by PlayerStun, so MoveDisable
			// runs once at 0.1 s and Blink runs about ten times. A new hit starts the stun over.
			StopCoroutine ("PlayerStun");
			CancelInvoke ();
			StartCoroutine("PlayerStun");

		}
	}

	IEnumerator PlayerStun(){
		if(isHit){
			InvokeRepeating ("MoveDisable", 0.1f, 2.5f);
			InvokeRepeating ("Blink", 0.1f, .1f);
		}
		else if (!isHit) {
			rend.enabled = true;
		}


		yield return new WaitForSeconds (1);
		// Cancels every Invoke on this component, both Blink and MoveDisable.
		CancelInvoke ();
	}

	void RefillTimer(){

		hurtTimer = 3;

	}
	void RefillEnableTimer(){

		reenableTimer = .5f;

	}

	void RefillMoveEnableTimer(){

		moveReenableTimer = 1;

	}

	void Blink(){
		rend.enabled = !rend.enabled;

	}

	void MoveDisable(){
		// Flips the state instead of setting it, so what results depends on how things stood
		// before.
		playerMove.enabled = !playerMove.enabled;
		boxCollider.enabled = !boxCollider.enabled;		
	}

}
