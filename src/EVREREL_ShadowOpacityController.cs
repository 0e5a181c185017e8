/*
 * Each frame reads the material's _Opacity, lets N and M lower or raise it at 0.5 per second, lets
 * V and B slide _movableLight along x at 8 units per second, then writes the opacity back.
 */
using UnityEngine;

public class EVREREL_ShadowOpacityController : MonoBehaviour 
{
	public Light _movableLight;
	
	void Start () 
	{
	
	}
	
	void Update () 
	{
		float opacity = renderer.material.GetFloat("_Opacity");
		if (Input.GetKey(KeyCode.N))
		{
			opacity -= 0.5f * Time.deltaTime; 
		}
		else if (Input.GetKey(KeyCode.M))
		{
			opacity += 0.5f * Time.deltaTime;
		}
		
		if (Input.GetKey(KeyCode.V))
		{
			_movableLight.transform.position = new Vector3(_movableLight.transform.position.x -8.0f * Time.deltaTime, _movableLight.transform.position.y, _movableLight.transform.position.z);
		}
		else if (Input.GetKey(KeyCode.B))
		{
			_movableLight.transform.position = new Vector3(_movableLight.transform.position.x +8.0f * Time.deltaTime, _movableLight.transform.position.y, _movableLight.transform.position.z);
		}
		
		// Clamping to 0..1 before storing keeps a held key from pushing the value out of range,
		// since the next frame reads it back.
		renderer.material.SetFloat("_Opacity", Mathf.Clamp01(opacity));
	}
}
