using UnityEngine;
using UnityEngine.UI;


public class TapToStart : MonoBehaviour {
	public Text text;

	// Use this for initialization
	void Start () {

		text.text = "Tap to Start!";


	}

	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			// Any tap clears the prompt, including taps after the round has started.
			text.text = " ";
		}
	}
	
}
