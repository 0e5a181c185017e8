using UnityEngine;

/// <summary>
/// The store's products. When the billing service reports a purchase paid, the pack is credited
/// through StorePage, or the no-ads flag is saved.
/// </summary>
public class IntegerInApps {

	public static readonly IntegerInApps Instance = new IntegerInApps();

	/// <summary>
	/// In StorePage's order: no-ads, pro, booster, mega, super.
	/// </summary>
	public string[] allSkus = { "noads", "propack", "boosterpack", "megapack", "superpack" };

	IntegerInApps () {
		GoogleIAB.purchaseSucceededEvent += purchaseSucceeded;
	}

	void purchaseSucceeded (string sku) {
		if (sku == allSkus[0]) { PlayerPrefs.SetString (GameEnums.Noads, "true"); }
		if (sku == allSkus[1]) { StorePage.obj.cash80k (); }
		if (sku == allSkus[2]) { StorePage.obj.cash40k (); }
		if (sku == allSkus[3]) { StorePage.obj.cash650k (); }
		if (sku == allSkus[4]) { StorePage.obj.cash300k (); }
	}
}
