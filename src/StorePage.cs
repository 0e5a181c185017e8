/*
 * Runs an in-app store screen whose prices are paid out in stored coins. Each mouse press is
 * tested against five cached button textures, and a Google Play purchase starts for each hit
 * button whose PlayerPrefs flag reads "false". The public cash methods add coins and set a pack's
 * flag to "true", and checkLocks then hides that pack's button. Start must run first, since it
 * fills the static obj and the texture fields that Update relies on.
 */
using UnityEngine;

public class StorePage : MonoBehaviour{
private bool onTimeclick;
public static StorePage obj;
GUITexture Noads;
GUITexture boostpack;
GUITexture propack;
GUITexture megapack;
GUITexture superpack;

// Use this for initialization
void Start () {
obj = this; 
Noads = GameObject.Find("FCBuyBtn5").guiTexture;
boostpack = GameObject.Find("FCBuyBtn1").guiTexture;
propack  = GameObject.Find("FCBuyBtn2").guiTexture;
megapack  = GameObject.Find("FCBuyBtn4").guiTexture;
superpack  = GameObject.Find("FCBuyBtn3").guiTexture;




onTimeclick = false; 
checkLocks();
}

// Update is called once per frame
void Update () {
if(Input.GetMouseButtonDown(0))
{

clickcontrol(Input.mousePosition);
}
}


/// <summary>
/// Button to SKU index: FCBuyBtn5 is 0, FCBuyBtn2 is 1, FCBuyBtn1 is 2, FCBuyBtn4 is 3, FCBuyBtn3
/// is 4. A flag that was never written reads as an empty string, so its button starts no purchase.
/// </summary>
void clickcontrol(Vector2 pos){ 
    if (Noads.GetScreenRect().Contains(pos) && PlayerPrefs.GetString(GameEnums.Noads) == "false")
    {
  
			onTimeclick = true;
                GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
    }

if (propack.GetScreenRect().Contains(pos) && PlayerPrefs.GetString(GameEnums.Pro) == "false")
    {
onTimeclick = true;
				GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
    }
    if (boostpack.GetScreenRect().Contains(pos) && PlayerPrefs.GetString(GameEnums.Booster) == "false")
    {
onTimeclick = true;
				GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[2]);
    }
    if (megapack.GetScreenRect().Contains(pos) && PlayerPrefs.GetString(GameEnums.Mega) == "false")
    {
                onTimeclick = true;
				GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[3]);
    }

if (superpack.GetScreenRect().Contains(pos) && PlayerPrefs.GetString(GameEnums.Super) == "false")
    {
         onTimeclick = true;
        GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[4]);
    }
    // This only hides buttons whose flags already read "true". A flag set by a cash method during
    // this purchase shows on the next click or the next Start.
    checkLocks();
}

void Getcoins()
{
   // Adds 1000 to the stored total and then rewrites the TotalMoney label from PlayerPrefs.
   PlayerPrefs.SetInt(GameEnums.TotalMoney, PlayerPrefs.GetInt(GameEnums.TotalMoney) + 1000);
                Checkearnedcash();
}
void Getdownloadcoins()
{
   PlayerPrefs.SetInt(GameEnums.TotalMoney, PlayerPrefs.GetInt(GameEnums.TotalMoney) + 2500);
                Checkearnedcash();
}
void Checkearnedcash(){
 GameObject.Find("TotalMoney").guiText.text = PlayerPrefs.GetInt(GameEnums.TotalMoney).ToString();
}
void checkLocks()
{
    if (PlayerPrefs.GetString(GameEnums.Noads) == "true")
   {
       GameObject.Find("FCBuyBtn5").guiTexture.enabled = false;
   }
    if (PlayerPrefs.GetString(GameEnums.Booster) == "true")
   {
       GameObject.Find("FCBuyBtn1").guiTexture.enabled = false;
   }
    if (PlayerPrefs.GetString(GameEnums.Pro) == "true")
   {
        GameObject.Find("FCBuyBtn2").guiTexture.enabled = false;
   }
   if (PlayerPrefs.GetString(GameEnums.Super) == "true")
   {
        GameObject.Find("FCBuyBtn3").guiTexture.enabled = false;
   }
   if (PlayerPrefs.GetString(GameEnums.Mega) == "true")
   {
        GameObject.Find("FCBuyBtn4").guiTexture.enabled = false;
   }
   
}

   /// <summary>
   /// Adds coins and marks the pack as bought, but updates neither the coin label nor the buttons.
   /// For example, a stored total of 1000 becomes 41000.
   /// </summary>
   public void cash40k()
{
     PlayerPrefs.SetInt(GameEnums.TotalMoney, PlayerPrefs.GetInt(GameEnums.TotalMoney) + 40000);
     PlayerPrefs.SetString(GameEnums.Booster, "true");
}
    public void cash650k()
{
     PlayerPrefs.SetInt(GameEnums.TotalMoney, PlayerPrefs.GetInt(GameEnums.TotalMoney) + 650000);
    PlayerPrefs.SetString(GameEnums.Mega,"true");
}

    public void cash80k()
{
     PlayerPrefs.SetInt(GameEnums.TotalMoney, PlayerPrefs.GetInt(GameEnums.TotalMoney) + 80000);
    PlayerPrefs.SetString(GameEnums.Pro, "true");
}
    public void cash300k()
    {
        PlayerPrefs.SetInt(GameEnums.TotalMoney, PlayerPrefs.GetInt(GameEnums.TotalMoney) + 300000);
        PlayerPrefs.SetString(GameEnums.Super, "true");
    }
}
