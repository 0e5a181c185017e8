/*
 * Subclasses NcEffectBehaviour with every Unity message method left empty, adding no behaviour of
 * its own.
 */
using UnityEngine;

public class EffectScriptSample : NcEffectBehaviour
{
	#region Awake / Start / Update / FixedUpdate / LateUpdate
	void Awake()
	{
	}

	// Use this for initialization
	void Start()
	{
	}

	void Update()
	{
	}

	void FixedUpdate()
	{
	}

	public void LateUpdate()
	{
	}
	#endregion

	void OnDrawGizmos()
	{
	}
}
