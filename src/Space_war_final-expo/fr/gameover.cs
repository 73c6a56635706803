using UnityEngine;
using UnityEngine.UI;

public class gameover : MonoBehaviour {
	public Text sco;
	public Text hsco;
	private int lastscore;
	private int highsc;
	
	// Use this for initialization
	void Start () {
		// Both keys return 0 when never saved, as on a first run.
		lastscore = PlayerPrefs.GetInt ("newScore");
		highsc = PlayerPrefs.GetInt ("highScore");
		sco.text = lastscore.ToString ();
		hsco.text = highsc.ToString ();
		Debug.Log (lastscore);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
