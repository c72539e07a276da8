/*
 * Keeps the score shown in text: coin contacts add 10 and enemy contacts reset it to 0. The first
 * left-click starts a 30-second countdown that hides pointsGUI once it drops below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinPoints : MonoBehaviour {

	public GameObject pointsGUI;
	public bool gameStarted = false;

	public float points;

	public Text text;


	//Timer
	public float gameTime = 30.0f;
	
	// Use this for initialization
	void Start()
	{
		points = 0;
		UpdatePoints ();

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
			pointsGUI.SetActive(false);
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
		UpdatePoints ();
	}

	void TakePoints(){

		// A hit costs the whole score, not a fixed amount: 40 becomes 0.
		points = points - points;
		UpdatePoints ();

	}
	void UpdatePoints(){
		text.text = "Score: " + points.ToString ("f0");

	}
}
