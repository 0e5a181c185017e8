using UnityEngine;

/// <summary>
/// A base class for aircraft cameras, which allow the use of multiple cameras attached to an aircraft.
/// </summary>
[AddComponentMenu("UnityFS/Base/AircraftCamera")]
public class AircraftCamera : MonoBehaviour
{
    /// <summary>
    /// A flag indicating whether or not this camera's component is currently on and rendering.
    /// </summary>
    protected bool CameraActive = false;
    
    /// <summary>
    /// Sets the current activity of the camera component.
    /// </summary>
    /// <param name="active">The desired value for this aircraft camera's "on" state.</param>
    public void SetCameraActive(bool active)
    {
        // Repeated calls with the current state do nothing, so OnCameraEnabled and
        // OnCameraDisabled fire only on an actual change.
        if (CameraActive != active)
        {
            // The flag is updated before the hook runs, so overrides already see the new state.
            CameraActive = active;
            
            if (CameraActive)
            {
                OnCameraEnabled();
            }
            else
            {
                OnCameraDisabled();
            }
        }
    }
    
    /// <summary>
    /// An event that is called when a camera attached to this aircraft
    /// is enabled and rendering.
    /// </summary>
    protected virtual void OnCameraEnabled() {}
    
    /// <summary>
    /// An event that is called when a camera attached to this aircraft
    /// is disabled and stops rendering.
    /// </summary>
    protected virtual void OnCameraDisabled() {}
}
