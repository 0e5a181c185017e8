using UnityEngine;

public class RotatePlaneOnPress : MonoBehaviour 
{
	public float _degreesPerSecond;
	
	void Start () 
	{
	
	}
	
	void Update () {
	if (Input.GetKey(KeyCode.J))
	{
		gameObject.transform.Rotate(Vector3.right, _degreesPerSecond * Time.deltaTime);
	}
	else if (Input.GetKey(KeyCode.L))
	{
		gameObject.transform.Rotate(Vector3.right, -_degreesPerSecond * Time.deltaTime);
	}	
	
	if (Input.GetKey(KeyCode.I))
	{
		gameObject.transform.Rotate(Vector3.forward, _degreesPerSecond * Time.deltaTime);
	}
	else if (Input.GetKey(KeyCode.K))
	{
		gameObject.transform.Rotate(Vector3.forward, -_degreesPerSecond * Time.deltaTime);
	}
	}
}
