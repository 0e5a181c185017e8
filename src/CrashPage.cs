/*
 * Slides in a level-failure page and lets the player retry or return home. Update watches the
 * static LevelFail.levelFailBool; when it turns on, the crashUp and crashDown panels tween to
 * marker objects found by name in Start, an ad for the failure is scheduled, and a coroutine
 * pauses the game once the slide ends. Start also rescales every child GUITexture to the screen
 * width, and each tap is hit-tested against the retry and home buttons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CrashPage : MonoBehaviour {
	public GameObject crashUp;
	public GameObject crashDown;
	GUITexture[] crashguiup;
	GUITexture[] crashguidown;
	GUITexture[] allscreens;
	GameObject downdownposs;
	GameObject downmainposs;
	GameObject upupposs;
	GameObject ppageupupposs;
	GameObject upmainposs;
	GameObject retryBtn;
	GameObject homeBtn;
	bool lvlhelp;
	public Camera cam;
	float xval;
	float xdashval;
	float ydashval;
	float zval;
	bool forpause;
	public float movementSpeed = 10.0f;
	void Start () {
				
		print ("creashPage..........");
				upupposs = GameObject.Find ("pageupupposs");
				ppageupupposs = GameObject.Find ("Ppageupupposs");
				upmainposs = GameObject.Find ("pageupmainposs");
				downdownposs = GameObject.Find ("pagedowndownposs");
				downmainposs = GameObject.Find ("pagedownmainposs");			
				retryBtn = GameObject.Find ("RetryBtns");
				homeBtn = GameObject.Find ("HomeBtns");
				crashguidown = crashDown.transform.GetComponentsInChildren<GUITexture> ();
				crashguiup = crashUp.transform.GetComponentsInChildren<GUITexture> ();
				allscreens = transform.GetComponentsInChildren<GUITexture> ();
				resolutionIndependent ();

		}
	void foradd(){
		
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		}
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			ButtonsFuntionality(Input.mousePosition);
			}
	

				// One failure slides the panels in once and asks for one ad; forpause keeps the
				// later frames of the same failure out until forCrash has paused the game.
				if (LevelFail.levelFailBool && !forpause) {
			forpause = true;
			print ("creashPage animation ..........");

			// Only y is tweened, so each panel keeps its x and z and moves to its marker's height.
			iTween.MoveTo (crashUp.gameObject, iTween.Hash ("y", upmainposs.transform.position.y, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));

			iTween.MoveTo (crashDown.gameObject, iTween.Hash ("y", downmainposs.transform.position.y, "time", 1, "delay", 0.01, "easetype", "easeOutExpo"));
						Invoke ("foradd", 0.02f);
						StartCoroutine ("forCrash");


				}
		}
		
		/// <summary>
		/// Clearing both flags together lets a later failure open the page again.
		/// </summary>
		void forcrash(){

		Time.timeScale = 0;
		LevelFail.levelFailBool = false;
		forpause = false;

		}
		void ButtonsFuntionality (Vector2 position)
		{
				if (retryBtn.guiTexture.GetScreenRect ().Contains (position)) {
						
					MenuPage.crashPageBool = false;
					MenuPage.lvlcoins=0;
					Application.LoadLevel ("level"+MenuPage.currentLevel);
					// timeScale is global and survives scene loads, so it is reset here or the
					// reloaded level would start frozen by forcrash.
					Time.timeScale = 1;
				}
				if (homeBtn.guiTexture.GetScreenRect ().Contains (position)) {
			
			print ("menu page........");
					MenuPage.crashPageBool = false;
					MenuPage.lvlcoins=0;
					Loading.levelName = "MenuPage";
					Application.LoadLevel ("Loading");
					Time.timeScale = 1;
				}
				}

		IEnumerator forCrash(){

		// WaitForSeconds counts scaled time, so it never finishes while Time.timeScale is 0.
		// 1.02 s lets the slide (a 0.01 s delay, then 1 s) finish before the pause.
		yield return new WaitForSeconds(1.02f);
		forcrash();
	
					}

		/// <summary>
		/// Sizes come from each texture's current pixelInset, so running this twice would scale
		/// them again; the negative half offsets keep each inset centred on its position.
		/// </summary>
		void resolutionIndependent()
		{
				foreach (GUITexture obj in allscreens) {
						if(obj.gameObject.tag != "bg")
						{
						// 1280 is the reference width and 480 cancels out: a 256x128 inset on a
						// 1920-wide screen gives ydashval 5 and zval 10, so the new inset is
						// 384x192 at (-192,-96).
						buttoncalculations (obj.pixelInset.width, obj.pixelInset.height, 1280f, 480f);
						
						obj.pixelInset = new Rect ((-(Screen.width  / ydashval))/2, (-(Screen.width / zval))/2, Screen.width / ydashval, Screen.width / zval);
						}
				else
					{
						// Textures tagged bg stretch over the whole screen regardless of aspect.
						obj.pixelInset = new Rect (-Screen.width/2, -Screen.height/2, Screen.width, Screen.height);
					}
				}		
						
		}
	//for btn calculation x val
		void xfun (float buttonwidth, float buttonheight)
		{
				xval = buttonwidth / buttonheight;
		}
		void xdashfun (float buttonwidth, float pageres, float minscreen)
		{
				xdashval = (buttonwidth * minscreen) / pageres;
		}

		void ydashfun (float minscreen, float xdashval)
		{
				ydashval = (minscreen / xdashval);
		}

		void zfun ()
		{
				zval = xval * ydashval;
		}
		//function for buttons
		void buttoncalculations (float buttonwidth, float buttonheight, float pageres, float minscreen)
		{
				xfun (buttonwidth, buttonheight);
				xdashfun (buttonwidth, pageres, minscreen);
				ydashfun (minscreen, xdashval);
				zfun ();
		}

}
