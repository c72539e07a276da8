/*
 * Deactivates the object destroyTime seconds after each enable; disabling cancels any pending
 * call.
 */
using UnityEngine;

public class EnemyDestroy : MonoBehaviour {

	public float destroyTime = 5;
	// Use this for initialization
	void OnEnable () {
	
		Invoke ("Destroy", destroyTime);
	}

	void Destroy(){
		gameObject.SetActive (false);
	}

	void OnDisable(){
		CancelInvoke ();
	}

}
