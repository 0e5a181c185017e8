/// <summary>
/// The PlayerPrefs keys of the saved game, each valued as its own name.
/// </summary>
public class GameEnums
{
    /// <summary>
    /// These keys go through PlayerPrefs, which here lives only in memory, so every run starts with
    /// all of them unset.
    /// </summary>
    public const string TotalMoney = "TotalMoney";
    public const string TotalUnlockedLevs = "TotalUnlockedLevs";
    public const string LevelsUnlocked = "LevelsUnlocked";
    public const string Totalflights = "Totalflights";
    public const string DragonLock1 = "DragonLock1";
    public const string DragonLock2 = "DragonLock2";
    public const string DragonLock3 = "DragonLock3";
    public const string DragonLock4 = "DragonLock4";
    public const string DragonLock5 = "DragonLock5";
    public const string Likeus = "Likeus";
    public const string Share = "Share";
    public const string Download = "Download";
    /// <summary>
    /// IntegerInApps saves this one as the string "true", not as an int, so Player's pref command
    /// prints it in quotes.
    /// </summary>
    public const string Noads = "Noads";
    public const string Booster = "Booster";
    public const string Pro = "Pro";
    public const string Super = "Super";
    public const string Mega = "Mega";
}
