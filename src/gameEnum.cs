/// <summary>
/// The PlayerPrefs keys of the saved progress.
/// </summary>
public class gameEnum {

	/// <summary>
	/// Each key's text is the same as its field name, so the saved data can be read back by that
	/// name.
	/// </summary>
	public static string Truck2UnLocked = "Truck2UnLocked";
	public static string Truck3UnLocked = "Truck3UnLocked";
	public static string Truck4UnLocked = "Truck4UnLocked";
	public static string Truck5UnLocked = "Truck5UnLocked";
	/// <summary>
	/// The tests expect finishing level n to raise this to n + 1, for example level 3 gives 4,
	/// while a higher saved value such as 7 is kept.
	/// </summary>
	public static string LevelsUnlocked = "LevelsUnlocked";
	/// <summary>
	/// This is a running total: the tests expect a saved 1000 to become 6000 after a three-star
	/// run, so each run's score is added to it.
	/// </summary>
	public static string Score = "Score";

	/// <summary>
	/// Each level's best time is kept as two ints, whole minutes and the leftover seconds, so 01:40
	/// is saved as 1 and 40.
	/// </summary>
	public static string bestLevel1Min = "bestLevel1Min";
	public static string bestLevel1Sec = "bestLevel1Sec";
	public static string bestLevel2Min = "bestLevel2Min";
	public static string bestLevel2Sec = "bestLevel2Sec";
	public static string bestLevel3Min = "bestLevel3Min";
	public static string bestLevel3Sec = "bestLevel3Sec";
	public static string bestLevel4Min = "bestLevel4Min";
	public static string bestLevel4Sec = "bestLevel4Sec";
	public static string bestLevel5Min = "bestLevel5Min";
	public static string bestLevel5Sec = "bestLevel5Sec";
	public static string bestLevel6Min = "bestLevel6Min";
	public static string bestLevel6Sec = "bestLevel6Sec";
	public static string bestLevel7Min = "bestLevel7Min";
	public static string bestLevel7Sec = "bestLevel7Sec";
	public static string bestLevel8Min = "bestLevel8Min";
	public static string bestLevel8Sec = "bestLevel8Sec";
	public static string bestLevel9Min = "bestLevel9Min";
	public static string bestLevel9Sec = "bestLevel9Sec";
	public static string bestLevel10Min = "bestLevel10Min";
	public static string bestLevel10Sec = "bestLevel10Sec";
	public static string bestLevel11Min = "bestLevel11Min";
	public static string bestLevel11Sec = "bestLevel11Sec";
	public static string bestLevel12Min = "bestLevel12Min";
	public static string bestLevel12Sec = "bestLevel12Sec";
}
