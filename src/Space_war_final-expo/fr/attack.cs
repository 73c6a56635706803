/*
 * Moves an enemy toward target at the shared speed; an msg or lo trigger replaces it with boom.
 */
using UnityEngine;

public class attack : MonoBehaviour 
{
	
	public static float speed = 2f;
	public Transform target;
	public GameObject boom;
	
	void Update()
	{
		
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, target.position, step);
		
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "msg") 
		{
			Destroy (gameObject);		
			// Destroy waits until the end of the frame, so the position is still valid here.
			Instantiate(boom,transform.position, transform.rotation);
		}
		if (col.tag == "lo") 
		{
			Destroy (gameObject);		
			Instantiate(boom,transform.position, transform.rotation);
		}
		
	}
}
