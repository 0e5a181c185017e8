/*
 * Runs the level-failed screen: Start banks only the level score into the saved total, scales the
 * GUI textures to the screen, fills the score label, slides the buttons in and shows an ad. The
 * score block stays hidden until scoreFun reveals it a second after the entrance starts. Clicks on
 * Retry or Home reset the level counters and load the Loading scene.
 */
using UnityEngine;
using System.Collections;

public class LevelFailedPage : MonoBehaviour {
	
	public GameObject levelCompletePage;	
	GUITexture[] lvlCompleteguiup;
	GUITexture[] lvlCompleteguidown;
	GUITexture[] allscreens;	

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
	GameObject lvlScoreObj;
	
	void Start () {
		
		lvlposs=0;
		
		lvlCompleteguidown=levelCompletePage.transform.GetComponentsInChildren<GUITexture>();
		
		menufootmain=GameObject.Find("Menufootmainposs");
		menufootdown=GameObject.Find("Menufootdownposs");

		lvlScoreObj = GameObject.Find("lvlScores");

		// Hidden here so that it appears only when scoreFun runs from the Invoke in menuin.
		lvlScoreObj.SetActive(false);
		
		allscreens=this.transform.GetComponentsInChildren<GUITexture>();
		

		// Unlike the complete screen, no time bonus or star score is added, and currentLevel is
		// not advanced.
		PlayerPrefs.SetInt(GameEnums.TotalMoney,PlayerPrefs.GetInt(GameEnums.TotalMoney)+MenuPage.lvlscore);
		
		MenuPage.totalscore=PlayerPrefs.GetInt(GameEnums.TotalMoney);
		
		resolutionIndependent();

		lvlScoreTxt.text = MenuPage.lvlscore.ToString();
		
		lvlScoreTxt.fontSize=Screen.width/60;
		
		menuin();

			IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
	}
	
	
	
	void menuin(){
		iTween.FadeTo(GameObject.Find("LFBg").gameObject,iTween.Hash("alpha",1,"time",0.8f,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("HomeBtn").gameObject,iTween.Hash("y",menufootmain.transform.position.y,"time",0.8f,"delay",0.8,"easetype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("MoreGames").gameObject,iTween.Hash("y",menufootmain.transform.position.y,"time",0.8f,"delay",0.7,"easetype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("RetryBtn").gameObject,iTween.Hash("y",0.25f,"time",0.8f,"delay",0.6,"easetype","easeOutQuart"));

		// Invoke calls scoreFun by name after 1 second, while the button tweens are still moving.
		Invoke("scoreFun",1);

	}

	void scoreFun()
	{
		lvlScoreObj.SetActive(true);
	}
	
	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			ButtonsFuntionality(Input.mousePosition);
			
		}
		
	}
	
	void ButtonsFuntionality(Vector2 position)
	{
		if(GameObject.Find("RetryBtn").guiTexture.GetScreenRect().Contains(position))
		{
			MenuPage.lvlscore=0;
			MenuPage.lvlcoins=0;
			// currentLevel was not advanced on this screen, so it still names the failed level.
			Loading.levelName="level"+MenuPage.currentLevel;
			print("Level Name : " + Loading.levelName);
			Application.LoadLevel("Loading");
		}
		
		if(GameObject.Find("HomeBtn").guiTexture.GetScreenRect().Contains(position))
		{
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
		
		foreach(GUITexture list in allscreens){
			
			if(list.gameObject.tag!="bg"){
				// Same scaling as the complete screen: a 200-wide inset stays 200 pixels at
				// Screen.width 1280 and becomes 100 at 640, with the height following the inset's
				// aspect ratio.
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
	/// The helpers pass results through fields, so they must run in this order.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}	
	
}
