/// <summary>
/// PlayerPrefs key names.
/// </summary>
public class GameEnums {
	/// <summary>
	/// Each key's string equals its member name, so reads and writes of saved values share one
	/// spelling.
	/// </summary>
	public const string TotalUnlockedMissions = "TotalUnlockedMissions";
	public const string unlockdGuns = "unlockdGuns";
	public const string playerHealth = "playerHealth";
	public const string isMissionTextShown = "isMissionTextShown";
}
