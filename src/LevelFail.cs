using UnityEngine;

/// <summary>
/// The flag a failed level sets; CrashPage shows its panels while it is set.
/// </summary>
public class LevelFail : MonoBehaviour {

	public static bool levelFailBool;
}
