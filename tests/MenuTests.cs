/*
 * Runs the scenes before the hunt through Game.Run, which starts a scene with a command string and
 * optional PlayerPrefs seeds. Game.More continues the same run. The tests check what the main
 * menu, level select, loading sprite, gun shop, notification screen, game list and hunter status
 * screen log, load and store. The output is one log for the whole run, so several tests split it
 * on a scene name to see only what happened after that scene loaded. Click numbers pick a scene's
 * buttons; in the main menu 1 is Play, 2 More Games, 3 Change Gun and 4 the sound toggle.
 */
using UnityEngine;
using Xunit;

// The screens before the hunt, run through the example's scenes as a user would.
public class MenuTests
{
	/// <summary>
	/// PlayerPrefs.GetInt gives 0 for an unset key, which the locked-level check relies on.
	/// </summary>
	private static int Pref(string key) => PlayerPrefs.GetInt(key);

	[Fact]
	public void MainMenuShowsCashAndPlayOpensLevels()
	{
		// totalCash seeded at 750 is drawn as a label.
		string output = Game.Run("mainMenuScene", "frames 1;gui;click 1;frames 1", "totalCash=750");
		Assert.Contains("label: 750", output);
		Assert.Contains("Loaded scene Levels", output);
	}

	[Fact]
	public void MainMenuChangeGunOpensTheShopAndHidesTheBanner()
	{
		string output = Game.Run("mainMenuScene", "frames 1;click 3;frames 1");
		// The banner is hidden just before the shop loads, as the joined lines show.
		Assert.Contains("Ads: hide banner\nLoaded scene gunsInventoryScene", output);
	}

	[Fact]
	public void MainMenuMoreGamesOpensTheSceneOnDesktopAndTheStoreOnAndroid()
	{
		Assert.Contains("Loaded scene MoreGamesScene", Game.Run("mainMenuScene", "frames 1;click 2;frames 1"));
		string android = Game.Run("mainMenuScene", "platform Android;frames 1;click 2;frames 1");
		// On Android, More Games opens a store link and does not load MoreGamesScene.
		Assert.Contains("Application.OpenURL https://", android);
		Assert.DoesNotContain("Loaded scene MoreGamesScene", android);
	}

