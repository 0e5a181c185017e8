using UnityEngine;

public class NcDontActive : NcEffectBehaviour
{
	// Use this for initialization
	void Awake ()
	{
		// Destroy is deferred to the end of the frame, so the object is removed right after it
		// wakes.
		Object.Destroy( gameObject );
	}

	void OnEnable()
	{
	}
}
