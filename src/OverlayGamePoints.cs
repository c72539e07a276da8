/*
 * Counts the round's score out of sight, adding 10 per coin contact and resetting to 0 on an enemy
 * contact. The text stays blank until a 30.5-second countdown from the first left-click runs out,
 * then shows the score every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class OverlayGamePoints : MonoBehaviour {

	public bool gameStarted = false;
	
	public float points;
	
	public Text text;


	//Timer
	public float gameTime = 30.5f;

	// Use this for initialization
	void Start()
	{
		points = 0;
		text.text = " ";
		 
	}
	
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			gameStarted = true;
		}
		if (gameStarted) {
			gameTime -= Time.deltaTime;
		}
		
		if (gameTime < 0) {
			
			UpdatePoints ();
		}
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "Coin") {
			AddPoints();
		}
		if (other.gameObject.tag == "Enemy") {
			TakePoints();
		}
	}
	void AddPoints(){
		points = points + 10;
		 
	}
	
	void TakePoints(){
		
		// Zeroes the score, so 30 becomes 0.
		points = points - points;

		
	}
	void UpdatePoints(){
		text.text = "Score: " + points.ToString ("f0");
	 
	}
}
