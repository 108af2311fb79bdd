public class LevelScene
{
	// The level 1 to 10 within the chosen stage.
	public static int currentScene;
}
