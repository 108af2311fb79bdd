// One test for each thing the game does, played from the start's scenes.
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each instance gets its own prefs file from Play, so the saved values come only from the
/// savedPrefs strings passed in and from what the game writes during that test.
/// </summary>
public class GameTests : Play
{
	[Fact]
	public void SplashShowsAnInterstitialAndClosingItOpensTheMenuWithOneAdsManager()
	{
		Launch();
		Assert.Equal("Loading", Application.loadedLevelName);
		// Ads and Printed both empty the captured output, so each call sees only what was printed
		// since the last one.
		Assert.Equal(new[] { "AdMob interstitial shown" }, Ads());
		CloseAd();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Scenes.Tap("Splash");
		Assert.Equal("Loading", Application.loadedLevelName);
		// Loading has now run twice, and the scene list must still hold exactly one object
		// carrying an AdsManager.
		Assert.Single(Engine.objects.Where(o => o.GetComponent<AdsManager>() != null));
		CloseAd();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsOpenAndClosePanels()
	{
		ToMenu();
		Scenes.Tap("PlayButton");
		Assert.True(Find("StageSelection").activeSelf);
		Scenes.Tap("Forest");
		Assert.True(Find("levelselection2").activeSelf);
		// Two Escapes from the Forest grid must end on the main menu.
		Engine.Frame("Escape");
		Engine.Frame("Escape");
		Assert.True(Find("mainMenu").activeSelf);
		Scenes.Tap("help");
		Assert.True(Find("HelpPanel").activeSelf);
		Engine.Frame("Escape");
		Scenes.Tap("ShopStore");
		Assert.True(Find("ShopSelcetionPanel").activeSelf);
		Scenes.Tap("Shopno");
		Assert.False(Find("ShopSelcetionPanel").activeSelf);
		// Clears the output so the Single check below counts only the ad shown when Escape opens
		// the quit panel.
		Printed();
		Engine.Frame("Escape");
		Assert.True(Find("QuitePanel").activeSelf);
		Assert.Single(Ads());
		Scenes.Tap("No");
		Assert.False(Find("QuitePanel").activeSelf);
		Scenes.Tap("Yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LevelButtonLoadsTheLevelOfTheChosenStage()
	{
		ToMenu();
		Scenes.Tap("Three");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Scenes.Tap("PlayButton");
		Scenes.Tap("Forest");
		Printed();
		Scenes.Tap("Three");
		Assert.Equal("Forest", Application.loadedLevelName);
		// Forest's levels are numbered from 11, as the Level11 and Level12 keys in the next test
		// show, so its third button selects 13 while currentScene keeps the button's 3.
		Assert.Equal(13, MainMenuu.levelselectd);
		Assert.Equal(3, LevelScene.currentScene);
		Assert.Equal(new[] { "AdMob interstitial shown", "Unity Ads video shown" }, Ads());
	}

	[Fact]
	public void SavedLevelsOpenTheirLocksAndNextReturnsToTheGridPlayed()
	{
		ToMenu("Level5=5 Level11=11 Level12=11");
		// A lock opens only when LevelN holds N: Level5=5 opens level 5 and Level11=11 opens stage
		// two, but Level12=11 leaves level 12 locked.
		Assert.False(Find("level5locked").activeSelf);
		Assert.True(Find("level6locked").activeSelf);
		Assert.False(Find("StageSelectionlocked").activeSelf);
		Assert.True(Find("level12locked").activeSelf);
		Scenes.Tap("PlayButton");
		Scenes.Tap("Forest");
		Scenes.Tap("One");
		CloseAd();
		// Clearing Forest One saves Level12 as 12, which is why level 12 is open once the menu is
		// back.
		for (int shot = 0; shot < 4; shot++)
			Shoot();
		Press("nextOff");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(Find("levelselection2").activeSelf);
		Assert.False(Find("level12locked").activeSelf);
	}

	[Fact]
	public void SoundButtonMutesAndTheNextLaunchRestoresIt()
	{
		ToMenu();
		Scenes.Tap("SoundButtonClick");
		Assert.Equal("soundoff", Find("SoundButton").GetComponent<Image>().sprite.name);
		Assert.True(AudioListener.pause);
		// Yes on the quit panel quits; ToLevel then relaunches without savedPrefs, so Launch keeps
		// the prefs file the game wrote and the mute must come back.
		Scenes.Tap("Yes");
		ToLevel("City", "One");
		Assert.True(AudioListener.pause);
		ToMenu();
		Assert.Equal("soundoff", Find("SoundButton").GetComponent<Image>().sprite.name);
		Scenes.Tap("SoundButtonClick");
		Assert.Equal("soundon", Find("SoundButton").GetComponent<Image>().sprite.name);
		Assert.False(AudioListener.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
	}

	[Fact]
	public void LinksOpenTheStorePages()
	{
		ToMenu();
		Printed();
		Scenes.Tap("Birds");
		Scenes.Tap("Operation");
		Scenes.Tap("MoreGames");
		Assert.Equal(new[] { "birds.hunter", "desert.operation", "sniper.rivals" }, Printed().Select(l => l.Split("com.example.")[1].Split('&')[0]));
	}

	[Fact]
	public void HudShowsKillsScoreHealthAndPause()
	{
		ToLevel("City", "One");
		Assert.True(Shows("0/2") && Shows("0") && Shows("bar") && Shows("PauseOff"));
		Shoot();
		// 530 frames of living targets hurting the player bring the health bar down to the bar4
		// picture.
		Frames(530);
		Assert.True(Shows("bar4"));
		Shoot();
		// The second hit kills the first target for 10 points.
		Assert.True(Shows("1/2") && Shows("10"));
		Assert.Equal(10, PlayerPrefs.GetInt("Score1"));
		// A fresh prefs file with Score1=50 replaces the 10 saved above, and entering the level
		// must keep the 50.
		ToLevel("City", "One", "Score1=50");
		Assert.Equal(50, PlayerPrefs.GetInt("Score1"));
	}

	[Fact]
	public void ControlsAimShootZoomSteadyAndJump()
	{
		ToLevel("City", "One");
		Drag(100, -50);
		Vector3 view = Player<Transform>().eulerAngles;
		// A 100 by -50 pixel drag turns the view about a tenth of a degree per pixel: yaw near 10
		// and pitch near -5, which looks upward.
		Assert.InRange(view.y, 9.4f, 10.6f);
		Assert.InRange(view.x, -5.6f, -4.4f);
		Press("FireOff");
		Assert.True(FPSInputController.attack);
		Assert.True(Player<AudioSource>().isPlaying);
		for (int frame = 0; frame < 10; frame++)
			Press("ZoomOff");
		Assert.Equal(20f, Player<Camera>().fieldOfView);
		Frames(10);
		// After ten idle frames, one more zoom press returns the field of view to 60.
		Press("ZoomOff");
		Assert.Equal(60f, Player<Camera>().fieldOfView);
		Engine.Frame(null, new Vector2(100, 650));
		Engine.Frame(null, new Vector2(100, 650));
		// Touches at (100, 650) without movement leave the view at exactly the drag's -5 and 10
		// degrees.
		Assert.Equal(new Vector3(-5f, 10f, 0f), Player<Transform>().eulerAngles);
		Engine.Frame("Jump");
		Frames(5);
		// The jump lifts the player above 1.2 within five frames and lands back on exactly 1 after
		// sixty more.
		Assert.True(Player<Transform>().position.y > 1.2f);
		Frames(60);
		Assert.Equal(1f, Player<Transform>().position.y);
	}

	[Fact]
	public void ShotsKillTargetsAndLivingTargetsHurtThePlayer()
	{
		ToLevel("City", "One");
		Status[] targets = Find("Targets1").GetComponentsInChildren<Status>(true);
		for (int frame = 0; frame < 10; frame++)
			Press("FireOff");
		Frames(20);
		Assert.Equal(50f, targets[0].health);
		Frames(40);
		// Forty more frames let a living target take 10 from the player's 100.
		Assert.Equal(90f, GameManager.Health);
		Shoot();
		Assert.False(targets[0].gameObject.activeSelf);
		Assert.Equal(1, Status.targetsKilled);
		Assert.Equal(10, GameManager.MyTotalScore);
		// Aiming 3 degrees up puts the second target's head in the sight, so one headshot kills it
		// and clears the level.
		Drag(0, -30);
		Shoot();
		Assert.Equal(1, GameManager.headShots);
		Assert.Equal(2, SceneManager.targetToBeKilled);
		Assert.True(FPSInputController.LevelClearedDialog);
	}

	[Fact]
	public void PauseStopsTimeWithOneAdAndItsButtonsWork()
	{
		ToLevel("City", "One");
		Printed();
		// Five frames after Escape the game must be paused; the earlier Printed call limits the
		// Single check to this pause.
		Engine.Frame("Escape");
		Frames(5);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shows("PauseDialog"));
		Assert.Single(Ads());
		Engine.Frame("Escape");
		Assert.Equal(1f, Time.timeScale);
		Press("PauseOff");
		// Pausing again by the button must show one more ad, and so must each later pause.
		Assert.Single(Ads());
		Press("resumeOff");
		Engine.Frame();
		Assert.Equal(1f, Time.timeScale);
		Press("PauseOff");
		Assert.Single(Ads());
		Press("storeButtonOff");
		Assert.True(Shows("storeDialog"));
		Press("btnNO");
		Engine.Frame();
		Press("resumeOff");
		Engine.Frame();
		Shoot();
		Press("PauseOff");
		// Restart after one hit must bring Target1 back to its full 100.
		Press("restartOff");
		Engine.Frame();
		Assert.Equal(100f, Find("Target1").GetComponent<Status>().health);
		Press("PauseOff");
		Press("menuOff");
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void StoreEquipsByTheSavedScoreAndBackSwitchesTheGun()
	{
		ToLevel("City", "One", "SCORE=260");
		Press("PauseOff");
		Press("storeButtonOff");
		Assert.True(Shows("          260"));
		// Button 2 needs 500 points and button 1 needs 250, so 260 fails the first and equips the
		// Airsoft.
		Press("btnEquip", 2);
		Assert.True(Shows("Failed!! You need 500 Points to Use."));
		Press("btnEquip", 1);
		Assert.True(Shows("Success!! Airsoft sniper Equiped."));
		Press("btnNO");
		Engine.Frame();
		Assert.True(Shows("PauseDialog"));
		Assert.True(Find("Airsoft").activeSelf && !Find("M57A").activeSelf);
		Press("resumeOff");
		Frames(180);
		Press("PauseOff");
		Press("storeButtonOff");
		// Reopened 180 frames later, the store must no longer show the old success line.
		Assert.False(Shows("Success!! Airsoft sniper Equiped."));
	}

	[Fact]
	public void GameOverShowsTheCountsWithOneAdAndSavesTheScores()
	{
		ToLevel("City", "One");
		Shoot();
		Shoot();
		Printed();
		// 1300 frames of being hurt with one target still alive drive health below 0 and end the
		// game.
		Frames(1300);
		Assert.True(GameManager.Health < 0);
		Assert.True(Shows("Enemies Killed : 1") && Shows("No of Enemies : 2"));
		Assert.Single(Ads());
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(10, PlayerPrefs.GetInt("Score1"));
		Assert.Equal(20, PlayerPrefs.GetInt("SCORE"));
		Press("replayOff");
		Engine.Frame();
		Assert.Equal(100f, GameManager.Health);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shows("0/2"));
	}

	[Fact]
	public void LevelClearedSavesTheNextLevelAndNextAddsTheBonus()
	{
		ToLevel("City", "One");
		for (int shot = 0; shot < 4; shot++)
			Shoot();
		// Losing 5 health over two targets is 2.5 per target, which earns +50 with no headshots.
		Assert.True(Shows("Health Added    : +50") && Shows("Enemies Killed     : 2"));
		Assert.Equal(2, PlayerPrefs.GetInt("Level2"));
		Assert.Equal(95f, GameManager.Health);
		Press("nextOff");
		// Next adds the bonus to the total and sets health to 100, rather than adding 50 to 95.
		Assert.Equal(90, GameManager.TotalScore);
		Assert.Equal(100f, GameManager.Health);
		Assert.Equal(2, LevelScene.currentScene);
		Assert.True(Find("levelselection").activeSelf);
	}

	[Fact]
	public void ShowAdsButtonsShowAndHideTheAds()
	{
		ToMenu();
		Assert.Equal(new[] { "AdMob interstitial shown", "StartApp splash shown" }, Ads());
		foreach (string button in new[] { "ShowBanner", "HideBanner", "ShowInterstitial", "ShowUnityadd", "ShowHeyzapp", "ShowStartApp" })
			Scenes.Tap(button);
		Assert.Equal(new[] { "AdMob Banner shown at the Top", "AdMob Banner hidden", "AdMob interstitial shown", "Unity Ads video shown", "Heyzap interstitial shown", "StartApp interstitial shown" }, Ads());
		AdsManager.Instance.ShowSmarBannnerAtBottom();
		Assert.Equal(new[] { "AdMob SmartBanner shown at the Bottom" }, Ads());
		Scenes.Tap("Restart");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Scenes.Tap("Splash");
		Assert.Equal("Loading", Application.loadedLevelName);
	}
}
