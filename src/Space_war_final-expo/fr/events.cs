using UnityEngine;

public class events : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	void Events(){
		// Loads the scene with build index 2 in the build settings list.
		Application.LoadLevel (2);
		Debug.Log ("quit");
	}

}
