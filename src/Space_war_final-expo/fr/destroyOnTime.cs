using UnityEngine;

public class destroyOnTime : MonoBehaviour {
	public float lifetime;
	// Use this for initialization
	void Start () {
		// Removes this object lifetime seconds after spawn; zero removes it after this frame.
		Destroy (gameObject,lifetime);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
