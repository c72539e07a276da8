using UnityEngine;
using UnityEngine.UI;

public class YouCouldDoBetter : MonoBehaviour {

	//Gameplay
	public bool gameStarted = false;

	public Text text;

	//Gameplay
	public float gameTime = 30.5f;

	// Use this for initialization
	void Start () {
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

			text.text = "You Could Do Better Than That!";
		}
	}
}
