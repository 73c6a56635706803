/*
 * Controls the player: it follows mouse drags unless paused, spawns a trail copy every frame, adds
 * 10 to the static score per Enemy trigger, and raises attack's shared speed every 10 seconds.
 * Start resets score and speed, and if a high score is saved it pauses at once and shows the ins
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof (BoxCollider))]

public class MovePoint : MonoBehaviour {
	public GameObject trail;
	public static int score = 0;
	public GameObject ins;
	public Text scoreBoard;
	public static int highScore;
	private float time;
	private float oldtime = 10f;

	void Start()
	{
		score = 0;
		attack.speed = 2f;
		highScore = PlayerPrefs.GetInt ("highScore");
		time = Time.timeSinceLevelLoad;
		if(highScore > 0) {
			ins.gameObject.SetActive (true);
			Time.timeScale = 0;
			pause.paused = true;

		}
	}

	void Update () {
		if(Input.GetKey("escape")) {
			Debug.Log("Exit");
			Application.Quit();
		}

		Instantiate (trail, transform.position, transform.rotation);

		time = Time.timeSinceLevelLoad;
		// oldtime starts at 10, so speed goes from 2 to 7 after 10 seconds and to 12 after 20.
		if (time > oldtime) {
			attack.speed = attack.speed+5;
			oldtime = oldtime + 10f;
		}
	}
	
	void OnMouseDrag () {
		if(!pause.paused) {
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePos.z = gameObject.transform.position.z;
			gameObject.transform.position = mousePos;
			Screen.showCursor = false;
		}
	}
	void OnMouseUp(){
		Screen.showCursor = true;
	}
	void OnTriggerEnter(Collider coins){
		if(coins.tag == "Enemy")
			{
				Debug.Log("coin");
				score += 10;
				scoreBoard.text = score.ToString ();

			}
	}

}
