// Stands in for the effect library's base class of effect components: the speed change that a
// runtime caller hands on to every effect component of an object.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
    public virtual void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
    {
    }

    /// <summary>
    /// Hands a runtime speed change on to every NcEffectBehaviour on the object.
    /// </summary>
    public static void AdjustSpeedRuntime(GameObject target, float fSpeedRate)
    {
        foreach (NcEffectBehaviour effect in target.GetComponentsInChildren<NcEffectBehaviour>())
        {
            effect.OnUpdateEffectSpeed(fSpeedRate, true);
        }
    }
}
