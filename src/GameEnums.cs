/// <summary>
/// PlayerPrefs keys for the saved progress.
/// </summary>
public class GameEnums
{
	public const string TotalUnlockedLevs = "TotalUnlockedLevs";
	public const string Score = "Score";
	/// <summary>
	/// There is one unlock key for each bike from 2 to 8 and none for bike 1, which Scenes also
	/// gives no lock.
	/// </summary>
	public const string Bike2UnLocked = "Bike2UnLocked";
	public const string Bike3UnLocked = "Bike3UnLocked";
	public const string Bike4UnLocked = "Bike4UnLocked";
	public const string Bike5UnLocked = "Bike5UnLocked";
	public const string Bike6UnLocked = "Bike6UnLocked";
	public const string Bike7UnLocked = "Bike7UnLocked";
	public const string Bike8UnLocked = "Bike8UnLocked";
}
