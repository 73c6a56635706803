using UnityEngine;

public class play : MonoBehaviour
{
	
	// Use this for initialization
    void Start()
    {
		// score is static and survives scene loads, so clear it here.
		MovePoint.score = 0;
    }
    
    void OnMouseDown()
    {
     
        	Application.LoadLevel (1);
     
    }

	// Update is called once per frame
	void Update () {
		if(Input.GetKey("escape")) {
			Debug.Log("Exit");
			Application.Quit();
		}
	}
}
