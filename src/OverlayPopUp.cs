/*
 * Makes pooledAmount inactive copies of overlay at start. After a 30.5-second countdown from the
 * first left-click, it activates copies at this object's position.
 */
using UnityEngine;
using System.Collections.Generic;

public class OverlayPopUp : MonoBehaviour {

	public GameObject overlay;

	//Gameplay
	public bool gameStarted = false;
	
	//Pooler
	List<GameObject> overlays;
	public int pooledAmount = 1;

	//Gameplay
	public float gameTime = 30.5f;
	
	// Use this for initialization
	void Start () {

		overlays = new List<GameObject> ();
		
		for (int i = 0; i < pooledAmount; i++) {
			GameObject obj = (GameObject)Instantiate (overlay);
			obj.SetActive(false);
			overlays.Add(obj);
		}
		

	}
	
	// Update is called once per frame
	void Update () {
if (Input.GetKeyDown (KeyCode.Mouse0)) {
			gameStarted = true;
		}
		if (gameStarted) {
			gameTime -= Time.deltaTime;
		}

		 
		
		// Runs every frame once time is up, and each call wakes one inactive copy. With
		// pooledAmount 3, all three show within three frames, and after that Spawn finds none and
		// does nothing.
		if (gameTime < 0) {
			Spawn();
		}
	}


	
	void Spawn(){
		//Spawn Periods
		for (int i = 0; i < overlays.Count; i++) {
			if(!overlays[i].activeInHierarchy){
				overlays[i].transform.position = transform.position;
				overlays[i].SetActive(true);
				break;
				
			}
		}
	}
}
