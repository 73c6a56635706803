using UnityEngine;

public class destroyEarth : MonoBehaviour {
	public int speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by deltaTime, so speed is degrees per second around Y.
		transform.Rotate(Vector3.up * Time.deltaTime * speed);
	}
	
}
