using UnityEngine;
using System.Collections.Generic;

public class EnemyObjectPool : MonoBehaviour {

	public GameObject negaBot;

	public bool gameStart = false;
	public float timer = 30;

	//Pooler
	List<GameObject> negaBots;
	public int pooledAmount = 1;

	//When to start
	public float spawnStartTimer;

	// Use this for initialization
	void Start () {
	
		// One random interval is picked per pool and used both as the first delay and as the
		// repeat period, for example 3.2 s, then every 3.2 s.
		float time = Random.Range(1f, 7f);

		negaBots = new List<GameObject> ();

		for (int i = 0; i < pooledAmount; i++) {
			GameObject obj = (GameObject)Instantiate (negaBot);
			obj.SetActive(false);
			negaBots.Add(obj);
		}
		InvokeRepeating ("Spawn", time, time);

		}

	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Mouse0)) {
			gameStart = true;
		}
		if (gameStart) {
			timer -= Time.deltaTime;
		}

		// No more enemies once the round is over.
		if (timer < 0) {
			CancelInvoke ();
		}
	}
		
	/// <summary>
	/// Activates the first inactive pooled enemy at this spawner's position, and does nothing if
	/// every enemy is already active.
	/// </summary>
	void Spawn(){
		 
		
		//Spawn Periods
		for (int i = 0; i < negaBots.Count; i++) {
			if(!negaBots[i].activeInHierarchy){
				negaBots[i].transform.position = transform.position;
				negaBots[i].SetActive(true);
				// A pooled enemy is off at the tap, so it takes the round's time left from here.
				if (gameStart) {
					negaBots[i].SendMessage ("StartTimer", timer);
				}
				break;

			}
			
		}
	 
	}
}
