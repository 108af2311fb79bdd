public class GameManager
{
	public static float Health = 100;
	// MyTotalScore grows with each kill; TotalScore with each level bonus that Next adds.
	public static int MyTotalScore, TotalScore;
	public static int LevelStartTime, LevelEndTime;
	public static int headShots;
}
