/*
 * Switches shader parameters on the renderer's material by key press: Z and X set the diffuse
 * method, while C, V and B set the specular method.
 */
using UnityEngine;

public class EVREREL_LightingMaterialController : MonoBehaviour 
{
	void Start () 
	{
	
	}
	
	void Update () 
	{
		// Only the first matching key in the else-if chain is handled in a frame.
		if (Input.GetKeyDown(KeyCode.Z))
		{
			renderer.material.SetFloat("g_diffuseMethod", 0.0f);
		}
		else if (Input.GetKeyDown(KeyCode.X))
		{
			renderer.material.SetFloat("g_diffuseMethod", 2.0f);
		}
		else if (Input.GetKeyDown(KeyCode.C))
		{
			renderer.material.SetFloat("g_specularMethod", 3.0f);
		}
		else if (Input.GetKeyDown(KeyCode.V))
		{
			renderer.material.SetFloat("g_specularMethod", 4.0f);
		}
		else if (Input.GetKeyDown(KeyCode.B))
		{
			renderer.material.SetFloat("g_specularMethod", 5.0f);
		}
	}
}
