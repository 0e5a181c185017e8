using UnityEngine;




public class NewMoregames : MonoBehaviour {



	GameObject count;
	GUIText countext;
    GUITexture notification;

	// Use this for initialization
	void Start () {



	}
	
	// Update is called once per frame
	void Update () {



		if (Input.GetMouseButtonDown(0)) {
			downFun();
		}


	}


    void downFun()
    {

        // Opens only when the press lands on this button's texture and the more-games screen isn't
        // already showing.
        if (guiTexture.HitTest(Input.mousePosition) && !IntegerAdsManager.Instance.IsMoreGamesShowing)
        {
            IntegerAdsManager.Instance.ShowMoreGames();
        }
    }












}
