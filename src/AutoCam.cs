using UnityEngine;

/// <summary>
/// The level's camera; revtime is the time left in the level, in seconds.
/// </summary>
public class AutoCam : MonoBehaviour {

	public static int revtime;
}
