/*
 * Runs a menu scene built from GUITexture elements. Start seeds missing save keys in PlayerPrefs,
 * restores lock icons and purchase state, and picks the first panel to slide in (level select,
 * cash store or main menu) from static flags. It then rescales every GUITexture to the screen
 * width. On each left click, Update passes the position to clickcontrol, which hit-tests objects
 * found by name and calls paired "in"/"out" methods that slide or fade panels with iTween. The
 * level strip is paged by clickCount and the dragon carousel by planeClickCount. The chosen level
 * and dragon leave through static fields and Loading.levelName before the "Loading" scene is
 * loaded.
 */
using UnityEngine;

/// <summary>
/// The static fields of this class keep their values across scene loads within one run, so counters
/// such as showedmenu and the selections read by other scenes outlive this component.
/// </summary>
public class MenuPage : MonoBehaviour
{
    /// <summary>
    /// Root objects whose child GUITextures are collected in Start.
    /// </summary>
    public GameObject menu;
    public GameObject settings;

    GUITexture[] menutextures;
    GUITexture[] setingtexturs;
    /// <summary>
    /// Every GUITexture under this object that is active at Start; resolutionIndependent resizes
    /// each one.
    /// </summary>
    GUITexture[] allscreens;
    /// <summary>
    /// Found by name in Start; their y values are the shown and hidden heights of the footer
    /// buttons in menuin and menuout.
    /// </summary>
    GameObject menufootmain;
    GameObject menufootdown;
    public GameObject setingcamposs;
    public GameObject menucamposs;
    /// <summary>
    /// Camera target positions for dragon indexes 1 to 3 of the upgrade carousel, paired with the
    /// UPDragon rotations below.
    /// </summary>
    public GameObject cam1poss;
    public GameObject cam2poss;
    public GameObject cam3poss;

    /// <summary>
    /// Their y values are the on-screen and off-screen heights shared by the Home, MoreGames and
    /// back buttons of every panel.
    /// </summary>
    public GameObject settingsbuttonmain;
    public GameObject settingsbuttonright;
    /// <summary>
    /// Each Main/Top or Main/Right pair gives the shown and hidden y of one panel group.
    /// </summary>
    public GameObject SLButtonsMainPos;
    public GameObject SLButtonsTopPos;
    public GameObject NavigationBtnMainPos;
    public GameObject NavigationBtnTopPos;
    public GameObject DNameMainPos;
    public GameObject DNameTopPos;
    public GameObject BuyBtnMainPos;
    public GameObject BuyBtnRightPos;

    /// <summary>
    /// Scratch results of buttoncalculations, written in sequence; ydashval and zval are read right
    /// afterwards as the width and height divisors in resolutionIndependent.
    /// </summary>
    float xval;
    float xdashval;
    float ydashval;
    float zval;

    /// <summary>
    /// setingactive is set by the in and out methods of every panel, including store, level select
    /// and upgrade, so it follows the last panel moved rather than the settings box alone.
    /// </summary>
    bool menuactive;
    bool setingactive;

    public static float lvlcoins;
    /// <summary>
    /// totalMoney is a cached copy of the TotalMoney save key; it is reloaded in Start and after
    /// each purchase.
    /// </summary>
    public static int lvlscore, lvlStarsScore, totalscore, totalMoney;

    /// <summary>
    /// clickCount is the page offset of the level strip: 0 is the first page, and each Next tap
    /// lowers it by one, down to -3.
    /// </summary>
    int flightugcount, clickCount;
    /// <summary>
    /// The strip moved sideways by Next and Prev; its target x is clickCount * increase.
    /// </summary>
    public GameObject levels;
    GameObject nextBtn, prewBtn;

    /// <summary>
    /// Per-dragon UI for carousel indexes 1 to 3. Only dragons 2 and 3 have a cost label, and each
    /// collider acts as that dragon's play button.
    /// </summary>
    GameObject dragonName1, dragonName2, dragonName3, dragonDetails1, dragonDetails2, dragonDetails3, dragonCost2, dragonCost3,
        dragonCollider1, dragonCollider2, dragonCollider3;
    /// <summary>
    /// dragonBuyBtn1 buys dragon 2 (DragonLock2) and dragonBuyBtn2 buys dragon 3 (DragonLock3).
    /// </summary>
    public static GameObject dragonBuyBtn1, dragonBuyBtn2;

    GameObject buyBtn2, buyBtn3, buyBtn4, buyBtn5;
    GameObject ugPrewBtn, ugNextBtn;
    /// <summary>
    /// Moved and rotated to each dragon's pose by the carousel methods.
    /// </summary>
    public Camera cam;
    /// <summary>
    /// planenumber is the dragon chosen for play, currentLevel the level number turned into a scene
    /// name, and planeClickCount the carousel index from 1 to 3.
    /// </summary>
    public static int planenumber = 1, currentLevel = 1, planeClickCount = 1;

    /// <summary>
    /// Armed by each carousel arrow tap and cleared by the first step, so one tap changes
    /// planeClickCount by at most one.
    /// </summary>
    bool planenumberactive;
    Vector3 menucamrotate = new Vector3(3.271317f, 41.04927f, 0.2318726f);
    int totallevels = 20;
    /// <summary>
    /// World units the level strip moves per page.
    /// </summary>
    int increase = 1;

    /// <summary>
    /// Entries 0 to 4 stand for dragons 1 to 5. Entry 0 starts true, and a purchase sets the bought
    /// dragon's entry true.
    /// </summary>
    public static bool[] UnlockAllDragons = { true, false, false, false, false };
    /// <summary>
    /// Indexed like UnlockAllDragons, so dragon 1 costs 0; the purchase code charges entry 1
    /// (15000) for dragon 2 and entry 2 (40000) for dragon 3.
    /// </summary>
    int[] DragonsCost = { 0, 15000, 40000, 120000, 250000 };
   
