using UnityEngine;

/// <summary>
/// A base class for anything attached onto an aircraft that requires control.
/// </summary>
[AddComponentMenu("UnityFS/Base/AircraftAttachment")]
public class AircraftAttachment : MonoBehaviour
{
    /// <summary>
    /// A flag indicating whether or not this aircraft attachment is controllable
    /// by the aircraft's gameplay controller.
    /// </summary>
    protected bool Controllable;
    
    /// <summary>
    /// Sets the current value of the aircraft attachment's controllability.
    /// </summary>
    /// <param name="enable">The desired value for this object's controllability.</param>
    public void SetControllable(bool enable)
    {
        // Only stores the flag; nothing here reacts to the change, so any effect comes from code
        // that reads Controllable.
        Controllable = enable;
    }
}
