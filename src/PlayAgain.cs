/*
 * After a 32.5-second countdown started by the first left-click, shows a prompt and reloads
 * MainScene on a later left-click.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayAgain : MonoBehaviour {
	public Text text;

	//Restart
	public bool tryAgainActive;
	public float tryAgainTimer = 32.5f;
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			tryAgainActive = true;
		}
		if (tryAgainActive) {
			tryAgainTimer -= Time.deltaTime;
		}

		if (tryAgainTimer < 0) {
		
			text.text = "Tap to Play Again!";

			// Only clicks after the countdown ends reload the scene.
			if (Input.GetKeyDown (KeyCode.Mouse0)) {

				RestartGame();
			}

		}
	}

	
	void RestartGame(){
		Application.LoadLevel ("MainScene");
	}
}
