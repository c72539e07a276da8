using UnityEngine;
using UnityEngine.UI;

public class GameTimer : MonoBehaviour {

	public GameObject inGameTimer;

	//Timer
	public float gameTime;
	public bool gameStarted;

	//Text
	public Text text;

	// Use this for initialization
	void Awake () {
		// Set in Awake so the countdown starts from 30 no matter what value the Inspector holds.
		gameTime = 30.0f;
	}
	
	// Use this for initialization
	void Start()
	{


	}
	
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			gameStarted = true;
		}
		if (gameStarted) {
			gameTime -= Time.deltaTime;

			// Clamped at zero so the "f0" display never shows a negative time.
			if(gameTime < 0){
				gameTime = 0;

				inGameTimer.SetActive(false);
			}
		}
		text.text = "Time Left: " + gameTime.ToString ("f0");
	}
}
