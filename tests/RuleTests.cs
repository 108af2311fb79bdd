// The rules that the game rests on: unlock keys, the level bonus, the store's thresholds, the order
// of the menu's Escape branches and the ads' fallback orders.
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
	[Fact]
	public void ClearingTheTenthLevelOpensStageTwoAndOffersNoNext()
	{
		ToLevel("City", "Ten", "Level3=2 Level4=4");
		for (int shot = 0; shot < 4; shot++)
			Shoot();
		// The tenth level ends the stage, so the cleared dialog offers replay but no next, and
		// clearing saves Level11=11, which opens stage two.
		Assert.True(Shows("replayOff") && !Shows("nextOff"));
		Assert.Equal(11, PlayerPrefs.GetInt("Level11"));
		// With isnext set, menu must land on the City grid with the Forest grid hidden.
		FPSInputController.isnext = true;
		Press("menuOff");
		CloseAd();
		Engine.Frame();
		Assert.True(Find("levelselection").activeSelf && !Find("levelselection2").activeSelf);
		Assert.False(Find("StageSelectionlocked").activeSelf);
		// Level3=2 breaks the rule that LevelN must hold N, so level 3 stays locked while Level4=4
		// opens.
		Assert.True(Find("level3locked").activeSelf);
		Assert.False(Find("level4locked").activeSelf);
	}

	[Fact]
	public void LevelBonusFollowsTheDamageTakenPerTargetAndTheHeadshots()
	{
		ToLevel("City", "One");
		// Aiming 4 degrees up makes the first shot a headshot kill; the view then goes back down
		// for two body shots on the second target.
		Drag(0, -40);
		Shoot();
		Drag(0, 40);
		Shoot();
		Shoot();
		Assert.True(FPSInputController.LevelClearedDialog);
		// (health, health added): the bonus bands of (100 - health) / 2 targets, each with 5 more
		// health for the one headshot.
		foreach (var (health, added) in new[] { (97f, 55), (93f, 45), (91f, 45), (89f, 35), (85f, 30), (79f, 30), (77f, 25) })
		{
			// For example, 97 health is 1.5 damage per target, which falls in the +50 band, plus 5
			// for the headshot, giving 55.
			GameManager.Health = health;
			Engine.Frame();
			Assert.True(Shows("Health Added    : +" + added), "health " + health);
		}
		// Leaving from 99 health, Next must give a total of 100 and full health.
		GameManager.Health = 99f;
		Engine.Frame();
		Press("nextOff");
		Assert.Equal(100, GameManager.TotalScore);
		Assert.Equal(100f, GameManager.Health);
	}

	[Theory]
	[InlineData(249, 1, "Failed!! You need 250 Points to Buy.", 0)]
	[InlineData(250, 1, "Success!! Airsoft sniper Equiped.", 1)]
	[InlineData(499, 2, "Failed!! You need 500 Points to Use.", 0)]
	[InlineData(500, 2, "Success!! Dragnov niper Equiped.", 2)]
	[InlineData(0, 0, "Success!! M57A sniper Equiped.", 0)]
	public void StoreEquipsAGunFromItsScore(int score, int button, string message, int gun)
	{
		ToLevel("City", "One", "SCORE=" + score);
		Press("PauseOff");
		Press("storeButtonOff");
		// Button 0 is free, button 1 needs 250 and button 2 needs 500; GUN is saved only on
		// success and otherwise stays 0.
		Press("btnEquip", button);
		Assert.True(Shows(message));
		Assert.Equal(gun, PlayerPrefs.GetInt("GUN"));
	}

	[Fact]
	public void EscapeTakesTheFirstBranchThatFits()
	{
		ToMenu();
		Engine.Frame("Escape");
		Scenes.Tap("PlayButton");
		Scenes.Tap("City");
		FPSInputController.isnext = true;
		// The isnext branch fits first: it clears the flag and leaves StageSelection and the quit
		// panel open.
		Engine.Frame("Escape");
		Assert.False(FPSInputController.isnext);
		Assert.True(Find("StageSelection").activeSelf && Find("QuitePanel").activeSelf);
		Engine.Frame("Escape");
		Assert.True(Find("mainMenu").activeSelf && Find("QuitePanel").activeSelf);
		// Only once no other panel fits does Escape close the quit panel.
		Engine.Frame("Escape");
		Assert.False(Find("QuitePanel").activeSelf);
		Assert.True(Find("mainMenu").activeSelf);
	}

	[Theory]
	[InlineData("ShowUnityaddAndHeyzappAndAdmob", "Unity Ads video,Heyzap interstitial,AdMob interstitial,")]
	[InlineData("ShowUnityaddAndHeyzapp", "Unity Ads video,Heyzap interstitial,,")]
	[InlineData("showUnityHeyzapApplovinStartapp", "Unity Ads video,Heyzap interstitial,StartApp interstitial,StartApp interstitial")]
	[InlineData("heyzapAdmobUnityStartapp", "Unity Ads video,Heyzap interstitial,StartApp interstitial,StartApp interstitial")]
	[InlineData("ShowUnityaddAndAdmob", "Unity Ads video,AdMob interstitial,,")]
	public void FallbackOrdersReachTheirNetworksInTurn(string order, string networks)
	{
		ToMenu();
		Ads();
		// Four taps, each joining that tap's ad lines without the word shown, so a tap that shows
		// nothing leaves an empty entry.
		string[] shown = Enumerable.Range(0, 4).Select(_ =>
		{
			Scenes.Tap(order);
			return string.Join("", Ads()).Replace(" shown", "");
		}).ToArray();
		Assert.Equal(networks, string.Join(",", shown));
	}
}
