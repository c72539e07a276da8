/*
 * Tracks the round's score from coin and enemy contacts without showing it. Once a 30.5-second
 * countdown, started by the first left-click, runs out, it saves the score to PlayerPrefs if it
 * beats the stored best and then shows the best.
 */
using UnityEngine;
using UnityEngine.UI;

public class HiScore : MonoBehaviour {
	
	public Text text;

	public GameObject player;

	//Score
	public bool gameStarted;
	public float score;
	public float highScore;

	public float gameTime = 30.5f;
	private string highScoreKey = "HighScore";



	

	// Use this for initialization
	void Awake()
	{
		// A missing key reads as 0, so the first finished round with any coin points sets the
		// record.
		highScore = PlayerPrefs.GetFloat (highScoreKey, 0);





		}


	// Use this for initialization
	void Start () {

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
			// Shows the best score, this round's included.
			SetHighScore ();
			text.text = "Hi-Score: " + highScore.ToString ("f0");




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
		score = score + 10;


	}
	
	void TakePoints(){
		
		score = score - score;


		
	}

	void SetHighScore(){
		
		if (score > highScore) {
		
			highScore = score;
			PlayerPrefs.SetFloat (highScoreKey, score);
			PlayerPrefs.Save ();
		}
		
		
	}
}
