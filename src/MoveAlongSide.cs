/*
 * Moves the object along its local x and y axes at _speed units per second with the arrow keys;
 * right wins over left and up over down when both are held.
 */
using UnityEngine;

public class MoveAlongSide : MonoBehaviour 
{
	public float _speed;
	
	void Start () 
	{
	
	}
	
	void Update () 
	{
		if (Input.GetKey(KeyCode.RightArrow))
		{
			transform.Translate(new Vector3(_speed * Time.deltaTime, 0, 0));
		}
		else if (Input.GetKey(KeyCode.LeftArrow))
		{
			transform.Translate(new Vector3(-_speed * Time.deltaTime, 0, 0));
		}
		
		if (Input.GetKey(KeyCode.UpArrow))
		{
			transform.Translate(new Vector3(0, _speed * Time.deltaTime, 0));
		}
		else if (Input.GetKey(KeyCode.DownArrow))
		{
			transform.Translate(new Vector3(0, -_speed * Time.deltaTime, 0));
		}
	}
}
