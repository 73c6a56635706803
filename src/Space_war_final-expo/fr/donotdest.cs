using UnityEngine;

public class donotdest : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	void Awake(){
		// Keeps this object alive through every later scene load.
		DontDestroyOnLoad (transform.gameObject);
	}
	
}
