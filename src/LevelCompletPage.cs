/*
 * Runs the level-complete screen: Start banks the level score, time bonus and star score into the
 * saved total, advances and unlocks the next level, scales the GUI textures to the screen, fills
 * the labels, slides the menu in and shows an ad. Afterwards each click is tested against the
 * named buttons, which reset the level counters and load the Loading scene.
 */
using UnityEngine;
using System.Collections;

public class LevelCompletPage : MonoBehaviour {
	
	public GameObject levelCompletePage;	
	GUITexture[] lvlCompleteguiup;
	GUITexture[] lvlCompleteguidown;
	GUITexture[] allscreens;	

	public GameObject lvlScoreBtnMainPos;
	public GameObject lvlScoreBtnRightPos;

	GameObject menufootmain;
	GameObject menufootdown;
	
	public Camera cam;

	float xval;
	float xdashval;
	float ydashval;
	
	float zval;
	
	float lvlposs;
	
	bool countactive;
	
	public GUIText lvlScoreTxt;	
	public GUIText totalScoreTxt;	
	public GUIText ringsScoreTxt;
	public GUIText timeBonusScoreTxt;
		
	
	void Start () {

		lvlposs=0;
		
		lvlCompleteguidown=levelCompletePage.transform.GetComponentsInChildren<GUITexture>();

		menufootmain=GameObject.Find("Menufootmainposs");
		menufootdown=GameObject.Find("Menufootdownposs");
		
		allscreens=this.transform.GetComponentsInChildren<GUITexture>();
		
		// The time bonus is (revtime + revtime % 60) * 50; with revtime 90 that is (90 + 30) * 50
		// = 6000 added to the saved total.
		PlayerPrefs.SetInt(GameEnums.TotalMoney,PlayerPrefs.GetInt(GameEnums.TotalMoney)+MenuPage.lvlscore+((AutoCam.revtime+AutoCam.revtime%60)*50)+MenuPage.lvlStarsScore);
		
		MenuPage.totalscore=PlayerPrefs.GetInt(GameEnums.TotalMoney);
		
		// After this increment, currentLevel points past the finished level for the rest of this
		// scene, which Retry relies on.
		MenuPage.currentLevel ++;
		
		if(MenuPage.currentLevel>PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs))
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs,MenuPage.currentLevel);
		}
		
		print((AutoCam.revtime+AutoCam.revtime%60)+"  :: ");

		resolutionIndependent();

		lvlScoreTxt.fontSize=Screen.width/60;
		totalScoreTxt.fontSize=Screen.width/60;
		ringsScoreTxt.fontSize=Screen.width/60;
		timeBonusScoreTxt.fontSize=Screen.width/60;
		
		lvlScoreTxt.text=MenuPage.lvlscore.ToString();
		ringsScoreTxt.text=MenuPage.lvlStarsScore.ToString();
		// The label shows half of the time bonus banked above, so 6000 banked reads 3000.
		timeBonusScoreTxt.text=((AutoCam.revtime+AutoCam.revtime%60)*50)/2+"";
		totalScoreTxt.text=MenuPage.totalscore.ToString();
		
		menuin();
		
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);


	}

	void menuin(){
		// Delays stagger the entrance between 0.5 and 0.8 seconds; targets come from the markers
		// found in Start, and NextBtn goes to a fixed y of 0.25.
		iTween.FadeTo(GameObject.Find("LCBg").gameObject,iTween.Hash("alpha",0.5,"time",0.8f,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("lvlScoreObj").gameObject,iTween.Hash("x",lvlScoreBtnMainPos.transform.position.x,"time",0.8f,"delay",0.5,"easetype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("HomeBtn").gameObject,iTween.Hash("y",menufootmain.transform.position.y,"time",0.8f,"delay",0.8,"easetype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("MoreGames").gameObject,iTween.Hash("y",menufootmain.transform.position.y,"time",0.8f,"delay",0.7,"easetype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("RetryBtn").gameObject,iTween.Hash("y",menufootmain.transform.position.y,"time",0.8f,"delay",0.6,"easetype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("StoreBtn").gameObject,iTween.Hash("y",menufootmain.transform.position.y,"time",0.8f,"delay",0.6,"easetype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("NextBtn").gameObject,iTween.Hash("y",0.25f,"time",0.8f,"delay",0.5,"easetype","easeOutQuart"));
	}
	
	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			ButtonsFuntionality(Input.mousePosition);
			
		}
		
	}
	
	void ButtonsFuntionality(Vector2 position)
	{
		
		// Next and Store both return to MenuPage but leave different MenuPage flags set; every
		// branch clears lvlscore and lvlcoins first.
		if(GameObject.Find("NextBtn").guiTexture.GetScreenRect().Contains(position))
		{

			
			MenuPage.fromlvlsPage = true;
			
			MenuPage.lvlscore=0;
			MenuPage.lvlcoins=0;
			Loading.levelName="MenuPage";

			Application.LoadLevel("Loading");


			
		}
		
		if(GameObject.Find("RetryBtn").guiTexture.GetScreenRect().Contains(position))
		{
			MenuPage.lvlscore=0;
			MenuPage.lvlcoins=0;
			// Subtracting one undoes the increment in Start, so finishing level 3 makes
			// currentLevel 4 and Retry loads level3.
			Loading.levelName="level"+(MenuPage.currentLevel-1);
			Application.LoadLevel("Loading");

		}
		
		if(GameObject.Find("HomeBtn").guiTexture.GetScreenRect().Contains(position))
		{
			MenuPage.lvlscore=0;
			MenuPage.lvlcoins=0;
			Loading.levelName="MenuPage";
			Application.LoadLevel("Loading");

		}

		if(GameObject.Find("StoreBtn").guiTexture.GetScreenRect().Contains(position))
		{

			MenuPage.fromlvlsPage = false;
			MenuPage.fromStorePage = true;
			MenuPage.lvlscore=0;
			MenuPage.lvlcoins=0;
			Loading.levelName="MenuPage";
			Application.LoadLevel("Loading");

		}


		
		
		
		
	}
	
	IEnumerator forscore(){
		
		yield return new WaitForSeconds(0.1f);
		
		countactive=true;
		
		StopCoroutine("forscore");
	}

	void resolutionIndependent(){
		
		// Non-bg textures keep their aspect ratio and scale with Screen.width from a 1280-wide
		// layout; bg-tagged textures stretch over the whole screen. Each rect is centered by
		// offsetting it by half its size.
		foreach(GUITexture list in allscreens){
			
			if(list.gameObject.tag!="bg"){
				// Example: a 200x100 inset gives xval 2, xdashval 200*480/1280 = 75, ydashval
				// 480/75 = 6.4 and zval 12.8, so at Screen.width 1280 the new size is 1280/6.4 =
				// 200 by 1280/12.8 = 100.
				buttoncalculations(list.pixelInset.width,list.pixelInset.height,1280,480);
				
				
				list.pixelInset=new Rect(-(Screen.width/ydashval)/2,-(Screen.width/zval)/2,Screen.width/ydashval,Screen.width/zval);
			}
			else
				
				list.pixelInset=new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
			
		}
		
	}
	
	void xfun(float buttonwidth,float buttonheight){
		
		xval=buttonwidth/buttonheight;
	}
	
	void xdashfun(float buttonwidth,float pageres,float minscreen){
		xdashval=buttonwidth*minscreen/pageres;
	}
	
	void ydashfun(float minscreen,float xdashval){
		
		ydashval=minscreen/xdashval;
	}
	
	void zfun(){
		zval=xval*ydashval;
	}
	
	/// <summary>
	/// Order matters: ydashfun needs xdashval, and zfun needs xval and ydashval, all stored in
	/// fields by the earlier calls.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}	
	
}
