/// <summary>
/// PlayerPrefs keys of the game's saved progress.
/// </summary>
public class gameEnum {

	/// <summary>
	/// Menu_Ravi.upgradePageUp reads this with GetInt: exactly 1 shows the guided first purchase,
	/// while a key never set reads as 0 and hides it, as do values of 2 or more.
	/// </summary>
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string Earnedcash = "Earnedcash";
	public const string Bikesunlocked = "Bikesunlocked";
	public const string Helmetsunlocked = "Helmetsunlocked";
	public const string Jerseyunlocked = "Jerseyunlocked";
	public const string Packsunlocked = "Packsunlocked";
	public const string Trouserunlocked = "Trouserunlocked";
	public const string Score = "Score";
	public const string Likeus = "Likeus";
	public const string Share = "Share";
	public const string Download = "Download";
	public const string Booster = "Booster";
	public const string Pro = "Pro";
	public const string Super = "Super";
	public const string Mega = "Mega";
}
