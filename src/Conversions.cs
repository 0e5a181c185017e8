using UnityEngine;

/// <summary>
/// A class containing convenient conversion values for converting units of measurements.
/// </summary>
public class Conversions
{
    /// <summary>
    /// A value used to convert meters/sec to knots.
    /// </summary>
    public static float MetersPerSecondToKnots = 1.94f;
    
    /// <summary>
    /// A value used to convert meters to feet.
    /// </summary>
    public static float MetersToFeet = 3.28f;
}
