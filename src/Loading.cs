using UnityEngine;

/// <summary>
/// The script of the "Loading" scene: it loads the scene that the page before it named.
/// </summary>
public class Loading : MonoBehaviour {

	public static string levelName;

	void Start () {
		Application.LoadLevel (levelName);
	}
}