	[Fact]
	public void MainMenuSoundToggleWritesTheFlagAndTheVolume()
	{
		// From the default, the toggle sets flagForSound to 1 and mutes the listener. From 1, it
		// shows soundOff, resets the flag to 0 and restores volume 1.
		Game.Run("mainMenuScene", "frames 1;click 4;frames 1");
		Assert.Equal(1, Pref("flagForSound"));
		Assert.Equal(0f, AudioListener.volume);
		string output = Game.Run("mainMenuScene", "frames 1;gui;click 4;frames 1", "flagForSound=1");
		Assert.Contains("style soundOff", output);
		Assert.Equal(0, Pref("flagForSound"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void MainMenuEscapeQuits()
	{
		// Quit follows an Escape press and release, a few frames later.
		string output = Game.Run("mainMenuScene", "key Escape down;frames 1;key Escape up;frames 1;frames 5");
		Assert.Contains("Application.Quit", output);
	}

	[Fact]
	public void MainMenuKeepsOneSoundObjectWhenItIsLoadedAgain()
	{
		// Click 11 is Back in Levels and reloads the main menu. Only one soundobj survives, with
		// count 2 after the two clicks.
		Game.Run("mainMenuScene", "frames 1;click 1;frames 2;click 11;frames 2");
		GameObject[] sounds = GameObject.FindGameObjectsWithTag("soundobj");
		Assert.Single(sounds);
		Assert.Equal(2, sounds[0].GetComponent<mainMenuSounds>().count);
	}

	[Fact]
	public void ButtonSoundKeepsOtherSoundsAcrossScenesAndCounts()
	{
		string output = Game.Run("mainMenuScene", "frames 1;click 1;frames 2");
		Assert.Contains("Loaded scene Levels", output);
		// otherSounds survives the load into Levels, plays the click sound and counts 1.
		Assert.Equal(1, GameObject.Find("otherSounds").GetComponent<mainMenuSounds>().count);
		Assert.Contains("Sound: buttonClick on otherSounds", output);
	}

	[Fact]
	public void LevelOneSetsTheLevelAndLoadsTheLoadingScene()
	{
		string output = Game.Run("Levels", "frames 1;click 1;frames 1");
		Assert.Equal(1, Pref("levelNo"));
		Assert.Contains("Loaded scene LoadingScene", output);
	}

	[Fact]
	public void LockedLevelDoesNothingAndUnlockedOneLoads()
	{
		// Level 2 without flagForlevelNo2 loads nothing and leaves levelNo at 0. With the flag, it
		// sets levelNo to 2.
		string locked = Game.Run("Levels", "frames 1;click 2;frames 2");
		Assert.DoesNotContain("Loaded scene LoadingScene", locked);
		Assert.Equal(0, Pref("levelNo"));
		Game.Run("Levels", "frames 1;click 2;frames 1", "flagForlevelNo2=1");
		Assert.Equal(2, Pref("levelNo"));
	}

	[Theory]
	[InlineData(4, "setGun=2 gun2status=1", "LoadingScene", 0)]
	[InlineData(4, "setGun=1 gun2status=1", "NotificationScene", 1)]
	[InlineData(5, "setGun=1", "NotificationScene", 0)]
	[InlineData(6, "setGun=2 gun2status=1", "NotificationScene", 0)]
	[InlineData(7, "setGun=2 gun3status=1", "NotificationScene", 1)]
	[InlineData(8, "setGun=3 gun3status=1", "NotificationScene", 0)]
	[InlineData(10, "setGun=4 gun4status=1", "LoadingScene", 0)]
	public void LevelsFourToTenNeedTheGunTheyName(int level, string guns, string scene, int suggestion)
	{
		// The Notification scene resets suggestion when it is left, so it is read while it stands.
		string output = Game.Run("Levels", "frames 1;click " + level + ";frames 1;prefs", "flagForlevelNo" + level + "=1 " + guns);
		// levelNo is written only when LoadingScene loads, that is, when the set gun suits the
		// level.
		Assert.Contains("Loaded scene " + scene, output);
		Assert.Equal(scene == "LoadingScene" ? level : 0, Pref("levelNo"));
		// suggestion is 1 where the needed gun is owned but not set (level 4 with gun2 owned, gun1
		// set), and 0 where it is not owned.
		Assert.Equal(suggestion, Pref("suggestion"));
	}

	[Fact]
	public void LevelsBackReturnsToTheMainMenu()
	{
		// Splitting on Levels keeps only the click sound and load that follow Back.
		string output = Game.Run("Levels", "frames 1;click 11;frames 1").Split("Levels")[1];
		Assert.Contains("Sound: buttonClick", output);
		Assert.Contains("Loaded scene mainMenuScene", output);
	}

	[Fact]
	public void LoadingStepsTheSpriteSheetWithTimeAndLoadsTheHunt()
	{
		// 141 frames in the menu: the loading frame runs at 142/60 s, cell 23 % 16 = 7.
		Game.Run("mainMenuScene", "frames 141;load LoadingScene");
		Renderer sprite = GameObject.Find("loadingSprite").GetComponent<Renderer>();
		// This one frame sets the sprite's offset, and then the hunt scene replaces the loading
		// scene.
		Host.Frame();
		// Cells are 0.25 wide, four across, so cell 7 is column 7 % 4 = 3 (x 0.75) and row 7 / 4 =
		// 1 from the top (y 1 - 0.25 × 2 = 0.5).
		Assert.Equal(0.75f, sprite.material.mainTextureOffset.x, 3);
		Assert.Equal(0.5f, sprite.material.mainTextureOffset.y, 3);
		Assert.Equal(0.25f, sprite.material.mainTextureScale.x, 3);
		Assert.Null(GameObject.Find("loadingSprite"));
	}

	[Fact]
	public void ShopNextAndPreviousMoveTheGunsTowardTheirTargets()
	{
		// In 31 frames, Next slides gun2 to x 0 and gun1 to x -10, so guns stand 10 units apart.
		Game.Run("gunsInventoryScene", "frames 1;click 1;frames 31");
		Assert.Equal(0f, GameObject.Find("shopGun2").transform.position.x, 3);
		Assert.Equal(-10f, GameObject.Find("shopGun1").transform.position.x, 3);
		// Previous, two frames after Next, turns the guns back, and gun1 is again within a unit of
		// 0.
		Game.Run("gunsInventoryScene", "frames 1;click 1;frames 1;frames 1;click 2;frames 3");
		Assert.True(GameObject.Find("shopGun1").transform.position.x > -1f);
	}

	[Fact]
	public void ShopBuyingAGunAsksToConfirm()
	{
		// Next to gun2, click 4 to buy, then Yes: 2000 becomes 500, so gun2 costs 1500 and is
		// owned and set.
		string yes = Game.Run("mainMenuScene", "frames 1;click 3;frames 2;click 1;frames 2;click 4;frames 2;gui;click 1;frames 2", "totalCash=2000");
		Assert.Contains("style yes", yes);
		Assert.Equal(500, Pref("totalCash"));
		Assert.Equal(1, Pref("gun2status"));
		Assert.Equal(2, Pref("setGun"));

		// Click 2 declines, leaving cash and ownership as they were.
		Game.Run("mainMenuScene", "frames 1;click 3;frames 2;click 1;frames 2;click 4;frames 2;click 2;frames 2", "totalCash=2000");
		Assert.Equal(2000, Pref("totalCash"));
		Assert.Equal(0, Pref("gun2status"));

		// Two Nexts reach gun3, which 2000 cannot buy, so a message shows instead of the confirm
		// box.
		string poor = Game.Run("mainMenuScene", "frames 1;click 3;frames 2;click 1;frames 2;click 1;frames 2;click 4;frames 2;gui", "totalCash=2000");
		Assert.Contains("You have not enough money to buy a gun", poor);
		Assert.DoesNotContain("style yes", poor);
		Assert.Equal(0, Pref("gun3status"));
	}

	[Fact]
	public void ShopStartHuntWithAnOwnedGunSetsItAndOpensLevels()
	{
		// With gun3 owned, click 4 sets it and opens Levels instead of buying.
		string output = Game.Run("gunsInventoryScene", "frames 1;click 1;frames 2;click 1;frames 2;click 4;frames 1", "gun3status=1");
		Assert.Equal(3, Pref("setGun"));
		Assert.Contains("Loaded scene Levels", output);
	}

	[Fact]
	public void ShopBackReturnsToTheMainMenuAndShowsTheBanner()
	{
		string output = Game.Run("gunsInventoryScene", "frames 1;click 2;frames 1");
		Assert.Contains("Ads: show banner", output);
		// Back shows the banner again and loads the main menu after the shop.
		Assert.Contains("Loaded scene mainMenuScene", output.Split("gunsInventoryScene")[1]);
	}

	[Fact]
	public void NotificationWithoutSuggestionOffersTheShopAndTheLevels()
	{
		// Without suggestion, click 1 goes to the shop and click 2 to Levels.
		Assert.Contains("Loaded scene gunsInventoryScene", Game.Run("NotificationScene", "frames 1;click 1;frames 1"));
		string output = Game.Run("NotificationScene", "frames 1;click 2;frames 1");
		Assert.Contains("Loaded scene Levels", output);
	}

	[Fact]
	public void NotificationWithSuggestionOffersTheShopAndResetsItWhenLeft()
	{
		// With suggestion 1, the first button is drawn as changeGun, and leaving resets suggestion
		// to 0.
		string output = Game.Run("NotificationScene", "frames 1;gui;click 1;frames 1", "suggestion=1");
		Assert.Contains("style changeGun", output);
		Assert.Contains("Loaded scene gunsInventoryScene", output);
		Assert.Equal(0, Pref("suggestion"));
	}

	[Fact]
	public void MoreGamesListsTheRowsAndDownloadOpensTheRowsLink()
	{
		// Each row draws a label and an icon. Click 3 opens a row's link.
		string output = Game.Run("MoreGamesScene", "frames 1;gui;click 3;frames 1");
		Assert.Contains("label: Forest Run", output);
		Assert.Contains("texture: icon2", output);
		Assert.Contains("Application.OpenURL https://example.com/games/duck-season", output);
	}

	[Fact]
	public void MoreGamesDragScrollsAndAReleasedDragCoastsAndSlows()
	{
		// A drag down at the top leaves the rows where they were.
		Game.Run("MoreGamesScene", "frames 1;touch Began 500 500;frames 1;touch Moved 500 480 0 -20;frames 1;touch Ended 500 460 0 -20;frames 40");
		MoreGames_Script list = GameObject.Find("moreGames").GetComponent<MoreGames_Script>();
		// Dragging down at the top clamps the scroll position at 0.
		Assert.Equal(0f, list.scrollPosition.y);
		// A 5-pixel upward drag moves the list by 5, and the release keeps it moving.
		Game.More("touch Began 500 500;frames 1;touch Moved 500 505 0 5;frames 1;touch Ended 500 510 0 5;frames 1");
		float released = list.scrollPosition.y;
		Assert.Equal(5f, released, 3);
		Host.Frame();
		float first = list.scrollPosition.y - released;
		for (int i = 0; i < 20; i++)
			Host.Frame();
		float before = list.scrollPosition.y;
		Host.Frame();
		// The step 21 frames after release is still positive but smaller than the first, so
		// coasting slows.
		Assert.InRange(list.scrollPosition.y - before, 0.01f, first - 0.01f);
		for (int i = 0; i < 60; i++)
			Host.Frame();
		before = list.scrollPosition.y;
		Host.Frame();
		// About 80 frames after release the list stands still.
		Assert.Equal(before, list.scrollPosition.y);
	}

	[Fact]
	public void MoreGamesTapLogsTheRow()
	{
		// The list is drawn from 110 down (window margin 20, list top 10 + 80), in rows of 107:
		// y 605 up is 163 down, the middle of row 0; y 708 up is on the title above the list.
		string output = Game.Run("MoreGamesScene", "frames 1;touch Began 300 605;frames 1;touch Ended 300 605;frames 1");
		Assert.Contains("Player selected row 0", output);
		Assert.DoesNotContain("Player selected", Game.More("touch Began 300 708;frames 1;touch Ended 300 708;frames 1"));
	}

	[Fact]
	public void MoreGamesBackButtonAndAndroidBackKeyReturnToTheMenu()
	{
		// More Games, then its Back button (click 1), returns to the menu.
		Assert.Contains("Loaded scene mainMenuScene", Game.Run("mainMenuScene", "frames 1;click 2;frames 2;click 1;frames 1").Split("MoreGamesScene")[1]);
		string key = Game.Run("MoreGamesScene", "platform Android;frames 1;key Escape down;frames 1;key Escape up;frames 1");
		Assert.Contains("Loaded scene mainMenuScene", key.Split("MoreGamesScene")[1]);
		// On desktop, Escape does nothing in this scene.
		string desktop = Game.Run("MoreGamesScene", "frames 1;key Escape down;frames 1;key Escape up;frames 1");
		Assert.DoesNotContain("mainMenuScene", desktop.Split("MoreGamesScene")[1]);
	}

	[Theory]
	[InlineData(1, "gunsInventoryScene")]
	[InlineData(2, "Levels")]
	[InlineData(3, "mainMenuScene")]
	public void HunterStatusButtonsOpenTheirScenes(int button, string scene)
	{
		// Hunter status buttons lead to the shop (1), Levels (2) and the main menu (3).
		string output = Game.Run("hunterStatusScene", "frames 1;click " + button + ";frames 1");
		Assert.Contains("Loaded scene " + scene, output.Split("hunterStatusScene")[1]);
	}
}
