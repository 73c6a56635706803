using UnityEngine;

public class destroyCoins : MonoBehaviour {
    public GameObject ups;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider coins){
		if (coins.tag == "Player") 
		{
			Debug.Log("coin");
			// Destroy takes effect at frame end, so transform still reads correctly for
			// Instantiate.
			Destroy (gameObject);
            Instantiate(ups, transform.position, transform.rotation);
		}
	}
}
