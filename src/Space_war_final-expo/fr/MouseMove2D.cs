/*
 * On a left click, steps this object toward the cursor's world position.
 */
using UnityEngine;

public class MouseMove2D : MonoBehaviour 
{

	private Vector3 mousePosition;
	public float moveSpeed = 0.1f;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	void OnMouseDown () 
	{
		if(Input.GetMouseButton(0))
		{
			mousePosition = Input.mousePosition;
			mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);
			// With moveSpeed 0.1, this covers a tenth of the gap; z becomes zero.
			transform.position = Vector2.Lerp(transform.position,mousePosition,moveSpeed);
		}

	}
}
