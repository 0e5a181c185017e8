/*
 * Shows the level-complete screen: on Start it banks the level score into the saved total, fills
 * the score texts, rescales its GUITextures and tweens the score panel, background and footer
 * buttons into place. A tap on HomeBtn clears the level counters and loads the Loading scene,
 * which is told to go on to MenuPage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameWinPage : MonoBehaviour {

	public GameObject levelCompletePage;
	GUITexture[] lvlCompleteguiup;
	GUITexture[] lvlCompleteguidown;
	GUITexture[] allscreens;
	public GameObject gmScoreBtnMainPos;
	public GameObject gmScoreBtnRightPos;
	GameObject menufootmain;
	GameObject menufootdown;
	public Camera cam;
	float xval;
	float xdashval;
	float ydashval;
	float zval;
	float lvlposs ;
	bool countactive;
	public GUIText lvlScoreTxt;
	public GUIText totalScoreTxt;
	public GUIText ringsScoreTxt;
	public GUIText timeBonusScoreTxt;
	void Start () {
	
		lvlposs = 0;
			
		lvlCompleteguidown = levelCompletePage.transform.GetComponentsInChildren<GUITexture> ();
		menufootmain = GameObject.Find ("Menufootmainposs");
		menufootdown = GameObject.Find ("Menufootdownposs");
		allscreens = transform.GetComponentsInChildren<GUITexture> ();
		
		// The level score is added each time Start runs, so the saved TotalMoney grows once per
		// visit to this page; totalscore then mirrors the stored sum.
		PlayerPrefs.SetInt (GameEnums.TotalMoney, PlayerPrefs.GetInt (GameEnums.TotalMoney) + MenuPage.lvlscore);
		MenuPage.totalscore	 = PlayerPrefs.GetInt (GameEnums.TotalMoney);
		
		resolutionIndependent ();
		
		// Integer division: a 1920-wide screen gives font size 32.
		lvlScoreTxt.fontSize = Screen.width / 60;
		totalScoreTxt.fontSize = Screen.width / 60;
		ringsScoreTxt.fontSize = Screen.width / 60;
		timeBonusScoreTxt.fontSize = Screen.width / 60;
		lvlScoreTxt.text = MenuPage.lvlscore.ToString();
		ringsScoreTxt.text = MenuPage.lvlStarsScore.ToString();
		// Example: with revtime 90, 90 % 60 is 30, so the text reads (120 * 50) / 2 = 3000.
		timeBonusScoreTxt.text = ""+((AutoCam.revtime + AutoCam.revtime % 60)* 50)/2 ;
		totalScoreTxt.text = MenuPage.totalscore.ToString ();		
		menuin ();
		StartCoroutine ("forscore");
	}
	void menuin () {


		
		// Delays stagger the entrance: panel and background start at 0.5 s, MoreGames at 0.7 s and
		// HomeBtn at 0.8 s, each lasting 0.8 s.
		iTween.MoveTo (GameObject.Find ("lvlScoreObj").gameObject, iTween.Hash ("x", gmScoreBtnMainPos.transform.position.x, "time", 0.8f, "delay", 0.5, "easetype", "easeOutQuart"));
		iTween.FadeTo (GameObject.Find ("GWBg").gameObject, iTween.Hash ("alpha", 1, "time", 0.8f, "delay", 0.5, "easetype", "easeInExpo"));
				iTween.MoveTo (GameObject.Find ("HomeBtn").gameObject, iTween.Hash ("y", menufootmain.transform.position.y, "time", 0.8f, "delay", 0.8, "easetype", "easeOutQuart"));
				iTween.MoveTo (GameObject.Find ("MoreGames").gameObject, iTween.Hash ("y", menufootmain.transform.position.y, "time", 0.8f, "delay", 0.7, "easetype", "easeOutQuart"));
		

	}

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			ButtonsFuntionality(Input.mousePosition);
		}
	}

	void ButtonsFuntionality (Vector2 position)
	{

		// The button is looked up by name on every click rather than cached.
		if (GameObject.Find ("HomeBtn").guiTexture.GetScreenRect ().Contains (position)) {
			MenuPage.lvlscore =0;
			MenuPage.lvlcoins=0;
			Loading.levelName = "MenuPage";
			Application.LoadLevel ("Loading");	
		}
	}
	/// <summary>
	/// Raises countactive 0.1 s after Start.
	/// </summary>
	IEnumerator forscore()
	{
		yield return new WaitForSeconds(0.1f);
		countactive = true;
		StopCoroutine ("forscore");
		
	}

	void resolutionIndependent()
	{
		foreach (GUITexture obj in allscreens) {
			if (obj.gameObject.tag != "bg") {
				// Scales against a 1280-wide layout: width becomes Screen.width*w/1280 and height
				// Screen.width*h/1280, so a 128x64 inset stays 128x64 on a 1280-wide screen and
				// doubles to 256x128 on 2560.
				buttoncalculations (obj.pixelInset.width, obj.pixelInset.height, 1280f, 480f);
				
				obj.pixelInset = new Rect ((-(Screen.width / ydashval)) / 2, (-(Screen.width / zval)) / 2, Screen.width / ydashval, Screen.width / zval);
			} else {
				
				obj.pixelInset = new Rect (-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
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
