using UnityEngine;
using UnityEngine.Advertisements;
public class replay : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Advertisement.Initialize ("YOUR_GAME_ID", false);
	}
	void OnMouseDown()
	{

		if (Advertisement.IsReady ()) {
						Advertisement.Show ();
				}
		// The scene loads whether or not an ad was ready or shown.
		Application.LoadLevel (0);
		
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKey("escape")) {
			Debug.Log("Exit");
			Application.Quit();
		}
	}
}
