/*
 * On an Enemy trigger, replaces this object with boom and saves the score as newScore, and also as
 * highScore if it beats the value read in Start.
 */
using UnityEngine;

public class rotate : MonoBehaviour {
	public GameObject boom;
	public int highsc;

	// Use this for initialization
	void Start () {
		highsc = PlayerPrefs.GetInt ("highScore");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		
	void OnTriggerEnter(Collider col){
		if (col.tag == "Enemy") {
			Destroy(gameObject);
			Instantiate(boom,transform.position,transform.rotation);
			PlayerPrefs.SetInt("newScore",MovePoint.score);
			if(MovePoint.score > highsc){
			PlayerPrefs.SetInt("highScore",MovePoint.score);
			}
		}
	}
}