    /// <summary>
    /// Euler angles handed to iTween.RotateTo for each carousel index.
    /// </summary>
    Vector3 UPDragon1camposs = new Vector3(3.271317f, 41.04928f, 0.2318726f);
    Vector3 UPDragon2camposs = new Vector3(8.07319f, 48.85726f, 358.8257f);
    Vector3 UPDragon3camposs = new Vector3(0, 183.7389f, 0);

	//For Que Buy Or Store
	public bool storeBool;
	
	/// <summary>
	/// Shows totalMoney; its font size follows the screen width.
	/// </summary>
	public GUIText moneyTxt;

    /// <summary>
    /// Incremented on each Start, so it counts entries into this scene during the run.
    /// </summary>
    public static int showedmenu;
    /// <summary>
    /// fromlvlsPage and fromStorePage pick the entry panel in Start, where they are only read and
    /// never reset; crashPageBool is cleared on every Start.
    /// </summary>
    public static bool fromlvlsPage = false, fromStorePage = false, crashPageBool = false;
    /// <summary>
    /// GameObject.Find only finds active objects, so every Find here must run before the object it
    /// returns is deactivated; ugPrewBtn, for example, is found and then hidden. Save defaults are
    /// written before the purchase flags are read back.
    /// </summary>
    void Start()
    {
        // The field is static, so the count keeps growing across reloads of this scene.
        showedmenu++;
        crashPageBool = false;

        // Seeded only on first run; later runs keep the stored count.
        if (!PlayerPrefs.HasKey(GameEnums.Totalflights)) { PlayerPrefs.SetInt(GameEnums.Totalflights, 1); }
        
        // PlayerPrefs.GetInt returns 0 for a missing key, so this read is 0 on first run even
        // though the TotalMoney default is only written further down.
        totalMoney = PlayerPrefs.GetInt(GameEnums.TotalMoney);

        flightugcount = 1;
        // This value, 20, is written to LevelsUnlocked on every Start; a level tap or MenuUpg
        // later replaces currentLevel.
        currentLevel = 20;
        lvlcoins = 0;
        planenumber = 1;
        planeClickCount = 1;
		storeBool=false;
		
		//To set the level unlocked count
        PlayerPrefs.SetInt(GameEnums.LevelsUnlocked, currentLevel);


        // GetComponentsInChildren without includeInactive skips inactive objects, so only textures
        // active at this point are collected and later resized.
        menutextures = menu.transform.GetComponentsInChildren<GUITexture>();
        setingtexturs = settings.transform.GetComponentsInChildren<GUITexture>();
        allscreens = transform.GetComponentsInChildren<GUITexture>();

        // Each named object must exist and be active now, or Find returns null and the SetActive
        // calls that follow throw.
        menufootmain = GameObject.Find("Menufootmainposs");
        menufootdown = GameObject.Find("Menufootdownposs");
        prewBtn = GameObject.Find("SLPrewBtn");
        nextBtn = GameObject.Find("SLNextBtn");
        ugPrewBtn = GameObject.Find("UGPrewBtn");
        ugNextBtn = GameObject.Find("UGNextBtn");
        // The carousel starts at dragon 1, which has no dragon to its left.
        ugPrewBtn.SetActive(false);

        dragonName1 = GameObject.Find("Dragon1Name");
        dragonName2 = GameObject.Find("Dragon2Name");
        dragonName3 = GameObject.Find("Dragon3Name");

        dragonDetails1 = GameObject.Find("DragonDetails1");
        dragonDetails2 = GameObject.Find("DragonDetails2");
        dragonDetails3 = GameObject.Find("DragonDetails3");
        dragonCost2 = GameObject.Find("DragonCost2");
        dragonCost3 = GameObject.Find("DragonCost3");

        dragonCollider1 = GameObject.Find("UGPlaybtn1");
        dragonCollider2 = GameObject.Find("UGPlaybtn2");
        dragonCollider3 = GameObject.Find("UGPlaybtn3");

        // Only dragon 1 starts playable; colliders 2 and 3 are turned on after purchase or when
        // the carousel shows an owned dragon.
        dragonCollider2.SetActive(false);
        dragonCollider3.SetActive(false);

        dragonBuyBtn1 = GameObject.Find("DragonBuyBtn1");
        dragonBuyBtn2 = GameObject.Find("DragonBuyBtn2");

        // The level strip starts on page 0, so there is nothing to page back to.
        prewBtn.SetActive(false);

        // Hides the lock icon of every level up to TotalUnlockedLevs; with a stored 5, Lock2
        // through Lock5 are hidden. A missing key reads as 0 and leaves all locks shown. Level 1
        // has no lock here.
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 2) { GameObject.Find("Lock2").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 3) { GameObject.Find("Lock3").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 4) { GameObject.Find("Lock4").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 5) { GameObject.Find("Lock5").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 6) { GameObject.Find("Lock6").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 7) { GameObject.Find("Lock7").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 8) { GameObject.Find("Lock8").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 9) { GameObject.Find("Lock9").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 10) { GameObject.Find("Lock10").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 11) { GameObject.Find("Lock11").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 12) { GameObject.Find("Lock12").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 13) { GameObject.Find("Lock13").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 14) { GameObject.Find("Lock14").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 15) { GameObject.Find("Lock15").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 16) { GameObject.Find("Lock16").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 17) { GameObject.Find("Lock17").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 18) { GameObject.Find("Lock18").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 19) { GameObject.Find("Lock19").SetActive(false); }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 20) { GameObject.Find("Lock20").SetActive(false); }


        // Flags are stored as the strings "true" and "false", and every check compares strings,
        // not bools. They are seeded only when absent, so saved purchases survive.
        if (!PlayerPrefs.HasKey(GameEnums.DragonLock2)) { PlayerPrefs.SetString(GameEnums.DragonLock2, "false"); }
        if (!PlayerPrefs.HasKey(GameEnums.DragonLock3)) { PlayerPrefs.SetString(GameEnums.DragonLock3, "false"); }
        if (!PlayerPrefs.HasKey(GameEnums.DragonLock4)) { PlayerPrefs.SetString(GameEnums.DragonLock4, "false"); }
        if (!PlayerPrefs.HasKey(GameEnums.DragonLock5)) { PlayerPrefs.SetString(GameEnums.DragonLock5, "false"); }
        if (!PlayerPrefs.HasKey(GameEnums.TotalMoney)) { PlayerPrefs.SetInt(GameEnums.TotalMoney, 0); }


        if (!PlayerPrefs.HasKey(GameEnums.Likeus)) { PlayerPrefs.SetString(GameEnums.Likeus, "false"); }
        if (!PlayerPrefs.HasKey(GameEnums.Share)) { PlayerPrefs.SetString(GameEnums.Share, "false"); }
        if (!PlayerPrefs.HasKey(GameEnums.Download)) { PlayerPrefs.SetString(GameEnums.Download, "false"); }
        if (!PlayerPrefs.HasKey(GameEnums.Noads)) { PlayerPrefs.SetString(GameEnums.Noads, "false"); }
        if (!PlayerPrefs.HasKey(GameEnums.Booster)) { PlayerPrefs.SetString(GameEnums.Booster, "false"); }
        if (!PlayerPrefs.HasKey(GameEnums.Pro)) { PlayerPrefs.SetString(GameEnums.Pro, "false"); }
        if (!PlayerPrefs.HasKey(GameEnums.Super)) { PlayerPrefs.SetString(GameEnums.Super, "false"); }
        if (!PlayerPrefs.HasKey(GameEnums.Mega)) { PlayerPrefs.SetString(GameEnums.Mega, "false"); }


        // DragonLock1 is not seeded here; it becomes "true" only when dragon 1 is played from the
        // carousel.
        if (PlayerPrefs.GetString(GameEnums.DragonLock1) == "true") { UnlockAllDragons[0] = true; }
        // For owned dragons only the GUITexture is disabled; the buy button GameObject itself
        // stays as DragonNamesFun and the carousel set it.
        if (PlayerPrefs.GetString(GameEnums.DragonLock2) == "true") { dragonBuyBtn1.GetComponent<GUITexture>().enabled = false; }
        if (PlayerPrefs.GetString(GameEnums.DragonLock3) == "true") { dragonBuyBtn2.GetComponent<GUITexture>().enabled = false; }
        if (PlayerPrefs.GetString(GameEnums.DragonLock4) == "true") { }
        if (PlayerPrefs.GetString(GameEnums.DragonLock5) == "true") { }

        // fromlvlsPage wins over fromStorePage, and the main menu is the fallback when neither is
        // set.
        if (fromlvlsPage) { SLPagein(); }
        else if (fromStorePage) { storeBool =true; buyCashIn(); } 
        else{ menuin(); }

        // Integer division by 45: a 1280 px wide screen gives a font size of 28.
        moneyTxt.fontSize = Screen.width/45;
        print("  '''''''''''''''''''   " + totalscore);
        moneyTxt.text = "" + totalMoney;
		
        // Hides every dragon element, then shows the dragon 1 set to match planeClickCount = 1.
        DragonNamesFun();
        dragonName1.SetActive(true);
        dragonCollider1.SetActive(true);
        dragonDetails1.SetActive(true);

        resolutionIndependent();
        // The ad call is skipped when no IntegerAdsManager instance exists.
        if (IntegerAdsManager.Instance) { IntegerAdsManager.Instance.ShowAd(GameState.MENU); }
    }
    /// <summary>
    /// Hides every per-dragon element so a caller can then turn on only the set for the current
    /// carousel index.
    /// </summary>
    void DragonNamesFun()
    {
        dragonName1.SetActive(false);
        dragonName2.SetActive(false);
        dragonName3.SetActive(false);
        dragonCollider1.SetActive(false);
        dragonCollider2.SetActive(false);
        dragonCollider3.SetActive(false);
        // Here the buy buttons are deactivated as whole GameObjects, unlike the texture-only
        // hiding used for owned dragons.
        dragonBuyBtn1.SetActive(false);
        dragonBuyBtn2.SetActive(false);

        dragonDetails1.SetActive(false);
        dragonDetails2.SetActive(false);
        dragonDetails3.SetActive(false);
        dragonCost2.SetActive(false);
        dragonCost3.SetActive(false);
    }

    /// <summary>
    /// Reacts only on the frame the left button goes down, and not while the more-games overlay is
    /// showing. This line reads IntegerAdsManager.Instance without a null check, so the instance
    /// must exist.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonDown(0) && !IntegerAdsManager.Instance.IsMoreGamesShowing)
        {
            clickcontrol(Input.mousePosition);
        }

    }


    /// <summary>
    /// Every test is a separate if, not else-if, so one tap inside several rects runs every
    /// matching branch in this order. Positions are Input.mousePosition pixels, and each
    /// GameObject.Find runs on every tap.
    /// </summary>
    void clickcontrol(Vector2 position)
    {
        // Opens the settings box and slides the main menu buttons down.
        if (GameObject.Find("MenuSet").guiTexture.GetScreenRect().Contains(position))
        {
            settingsin();
            menuout();
        }
        if (GameObject.Find("SetHome").guiTexture.GetScreenRect().Contains(position))
        {
            settingsout();
            menuin();
        }
        // Opens the cash store from the upgrade page and closes that page.
        if (GameObject.Find("UGBuyCash").guiTexture.GetScreenRect().Contains(position))
        {
            buyCashIn();
            UGPageout();
        }
        // Always returns to the main menu, whichever page opened the store, and moves the money
        // label to y 1.2, past the top of the 0 to 1 viewport range that GUI elements use.
        if (GameObject.Find("BCBackBtn").guiTexture.GetScreenRect().Contains(position))
        {
            buyCashOut();
            menuin();
            iTween.MoveTo(GameObject.Find("UGMoney").gameObject, iTween.Hash("y", 1.2f, "time", 0.2f, "delay", 0.2f, "easetype", "easeOutQuart"));
        }

        // Opens the cash store from the menu and brings the money label to y 0.92 so the balance
        // is visible.
        if (GameObject.Find("MenuStore").guiTexture.GetScreenRect().Contains(position))
        {
            storeBool =true;
            buyCashIn();
            menuout();
            iTween.MoveTo(GameObject.Find("UGMoney").gameObject, iTween.Hash("y", 0.92f, "time", 0.8f, "delay", 0.7f, "easetype", "easeOutQuart"));
        }
        if (GameObject.Find("MenuPlay").guiTexture.GetScreenRect().Contains(position))
        {
            SLPagein();
            menuout();
        }
        if (GameObject.Find("SLHome").guiTexture.GetScreenRect().Contains(position))
        {
            SLPageout();
            menuin();
        }

        // Trace from page 0: clickCount goes to -1, passes the bound check, the strip tweens to x
        // -1 and Prev appears. At -3, Next hides.
        if (nextBtn.GetComponent<GUITexture>().GetScreenRect().Contains(position) && nextBtn.activeInHierarchy)
        {
            clickCount = clickCount - 1;
            // With totallevels 20 the bound is 17, so the test passes for every value below 17.
            if (clickCount < totallevels - 3)
            {
                // x comes from the current transform, which during a running tween is a position
                // part way along.
                if (levels.transform.position.x != -3)
                {
                    if (clickCount == -3) { nextBtn.SetActive(false); }                                                         
                    prewBtn.SetActive(true);
                    // Target x is clickCount * increase; with increase 1, page -2 targets x -2.
                    iTween.MoveTo(levels, iTween.Hash("x", (clickCount * increase), "time", 0.6f, "easetype", "easeOutExpo"));                       
                } 
            }
        }
        // Trace from page -3: clickCount goes to -2, Next is shown again and the strip slides to x
        // -2.
        if (prewBtn.GetComponent<GUITexture>().GetScreenRect().Contains(position) && prewBtn.activeInHierarchy)
        {
            clickCount = clickCount + 1;
            if (clickCount == -2) { nextBtn.SetActive(true); }
            if (levels.transform.position.x != 0)
            {
                if (clickCount < 0)
                {
                    iTween.MoveTo(levels, iTween.Hash("x", (clickCount * increase), "time", 0.8f, "easetype", "easeOutExpo"));                    
                }
                else
                {
                    // Reaching 0 is the first page: Prev is hidden and the strip is moved back to x 0,
                    // even when a tap lands mid-tween.
                    prewBtn.SetActive(false);
                    iTween.MoveTo(levels, iTween.Hash("x", (clickCount * increase), "time", 0.8f, "easetype", "easeOutExpo"));                  
                }                 
            }
        }
       
        
       

        // Level 1 needs no unlock check; levels 2 to 20 need TotalUnlockedLevs of at least their
        // number. A valid tap records the level, closes level select and opens the upgrade page.
        if (GameObject.Find("level1").guiTexture.GetScreenRect().Contains(position)) { currentLevel = 1; SLPageout(); UGPagein(); }
        if (GameObject.Find("level2").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 2) { currentLevel = 2; SLPageout(); UGPagein(); }
        if (GameObject.Find("level3").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 3) { currentLevel = 3; SLPageout(); UGPagein(); }
        if (GameObject.Find("level4").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 4) { currentLevel = 4; SLPageout(); UGPagein(); }
        if (GameObject.Find("level5").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 5) { currentLevel = 5; SLPageout(); UGPagein(); }
        if (GameObject.Find("level6").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 6) { currentLevel = 6; SLPageout(); UGPagein(); }
        if (GameObject.Find("level7").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 7) { currentLevel = 7; SLPageout(); UGPagein(); }
        if (GameObject.Find("level8").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 8) { currentLevel = 8; SLPageout(); UGPagein(); }
        if (GameObject.Find("level9").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 9) { currentLevel = 9; SLPageout(); UGPagein(); }
        if (GameObject.Find("level10").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 10) { currentLevel = 10; SLPageout(); UGPagein(); }
        if (GameObject.Find("level11").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 11) { currentLevel = 11; SLPageout(); UGPagein(); }
        if (GameObject.Find("level12").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 12) { currentLevel = 12; SLPageout(); UGPagein(); }
        if (GameObject.Find("level13").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 13) { currentLevel = 13; SLPageout(); UGPagein(); }
        if (GameObject.Find("level14").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 14) { currentLevel = 14; SLPageout(); UGPagein(); }
        if (GameObject.Find("level15").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 15) { currentLevel = 15; SLPageout(); UGPagein(); }
        if (GameObject.Find("level16").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 16) { currentLevel = 16; SLPageout(); UGPagein(); }
        if (GameObject.Find("level17").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 17) { currentLevel = 17; SLPageout(); UGPagein(); }
        if (GameObject.Find("level18").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 18) { currentLevel = 18; SLPageout(); UGPagein(); }
        if (GameObject.Find("level19").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 19) { currentLevel = 19; SLPageout(); UGPagein(); }
        if (GameObject.Find("level20").guiTexture.GetScreenRect().Contains(position) && PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 20) { currentLevel = 20; SLPageout(); UGPagein(); }



        // Opens the upgrade page straight from the menu, with level 1 as the level to be played.
        if (GameObject.Find("MenuUpg").guiTexture.GetScreenRect().Contains(position))
        {
            UGPagein();
            menuout();
            currentLevel = 1;
            print("currentLevel :: "+currentLevel);
        }
        // Returns to the main menu and moves the money label off the top of the screen again.
        if (GameObject.Find("UGHome").guiTexture.GetScreenRect().Contains(position))
        {
            UGPageout();
            menuin();
            iTween.MoveTo(GameObject.Find("UGMoney").gameObject, iTween.Hash("y", 1.2f, "time", 0.2f, "delay", 0.2f, "easetype", "easeOutQuart"));
        }

        // Arms the one-step gate before each step; see planenumberactive.
        if (ugNextBtn.GetComponent<GUITexture>().GetScreenRect().Contains(position))
        { planenumberactive = true; DragonsMovingRight(); }

        if (ugPrewBtn.GetComponent<GUITexture>().GetScreenRect().Contains(position))
        { planenumberactive = true; DragonsMovingLeft(); }




        // Dragon 1 needs only an active collider. Playing it marks DragonLock1 "true", and level
        // 7, for example, yields levelName "level7" before the "Loading" scene is loaded by name.
        if (dragonCollider1.GetComponent<GUITexture>().GetScreenRect().Contains(position) && dragonCollider1.activeInHierarchy)
        { PlayerPrefs.SetString(GameEnums.DragonLock1, "true"); planenumber = 1; Loading.levelName = "level" + MenuPage.currentLevel; Application.LoadLevel("Loading"); }
        // Dragons 2 and 3 can be played only once their lock flag reads "true".
        if (dragonCollider2.GetComponent<GUITexture>().GetScreenRect().Contains(position) && dragonCollider2.activeInHierarchy && PlayerPrefs.GetString(GameEnums.DragonLock2) == "true")
        { planenumber = 2; dragonBuyBtn1.SetActive(false); Loading.levelName = "level" + MenuPage.currentLevel; Application.LoadLevel("Loading"); }
        if (dragonCollider3.GetComponent<GUITexture>().GetScreenRect().Contains(position) && dragonCollider3.activeInHierarchy && PlayerPrefs.GetString(GameEnums.DragonLock3) == "true")
        { planenumber = 3; dragonBuyBtn2.SetActive(false); Loading.levelName = "level" + MenuPage.currentLevel; Application.LoadLevel("Loading"); }



        // Buying dragon 2 needs at least 15000 saved money and DragonLock2 still "false". For
        // example, 20000 leaves 5000.
        if (dragonBuyBtn1.GetComponent<GUITexture>().GetScreenRect().Contains(position) && dragonBuyBtn1.activeInHierarchy)
        {
            print("dragon buying....." + PlayerPrefs.GetInt(GameEnums.TotalMoney) + " " + DragonsCost[1]);
            if (PlayerPrefs.GetInt(GameEnums.TotalMoney) >= DragonsCost[1] && PlayerPrefs.GetString(GameEnums.DragonLock2) == "false")
            {
                totalMoney = totalMoney - DragonsCost[1];
                UnlockAllDragons[1] = true;
                PlayerPrefs.SetString(GameEnums.DragonLock2, "true");
                // The saved balance is what gets charged, and totalMoney is then reloaded from it
                // so the cache and the label match the save.
                PlayerPrefs.SetInt(GameEnums.TotalMoney, PlayerPrefs.GetInt(GameEnums.TotalMoney) - DragonsCost[1]);
                totalMoney = PlayerPrefs.GetInt(GameEnums.TotalMoney);
                
                // Cost label off and play collider on, so the new dragon can be played without
                // leaving the page.
                dragonBuyBtn1.GetComponent<GUITexture>().enabled = false;
                moneyTxt.text = "" + totalMoney;
                dragonCost2.SetActive(false);
                dragonCollider2.SetActive(true);
            }
            else { print("UnlockAllGuns : else "); }
        }

        // Dragon 3 costs 40000. The != "true" test also passes when the DragonLock3 key is
        // missing, and the static UnlockAllDragons[2] must still be false.
        if (dragonBuyBtn2.GetComponent<GUITexture>().GetScreenRect().Contains(position) && dragonBuyBtn2.activeInHierarchy)
        {
            print("dragon buying....." + PlayerPrefs.GetInt(GameEnums.TotalMoney) + " " + DragonsCost[1]);
            if (!UnlockAllDragons[2] && PlayerPrefs.GetString(GameEnums.DragonLock3) != "true" && PlayerPrefs.GetInt(GameEnums.TotalMoney) >= DragonsCost[2])
            {
                totalMoney = totalMoney - DragonsCost[2];
                UnlockAllDragons[2] = true;
                PlayerPrefs.SetString(GameEnums.DragonLock3, "true");
                PlayerPrefs.SetInt(GameEnums.TotalMoney, PlayerPrefs.GetInt(GameEnums.TotalMoney) - DragonsCost[2]);
                totalMoney = PlayerPrefs.GetInt(GameEnums.TotalMoney);
                dragonBuyBtn2.GetComponent<GUITexture>().enabled = false;
                moneyTxt.text = "" + totalMoney;
                dragonCost3.SetActive(false);
                dragonCollider3.SetActive(true);

            }
            else { print("UnlockAllGuns : else "); }
        }

    }



    /// <summary>
    /// Steps the upgrade page one dragon to the right, up to index 3. Each index shows only its own
    /// name, details, cost and buy button, or its play collider in place of the cost once bought,
    /// and moves the camera to that dragon's pose.
    /// </summary>
    void DragonsMovingRight()
    {
        // At index 3 the increment is skipped, but the index 3 view below is still redrawn.
        if (planeClickCount < 3 && planenumberactive)
        {
            planeClickCount++;
            print("planeClickCount : " + planeClickCount);
            planenumberactive = false;
            ugPrewBtn.SetActive(true);

        }
        // Clears every dragon element first so only index 2's set shows; an owned dragon shows its
        // play collider in place of its cost.
        if (planeClickCount == 2)
        {
            DragonNamesFun();
            dragonName2.SetActive(true);
            dragonBuyBtn1.SetActive(true);
            dragonDetails2.SetActive(true);
            dragonCost2.SetActive(true);
            if (PlayerPrefs.GetString(GameEnums.DragonLock2) == "true") { dragonCost2.SetActive(false); dragonCollider2.SetActive(true); }
            // Moves and rotates the camera to dragon 2's pose over 0.8 s.
            iTween.MoveTo(cam.gameObject, iTween.Hash("x", cam2poss.transform.position.x, "y", cam2poss.transform.position.y, "z", cam2poss.transform.position.z, "time", 0.8f, "delay", 0.01f, "easetype", "easeOutExpo"));
            iTween.RotateTo(cam.gameObject, iTween.Hash("x", UPDragon2camposs.x, "y", UPDragon2camposs.y, "z", UPDragon2camposs.z, "time", 0.8f, "delay", 0.01f, "easetype", "easeOutExpo"));
        }
        if (planeClickCount == 3)
        {
            DragonNamesFun();
            dragonName3.SetActive(true);
            dragonBuyBtn2.SetActive(true);
            dragonDetails3.SetActive(true);
            dragonCost3.SetActive(true);
            if (PlayerPrefs.GetString(GameEnums.DragonLock3) == "true") { dragonCost3.SetActive(false); dragonCollider3.SetActive(true); }
            // Index 3 is the last one, so Next hides.
            ugNextBtn.SetActive(false);
            iTween.MoveTo(cam.gameObject, iTween.Hash("x", cam3poss.transform.position.x, "y", cam3poss.transform.position.y, "z", cam3poss.transform.position.z, "time", 0.8f, "delay", 0.01f, "easetype", "easeOutExpo"));
            iTween.RotateTo(cam.gameObject, iTween.Hash("x", UPDragon3camposs.x, "y", UPDragon3camposs.y, "z", UPDragon3camposs.z, "time", 0.8f, "delay", 0.01f, "easetype", "easeOutExpo"));
        }
        print("nextBtn dragons.....");
    }

    /// <summary>
    /// Mirrors DragonsMovingRight: it steps down to a minimum of 1, shows Next again and redraws
    /// the view for the new index.
    /// </summary>
    void DragonsMovingLeft()
    {
        if (planeClickCount > 1 && planenumberactive)
        {
            planeClickCount--;
            planenumberactive = false;
            ugNextBtn.SetActive(true);
        }

        if (planeClickCount == 2)
        {
            DragonNamesFun();
            dragonName2.SetActive(true);
            dragonBuyBtn1.SetActive(true);
            dragonDetails2.SetActive(true);
            dragonCost2.SetActive(true);
            if (PlayerPrefs.GetString(GameEnums.DragonLock2) == "true") { dragonCost2.SetActive(false); dragonCollider2.SetActive(true); }
            iTween.MoveTo(cam.gameObject, iTween.Hash("x", cam2poss.transform.position.x, "y", cam2poss.transform.position.y, "z", cam2poss.transform.position.z, "time", 0.8f, "delay", 0.01f, "easetype", "easeOutExpo"));
            iTween.RotateTo(cam.gameObject, iTween.Hash("x", UPDragon2camposs.x, "y", UPDragon2camposs.y, "z", UPDragon2camposs.z, "time", 0.8f, "delay", 0.01f, "easetype", "easeOutExpo"));
        }
        // Dragon 1 is free, so its view shows only name, details and play collider, with no cost
        // or buy button; Prev hides at the first index.
        if (planeClickCount == 1)
        {
            DragonNamesFun();
            dragonName1.SetActive(true);
            dragonCollider1.SetActive(true);
            dragonDetails1.SetActive(true);
            ugPrewBtn.SetActive(false);
            iTween.MoveTo(cam.gameObject, iTween.Hash("x", cam1poss.transform.position.x, "y", cam1poss.transform.position.y, "z", cam1poss.transform.position.z, "time", 0.8f, "delay", 0.01f, "easetype", "easeOutExpo"));
            iTween.RotateTo(cam.gameObject, iTween.Hash("x", UPDragon1camposs.x, "y", UPDragon1camposs.y, "z", UPDragon1camposs.z, "time", 0.8f, "delay", 0.01f, "easetype", "easeOutExpo"));
        }
    }


    /// <summary>
    /// Fades the title to half alpha and raises the footer buttons to menufootmain's y with delays
    /// from 0.5 to 0.8 s, so they arrive staggered. MenuPlay stops at the fixed height 0.2.
    /// </summary>
    void menuin()
    {
        menuactive = true;

        iTween.FadeTo(GameObject.Find("MenuTitle").gameObject, iTween.Hash("alpha", 0.5f, "time", 0.8f, "delay", 0.5f, "easetype", "easeInExpo"));

        iTween.MoveTo(GameObject.Find("MenuSet").gameObject, iTween.Hash("y", menufootmain.transform.position.y, "time", 0.8f, "delay", 0.8f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("MenuStore").gameObject, iTween.Hash("y", menufootmain.transform.position.y, "time", 0.8f, "delay", 0.7f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("MenuUpg").gameObject, iTween.Hash("y", menufootmain.transform.position.y, "time", 0.8f, "delay", 0.6f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("MenuMg").gameObject, iTween.Hash("y", menufootmain.transform.position.y, "time", 0.8f, "delay", 0.6f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("MenuPlay").gameObject, iTween.Hash("y", 0.2f, "time", 0.8f, "delay", 0.5f, "easetype", "easeOutQuart"));

    }

    /// <summary>
    /// Fades the title out and drops every menu button to menufootdown's y, starting after 0.01 s
    /// with easeInCubic.
    /// </summary>
    void menuout()
    {
        menuactive = false;

        iTween.FadeTo(GameObject.Find("MenuTitle").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeOutExpo"));

        iTween.MoveTo(GameObject.Find("MenuUpg").gameObject, iTween.Hash("y", menufootdown.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("MenuSet").gameObject, iTween.Hash("y", menufootdown.transform.position.y, "time", 0.5f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("MenuStore").gameObject, iTween.Hash("y", menufootdown.transform.position.y, "time", 0.6f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("MenuPlay").gameObject, iTween.Hash("y", menufootdown.transform.position.y, "time", 0.8f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("MenuMg").gameObject, iTween.Hash("y", menufootdown.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));

    }
    /// <summary>
    /// The block screen fades to 0.3 alpha as a dimming layer behind the settings box, which fades
    /// to full.
    /// </summary>
    void settingsin()
    {
        setingactive = true;
        iTween.FadeTo(GameObject.Find("SEBlockScreen").gameObject, iTween.Hash("alpha", 0.3, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("Setbox").gameObject, iTween.Hash("alpha", 1, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("SetMoreGames").gameObject, iTween.Hash("y", settingsbuttonmain.transform.position.y, "time", 0.8f, "delay", 0.7f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("SetHome").gameObject, iTween.Hash("y", settingsbuttonmain.transform.position.y, "time", 0.8f, "delay", 0.5f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("SetSoundOn").gameObject, iTween.Hash("y", settingsbuttonmain.transform.position.y, "time", 0.8f, "delay", 0.7f, "easetype", "easeOutQuart"));

    }

    /// <summary>
    /// Reverses settingsin, moving the buttons to settingsbuttonright's y.
    /// </summary>
    void settingsout()
    {
        setingactive = false;
        iTween.FadeTo(GameObject.Find("SEBlockScreen").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));
        iTween.FadeTo(GameObject.Find("Setbox").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));

        iTween.MoveTo(GameObject.Find("SetHome").gameObject, iTween.Hash("y", settingsbuttonright.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("SetMoreGames").gameObject, iTween.Hash("y", settingsbuttonright.transform.position.y, "time", 0.5f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("SetSoundOn").gameObject, iTween.Hash("y", settingsbuttonright.transform.position.y, "time", 0.5f, "delay", 0.01f, "easetype", "easeInCubic"));

    }

    /// <summary>
    /// Fades in the store title, the dimming layer and the price tiles, then raises the back button
    /// and the buy-button group. storeBool is left to the callers.
    /// </summary>
    void buyCashIn()
    {
        setingactive = true;
        iTween.FadeTo(GameObject.Find("BCTitle").gameObject, iTween.Hash("alpha", 1, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("BCBlockScreen").gameObject, iTween.Hash("alpha", 0.3, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));

        iTween.FadeTo(GameObject.Find("BC40").gameObject, iTween.Hash("alpha", 1, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("BC80").gameObject, iTween.Hash("alpha", 1, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("BC30").gameObject, iTween.Hash("alpha", 1, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("BC65").gameObject, iTween.Hash("alpha", 1, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("BCNoads").gameObject, iTween.Hash("alpha", 1, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));

        iTween.MoveTo(GameObject.Find("BCBackBtn").gameObject, iTween.Hash("y", settingsbuttonmain.transform.position.y, "time", 0.8f, "delay", 0.5f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("BCBuyBtns").gameObject, iTween.Hash("y", BuyBtnMainPos.transform.position.y, "time", 0.8f, "delay", 0.5f, "easetype", "easeOutQuart"));

    }

    /// <summary>
    /// Reverses buyCashIn with short fades and moves both button groups to their hidden heights.
    /// </summary>
    void buyCashOut()
    {
        setingactive = false;
        iTween.FadeTo(GameObject.Find("BCTitle").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));
        iTween.FadeTo(GameObject.Find("BCBlockScreen").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));

        iTween.FadeTo(GameObject.Find("BC40").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));
        iTween.FadeTo(GameObject.Find("BC80").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));
        iTween.FadeTo(GameObject.Find("BC30").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));
        iTween.FadeTo(GameObject.Find("BC65").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));
        iTween.FadeTo(GameObject.Find("BCNoads").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));
        
        iTween.MoveTo(GameObject.Find("BCBackBtn").gameObject, iTween.Hash("y", settingsbuttonright.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("BCBuyBtns").gameObject, iTween.Hash("y", BuyBtnRightPos.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));

    }

    /// <summary>
    /// Same show and hide pattern as the other panels, applied to the StoreBg group and its
    /// BuyBtns.
    /// </summary>
    void storein()
    {
        setingactive = true;
        iTween.FadeTo(GameObject.Find("STBlockScreen").gameObject, iTween.Hash("alpha", 0.3, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("StoreBg").gameObject, iTween.Hash("alpha", 1, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("StoreMoreGames").gameObject, iTween.Hash("y", settingsbuttonmain.transform.position.y, "time", 0.8f, "delay", 0.7f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("StoreHome").gameObject, iTween.Hash("y", settingsbuttonmain.transform.position.y, "time", 0.8f, "delay", 0.5f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("BuyBtns").gameObject, iTween.Hash("y", BuyBtnMainPos.transform.position.y, "time", 0.8f, "delay", 0.5f, "easetype", "easeOutQuart"));

    }

    void storeout()
    {
        setingactive = false;
        iTween.FadeTo(GameObject.Find("STBlockScreen").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));
        iTween.FadeTo(GameObject.Find("StoreBg").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));

        iTween.MoveTo(GameObject.Find("StoreHome").gameObject, iTween.Hash("y", settingsbuttonright.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("StoreMoreGames").gameObject, iTween.Hash("y", settingsbuttonright.transform.position.y, "time", 0.5f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("BuyBtns").gameObject, iTween.Hash("y", BuyBtnRightPos.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));

    }

    /// <summary>
    /// Moves the level strip group and its arrows vertically into view; sideways paging is handled
    /// separately through clickCount.
    /// </summary>
    void SLPagein()
    {
        setingactive = true;
        iTween.FadeTo(GameObject.Find("SLBlockScreen").gameObject, iTween.Hash("alpha", 0.3, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.FadeTo(GameObject.Find("SLTitle").gameObject, iTween.Hash("alpha", 1, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("SLMoreGames").gameObject, iTween.Hash("y", settingsbuttonmain.transform.position.y, "time", 0.8f, "delay", 0.7f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("SLHome").gameObject, iTween.Hash("y", settingsbuttonmain.transform.position.y, "time", 0.8f, "delay", 0.5f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("Levels").gameObject, iTween.Hash("y", SLButtonsMainPos.transform.position.y, "time", 0.8f, "delay", 0.7f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("NavigationBtn").gameObject, iTween.Hash("y", NavigationBtnMainPos.transform.position.y, "time", 0.8f, "delay", 0.7f, "easetype", "easeOutQuart"));
    }

    /// <summary>
    /// clickCount is not reset here, so reopening level select keeps the page number last used.
    /// </summary>
    void SLPageout()
    {
        setingactive = false;
        iTween.FadeTo(GameObject.Find("SLBlockScreen").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));
        iTween.FadeTo(GameObject.Find("SLTitle").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));

        iTween.MoveTo(GameObject.Find("SLHome").gameObject, iTween.Hash("y", settingsbuttonright.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("SLMoreGames").gameObject, iTween.Hash("y", settingsbuttonright.transform.position.y, "time", 0.5f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("Levels").gameObject, iTween.Hash("y", SLButtonsTopPos.transform.position.y, "time", 0.5f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("NavigationBtn").gameObject, iTween.Hash("y", NavigationBtnTopPos.transform.position.y, "time", 0.5f, "delay", 0.01f, "easetype", "easeInCubic"));
    }

    /// <summary>
    /// planeClickCount is not reset here, so the carousel reopens at the dragon last shown.
    /// </summary>
    void UGPagein()
    {
        setingactive = true;
        iTween.FadeTo(GameObject.Find("UGTitle").gameObject, iTween.Hash("alpha", 1, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));

        iTween.MoveTo(GameObject.Find("NGBtn").gameObject, iTween.Hash("y", NavigationBtnMainPos.transform.position.y, "time", 0.8f, "delay", 0.7f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("UGMoney").gameObject, iTween.Hash("y", 0.92f, "time", 0.8f, "delay", 0.7f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("UGMoreGames").gameObject, iTween.Hash("y", settingsbuttonmain.transform.position.y, "time", 0.8f, "delay", 0.7f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("UGHome").gameObject, iTween.Hash("y", settingsbuttonmain.transform.position.y, "time", 0.8f, "delay", 0.5f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("DragonNames").gameObject, iTween.Hash("y", DNameMainPos.transform.position.y, "time", 0.8f, "delay", 0.5f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("DragonHitGUI").gameObject, iTween.Hash("y", DNameMainPos.transform.position.y, "time", 0.8f, "delay", 0.5f, "easetype", "easeOutQuart"));
        iTween.MoveTo(GameObject.Find("DragonLocks").gameObject, iTween.Hash("y", settingsbuttonmain.transform.position.y, "time", 0.8f, "delay", 0.5f, "easetype", "easeOutQuart"));

    }
    /// <summary>
    /// Moves the upgrade page groups back to their Top or Right heights.
    /// </summary>
    void UGPageout()
    {
        setingactive = false;
        iTween.FadeTo(GameObject.Find("UGTitle").gameObject, iTween.Hash("alpha", 0, "time", 0.5f, "delay", 0.01f, "easetype", "easeInOutQuart"));

        iTween.MoveTo(GameObject.Find("UGHome").gameObject, iTween.Hash("y", settingsbuttonright.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("UGMoreGames").gameObject, iTween.Hash("y", settingsbuttonright.transform.position.y, "time", 0.5f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("NGBtn").gameObject, iTween.Hash("y", NavigationBtnTopPos.transform.position.y, "time", 0.5f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("DragonNames").gameObject, iTween.Hash("y", DNameTopPos.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("DragonHitGUI").gameObject, iTween.Hash("y", DNameTopPos.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));
        iTween.MoveTo(GameObject.Find("DragonLocks").gameObject, iTween.Hash("y", settingsbuttonright.transform.position.y, "time", 0.7f, "delay", 0.01f, "easetype", "easeInCubic"));

    }


    /// <summary>
    /// Textures not tagged "bg" get a width of Screen.width * w / 1280 and a height of Screen.width
    /// * h / 1280, keeping their aspect. A 256 x 128 inset on a 1920 px screen becomes 384 x 192.
    /// The negative half offsets center it on its position. A zero width or height gives infinite
    /// or NaN sizes, since float division does not throw.
    /// </summary>
    void resolutionIndependent()
    {
        foreach (GUITexture btnScreens in allscreens)
        {
            if (btnScreens.gameObject.tag != "bg")
            {
                buttoncalculations(btnScreens.pixelInset.width, btnScreens.pixelInset.height, 1280f, 480f);
                btnScreens.pixelInset = new Rect(-((Screen.width / ydashval) / 2), -((Screen.width / zval) / 2), Screen.width / ydashval, Screen.width / zval);
            }
            else
            {
                // Textures tagged "bg" are stretched to the full screen and centered.
                btnScreens.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
            }

        }
    }

    /// <summary>
    /// Each helper stores its result in a field read by the next, so they must run in
    /// buttoncalculations' order.
    /// </summary>
    void xfun(float buttonwidth, float buttonheight) { xval = buttonwidth / buttonheight; }
    void xdashfun(float buttonwidth, float pageres, float minscreen) { xdashval = (buttonwidth * minscreen) / pageres; }
    void ydashfun(float minscreen, float xdashval) { ydashval = minscreen / xdashval; }
    void zfun() { zval = xval * ydashval; }

    /// <summary>
    /// Through the chain, ydashval = 1280 / width and zval = 1280 / height; minscreen (480) cancels
    /// out.
    /// </summary>
    void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
    {
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        ydashfun(minscreen, xdashval);
        zfun();
    }


}
