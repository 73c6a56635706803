/*
 * Toggles pause on click. Pausing shows inst and hand and stops time, and resuming hides them and
 * paus and restores timeScale 1. MovePoint reads the static paused flag.
 */
using UnityEngine;

public class pause : MonoBehaviour {
	 public GameObject inst;
	 public GameObject hand;
	 public GameObject paus;


	public static bool paused = false;

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown(){
		if (paused == false) {
					inst.gameObject.SetActive (true);
					hand.gameObject.SetActive (true);
					paused = true;
					Time.timeScale = 0;
		} else {
					inst.gameObject.SetActive (false);
					hand.gameObject.SetActive (false);
					paus.gameObject.SetActive (false);
					paused = false;
					Time.timeScale = 1;
		}
	}
	
}
