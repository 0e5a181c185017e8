/*
 * Number keys 1 to 5 load the scenes at build indices 0 to 4; only the first key matched in the
 * chain is acted on in a frame.
 */
using UnityEngine;

public class LoadSceneFromInput : MonoBehaviour 
{
	void Start () 
	{
	
	}
	
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Alpha1))
		{
			Application.LoadLevel(0);
		}
		else if (Input.GetKeyDown(KeyCode.Alpha2))
		{
			Application.LoadLevel(1);
		}
		else if (Input.GetKeyDown(KeyCode.Alpha3))
		{
			Application.LoadLevel(2);
		}
		else if (Input.GetKeyDown(KeyCode.Alpha4))
		{
			Application.LoadLevel(3);
		}
		else if (Input.GetKeyDown(KeyCode.Alpha5))
		{
			Application.LoadLevel(4);
		}
	}
}
