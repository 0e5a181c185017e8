// Stands in for the ad service: no ads are fetched or shown. It prints which ad would show, and keeps
// the more-games screen "open" until a later mouse press closes it.
using UnityEngine;

public enum GameState
{
    MENU,
    LEVEL_COMPLETE,
    LEVEL_FAIL
}

public class IntegerAdsManager : MonoBehaviour
{
    static IntegerAdsManager instance;
    int shownFrame;

    /// <summary>
    /// Made once, on first use, and kept across scene loads.
    /// </summary>
    public static IntegerAdsManager Instance
    {
        get
        {
            if (!instance)
            {
                GameObject go = new GameObject("IntegerAdsManager");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<IntegerAdsManager>();
            }
            return instance;
        }
    }

    public bool IsMoreGamesShowing { get; private set; }

    public void ShowAd(GameState state)
    {
        print("ad: " + state);
    }

    public void ShowMoreGames()
    {
        IsMoreGamesShowing = true;
        shownFrame = Time.frameCount;
        print("more games: shown");
    }

    /// <summary>
    /// Closed after the pages' Update, so the press that closes it reaches no page.
    /// </summary>
    void LateUpdate()
    {
        if (IsMoreGamesShowing && Input.GetMouseButtonDown(0) && Time.frameCount > shownFrame)
        {
            IsMoreGamesShowing = false;
            print("more games: closed");
        }
    }
}
