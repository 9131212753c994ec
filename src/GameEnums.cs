/// <summary>
/// The PlayerPrefs keys.
/// </summary>
public class GameEnums {
	public const string Distance = "Distance";
	public const string Coins = "Coins";
	public const string TotalUnlockedChars = "TotalUnlockedChars";
	public const string NumberOfKeys = "NumberOfKeys";
}
