using UnityEngine;

public class Bg : MonoBehaviour
{
    public float speed;

    // Use this for initialization
    void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {

        // Offset grows linearly with Time.time; speed sets texture repeats scrolled per second.
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0f, Time.time * speed);

    }
}
