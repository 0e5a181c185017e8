// Stands in for the Google Play billing plug-in (GoogleIAB). There is no store here: every purchase
// answers "not paid". Only a test's own call to answerPaidForTest makes it answer paid; no command or
// setting of the player does.
using System;

public static class GoogleIAB
{
    static bool answersPaid;

    /// <summary>
    /// Raised with the SKU of a purchase that was paid.
    /// </summary>
    public static event Action<string> purchaseSucceededEvent;

    public static void answerPaidForTest(bool paid)
    {
        answersPaid = paid;
    }

    public static void purchaseProduct(string sku)
    {
        Console.WriteLine("GoogleIAB: purchase of " + sku + (answersPaid ? " paid" : " not paid"));
        if (answersPaid && purchaseSucceededEvent != null)
        {
            purchaseSucceededEvent(sku);
        }
    }
}
