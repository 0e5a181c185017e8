/*
 * Links one effect object to another so that runtime speed changes on the holder also reach the
 * linked object.
 */
using UnityEngine;

public class NcDetachObject : NcEffectBehaviour
{
	public GameObject	m_LinkGameObject = null;
	
	public static void Create( GameObject parentObj, GameObject linkObject )
	{
		NcDetachObject oNewEffect = parentObj.AddComponent<NcDetachObject>();
		oNewEffect.m_LinkGameObject = linkObject;
	}

	public override void OnUpdateEffectSpeed( float fSpeedRate, bool bRuntime )
	{
		if ( bRuntime )
		{
			AdjustSpeedRuntime( m_LinkGameObject, fSpeedRate );
		}
	}
}
