/*
 * Drives gamePlayScene through Game's helpers and checks the hunt's rules from outside: deer
 * movement, the shoot and fire buttons, pay per hit zone, completion and failure, reload, the
 * timer, and the result and pause screens. Most tests start a level with Game.Hunt, which can seed
 * PlayerPrefs as space-separated key=value pairs. They then advance it with Game.More command
 * strings of touches, clicks, frames and gui dumps. Each reads the returned log together with
 * static script fields, PlayerPrefs and which objects are active. Frame counts are time at 60
 * frames a second: the timer falls from 00:49 to 00:19 in 1800 frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The hunt in gamePlayScene, played through the example with touches and clicks.
public class HuntTests
{
	/// <summary>
	/// Level flow and pay are checked through these stored ints rather than through the UI.
	/// </summary>
	private static int Pref(string key) => PlayerPrefs.GetInt(key);
	/// <summary>
	/// GameObject.Find returns only active objects, so null here means the object is hidden or
	/// absent.
	/// </summary>
	private static bool Active(string name) => GameObject.Find(name) != null;

	/// <summary>Both deer of level 1 down by body shots, 0.7 s apart for the shoot button's cooldown.</summary>
	private static string CompleteLevelOne(string prefs = "totalCash=100")
	{
		// Seeding totalCash at 100 lets callers read the reward as the rise from 100, e.g. 400
		// after level one.
		Game.Hunt(1, prefs);
		// The 45 frames between kills are longer than the cooldown, which still blocks a touch 21
		// frames after a shot.
		string output = Game.Shoot(Game.Body("brown1")) + Game.More("frames 45");
		// The last 70 frames let the hunt reach its result screen before callers dump the gui.
		return output + Game.Shoot(Game.Body("brown2")) + Game.More("frames 70");
	}

	[Fact]
	public void HuntStartShowsTheObjectiveTheGunAndTheLevelsDeer()
	{
		// On level 2 with gun 3 set, the first frame shows the objective, with only gun3 and the
		// level's three brown deer active.
		string objective = Game.Run("gamePlayScene", "frames 1;gui", "levelNo=2 setGun=3");
		Assert.Contains("label: Kill Three Deers With Head/Body Shot", objective);
		Assert.True(Active("gun3") && !Active("gun1") && !Active("gun2") && !Active("gun4"));
		Assert.True(Active("brown1") && Active("brown2") && Active("brown3") && !Active("brown4") && !Active("white1"));
		Assert.False(Active("backgroundSound"));

		// Click 1 dismisses the objective. Only then does the kill counter show 0/3 and the
		// background sound start.
		string hunt = Game.More("click 1;frames 2;gui");
		Assert.Contains("label: 0/3", hunt);
		// There is one bullet texture per round. magzinCounter falls from 5 to 4 on the first shot
		// and returns to 5 on reload.
		Assert.Equal(5, hunt.Split('\n').Count(l => l == "texture: bullet"));
		Assert.True(Active("backgroundSound"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	[InlineData(6)]
	[InlineData(7)]
	[InlineData(8)]
	[InlineData(9)]
	[InlineData(10)]
	[InlineData(11)]
	[InlineData(12)]
	[InlineData(13)]
	[InlineData(14)]
	[InlineData(15)]
	public void EachLevelsDeerWalkAtSpeedTwo(int level)
	{
		Game.Hunt(level);
		// Deer are found by their iamdie component, so the check covers whatever deer a level
		// activates.
		GameObject[] deer = Host.Objects.Where(g => g.activeInHierarchy && g.GetComponent<iamdie>()).ToArray();
		Assert.InRange(deer.Length, 2, 4);
		float[] walked = new float[deer.Length];
		// Summing each frame's step measures path length, so turns at waypoints do not shorten it.
		for (int frame = 0; frame < 60; frame++)
		{
			Vector3[] before = deer.Select(d => d.transform.position).ToArray();
			Game.More("frames 1");
			for (int i = 0; i < deer.Length; i++)
				walked[i] += Vector3.Distance(before[i], deer[i].transform.position);
		}
		// Two units in 60 frames is a walking speed of 2 a second.
		Assert.All(walked, w => Assert.Equal(2f, w, 2));
	}

	[Theory]
	[InlineData(1, "brown1", 1)]
	[InlineData(3, "black1", 3)]
	public void DeerTurnToTheNextWaypointOfTheirLoop(int level, string name, int point)
	{
		Game.Hunt(level);
		Transform deer = GameObject.Find(name).transform;
		// Waypoints are named level<N>Point<M>, and the row's point is the one the deer heads for
		// first.
		Vector3 first = GameObject.Find("level" + level + "Point" + point).transform.position;
		Game.More("frames 60");
		// A dot product above 0.99 means the deer faces within about 8 degrees of the point.
		Assert.True(Vector3.Dot(deer.forward, (first - deer.position).normalized) > 0.99f);
		// Twenty seconds later the deer faces the next point of its loop.
		Game.More("frames 1200");
		Vector3 second = GameObject.Find("level" + level + "Point" + (point + 1)).transform.position;
		Assert.True(Vector3.Dot(deer.forward, (second - deer.position).normalized) > 0.99f);
	}

	[Fact]
	public void ShootButtonFiresABulletWithItsCooldownAndTheGunsSound()
	{
		Game.Hunt(1, "setGun=2");
		Game.TurnAway();
		// The touch at 940,120 is the shoot button. It spawns a shot clone with bullet_Script,
		// plays the set gun's sound on the camera and spends a round.
		string first = Game.More("touch Began 940 120;frames 1;show shot(Clone)");
		Assert.Contains("Sound: gun2Shot on Main Camera", first);
		Assert.Contains("bullet_Script", first);
		Assert.Equal(4, bullet_Script.magzinCounter);
		// A touch 21 frames after the shot is ignored: there is no sound and no round is spent.
		string early = Game.More("frames 20;touch Began 940 120;frames 1");
		Assert.DoesNotContain("gun2Shot", early);
		Assert.Equal(4, bullet_Script.magzinCounter);
		// Fifty-two frames after the first shot the cooldown is over, and this touch fires,
		// leaving 3 rounds.
		Game.More("frames 30;touch Began 940 120;frames 1");
		Assert.Equal(3, bullet_Script.magzinCounter);
	}

	[Fact]
	public void FireButtonFiresAndAnEmptyGunPlaysTheEmptySound()
	{
		Game.Hunt(1);
		Game.TurnAway();
		// The touch at 930,270 is the fire button. Four presses 45 frames apart take the magazine
		// from 5 to 1.
		string fired = Game.More("touch Began 930 270;frames 45;touch Began 930 270;frames 45;touch Began 930 270;frames 45;touch Began 930 270;frames 45");
		Assert.Equal(4, fired.Split('\n').Count(l => l.StartsWith("Sound: gun1Shot")));
		Assert.Equal(1, bullet_Script.magzinCounter);
		// In one frame the shoot button takes the last round, then the fire button finds none.
		string empty = Game.More("touch Began 930 270;touch Began 940 120;frames 1");
		Assert.Contains("Sound: gun1Shot", empty);
		// Looking only after the last gun1Shot shows the empty sound comes from the press that
		// found no round.
		Assert.Contains("Sound: emptyGun", empty.Substring(empty.LastIndexOf("gun1Shot")));
	}

	[Fact]
	public void BodyShotPaysFiftyAndKillsOnce()
	{
		Game.Hunt(1);
		Game.Shoot(Game.Body("brown1"));
		// A body shot pays 50, counts one kill and starts the die animation.
		Assert.Equal(50, deersMovementScript.cashForBodyShot);
		Assert.Equal(1, shooting_Script.killedDeerCount);
		Assert.Equal("die", GameObject.Find("brown1").animation.playing);
		Game.More("frames 45");
		// Shooting the dead deer again pays nothing and adds no kill.
		Game.Shoot(Game.Body("brown1"));
		Assert.Equal(50, deersMovementScript.cashForBodyShot);
		Assert.Equal(1, shooting_Script.killedDeerCount);
	}

	[Fact]
	public void HeadShotPaysAHundredAndKills()
	{
		Game.Hunt(1);
		Game.Shoot(Game.Head("brown2"));
		Assert.Equal(100, deersMovementScript.cashForHeadShot);
		// A head shot pays 100 and adds nothing to the body-shot total.
		Assert.Equal(0, deersMovementScript.cashForBodyShot);
		Assert.True(GameObject.Find("brown2").GetComponent<iamdie>().iamdead);
	}

	[Fact]
	public void LegShotMakesEveryDeerRunAndFailsTheHuntTwoSecondsLaterWithPay()
	{
		Game.Hunt(1, "totalCash=100");
		Game.Shoot(Game.Legs("brown1"));
		Assert.Equal(10, deersMovementScript.cashForLegShot);
		Assert.Equal("run", GameObject.Find("brown1").animation.playing);
		Vector3 before = GameObject.Find("brown2").transform.position;
		Game.More("frames 60");
		// brown2 was not hit, yet it covers over 10 units in a second, so the leg shot makes every
		// deer run. huntStatus stays true meanwhile.
		Assert.True(Vector3.Distance(before, GameObject.Find("brown2").transform.position) > 10);
		Assert.True(shooting_Script.huntStatus);
		// A second leg hit before the hunt fails adds its 10, but the failed hunt pays once.
		// Running at 20, brown1 covers 2/3 of a unit in the two frames before the bullet's ray.
		Game.Shoot(Game.Legs("brown1") + GameObject.Find("brown1").transform.forward * 0.67f);
		// The 130 frames let the two-second failure delay pass.
		string result = Game.More("frames 130;gui");
		Assert.Equal(20, deersMovementScript.cashForLegShot);
		Assert.Contains("label: Hunt Failed", result);
		// The failed hunt still pays, lifting totalCash by 220 from 100 to 320, while level 2
		// stays locked.
		Assert.Equal(320, Pref("totalCash"));
		Assert.Equal(0, Pref("flagForlevelNo2"));
		// With no deer killed, Replay still hunts level 1 again.
		Assert.Contains("Loaded scene gamePlayScene", Game.More("click 1;frames 1"));
		Assert.Equal(1, Pref("levelNo"));
	}

	[Theory]
	[InlineData(6, "brown1", true)]
	[InlineData(6, "black2", false)]
	[InlineData(7, "white1", true)]
	[InlineData(8, "blak1", true)]
	[InlineData(9, "white1", false)]
	[InlineData(10, "brown1", true)]
	public void HeadShotsSetTheSpecificHitOfLevelsSixToTen(int level, string deer, bool specific)
	{
		Game.Hunt(level);
		Game.Shoot(Game.Head(deer));
		// A head shot sets the flag only on certain deer of a level: brown1 on level 6 sets it,
		// black2 does not.
		Assert.Equal(specific, deersMovementScript.flagForSpecificHit);
	}

	[Fact]
	public void LevelTenBodyShotOnAMarkedDeerClearsTheSpecificHit()
	{
		Game.Hunt(10);
		Game.Shoot(Game.Head("brown1"));
		Game.More("frames 45");
		// The head shot on brown1 set the flag, and this body shot on white1 clears it again.
		Game.Shoot(Game.Body("white1"));
		Assert.False(deersMovementScript.flagForSpecificHit);
	}

	[Fact]
	public void CompletingAHuntUnlocksTheNextLevelPaysAndStopsTime()
	{
		string output = CompleteLevelOne() + Game.More("gui");
		Assert.Contains("label: Hunt Complete", output);
		Assert.Equal(2, Pref("levelNo"));
		Assert.Equal(1, Pref("flagForlevelNo2"));
		// totalCash rises by 300, the total shown on the result screen. timeScale 0 freezes the
		// scene behind that screen.
		Assert.Equal(400, Pref("totalCash"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void CompletingLevelTenUnlocksLevelEleven()
	{
		Game.Hunt(10);
		// Head shots on all three deer meet level 10's rule, so it completes and unlocks level 11.
		foreach (string deer in new[] { "brown1", "blak1", "white1" })
		{
			Game.Shoot(Game.Head(deer));
			Game.More("frames 45");
		}
		Assert.Contains("label: Hunt Complete", Game.More("frames 30;gui"));
		Assert.Equal(11, Pref("levelNo"));
	}

	[Fact]
	public void TheFirstDeadDeerIsHiddenFiveSecondsLater()
	{
		Game.Hunt(1);
		Game.Shoot(Game.Body("brown1"));
		// At 290 frames after the kill, just under five seconds, the deer is still shown. By 305
		// frames it is gone.
		Game.More("frames 290");
		Assert.True(Active("brown1"));
		Game.More("frames 15");
		Assert.False(Active("brown1"));
	}

	[Fact]
	public void LevelsSixToTenFailWithoutTheSpecificHit()
	{
		Game.Hunt(6, "totalCash=100");
		// Body shots give no specific hit, so all three kills still fail: levelNo stays 6, level 7
		// stays locked and no cash is paid.
		foreach (string deer in new[] { "black2", "blak1", "brown1" })
		{
			Game.Shoot(Game.Body(deer));
			Game.More("frames 45");
		}
		Assert.Contains("label: Hunt Failed", Game.More("frames 30;gui"));
		Assert.Equal(6, Pref("levelNo"));
		Assert.Equal(0, Pref("flagForlevelNo7"));
		Assert.Equal(100, Pref("totalCash"));
	}

	[Fact]
	public void LevelOneIsNotCompletedOnceItsTimeIsUp()
	{
		Game.Hunt(1);
		// Past the 60 s the shoot button is off; the fire button still fires.
		Game.More("frames 3660");
		Game.More(Game.Aim(Game.Body("brown1")) + ";touch Began 930 270;frames 2;frames 45");
		Game.More(Game.Aim(Game.Body("brown2")) + ";touch Began 930 270;frames 2;frames 70");
		// Both kills count, yet the result is failure and level 2 stays locked.
		Assert.Equal(2, shooting_Script.killedDeerCount);
		Assert.Equal("Hunt Failed", deersMovementScript.stringForHuntComplete);
		Assert.Equal(0, Pref("flagForlevelNo2"));
	}

	[Fact]
	public void ReloadAtZeroRoundsHidesTheControlsForTwoSeconds()
	{
		Game.Hunt(1);
		Game.TurnAway();
		// Five fire presses 46 frames apart empty the magazine, and the next frame starts the
		// reload.
		for (int i = 0; i < 5; i++)
			Game.More("frames 45;touch Began 930 270;frames 1");
		string reload = Game.More("frames 1");
		Assert.Contains("Sound: reload", reload);
		Assert.Equal(5, bullet_Script.magzinCounter);
		// During reload the controls and the gun are hidden, the reload background is shown and
		// timer_Script is disabled.
		Assert.False(Active("shootButton") || Active("joystick") || Active("pauseButton") || Active("gun1"));
		Assert.True(Active("reloadBackground1"));
		Assert.False(GameObject.Find("Main Camera").GetComponent<timer_Script>().enabled);
		// After 125 frames, just over two seconds, the controls and timer are back.
		Game.More("frames 125");
		Assert.True(Active("shootButton") && Active("joystick") && Active("pauseButton") && !Active("reloadBackground1"));
		Assert.True(GameObject.Find("Main Camera").GetComponent<timer_Script>().enabled);
	}

	[Theory]
	[InlineData(1, "gun1")]
	[InlineData(4, "gun4")]
	public void ReloadBringsBackTheSameGun(int setGun, string gun)
	{
		Game.Hunt(1, "setGun=" + setGun);
		Game.TurnAway();
		for (int i = 0; i < 5; i++)
			Game.More("frames 45;touch Began 930 270;frames 1");
		Assert.Contains("Sound: reload", Game.More("frames 130"));
		// After reload, only the gun that was set carries the gun tag.
		Assert.Equal(new[] { gun }, GameObject.FindGameObjectsWithTag("gun").Select(g => g.name));
	}

	[Fact]
	public void TimerCountsDownTheLevelsSecondsAndFailsTheHuntAtZero()
	{
		string start = Game.Hunt(4) + Game.More("gui");
		// At 60 frames a second, 1800 frames take 30 s off the clock and 1200 more run it past
		// zero into failure.
		Assert.Contains("label: 00:49", start);
		Assert.Contains("label: 00:19", Game.More("frames 1800;gui"));
		Assert.Contains("label: Hunt Failed", Game.More("frames 1200;gui"));
		Assert.False(shooting_Script.huntStatus);
	}

	[Fact]
	public void ResultScreenShowsTheRewardsAndItsButtonsLeadOn()
	{
		string result = CompleteLevelOne() + Game.More("gui");
		// The labels add up as 200 + 0 + 100 + 0 = 300; the 100 matches two body shots at 50.
		Assert.Contains("label: 200\nlabel: 0\nlabel: 100\nlabel: 0\nlabel: 300", result);
		Assert.Contains("style next", result);
		// Click 3 is Next. It loads the hunt with levelNo 2 and restores timeScale to 1.
		Assert.Contains("Loaded scene gamePlayScene", Game.More("click 3;frames 1"));
		Assert.Equal(2, Pref("levelNo"));
		Assert.Equal(1f, Time.timeScale);

		CompleteLevelOne();
		// Click 1 is Replay and puts levelNo back from 2 to 1. Click 2 goes to the main menu.
		Assert.Contains("Loaded scene gamePlayScene", Game.More("click 1;frames 1"));
		Assert.Equal(1, Pref("levelNo"));
		CompleteLevelOne();
		Assert.Contains("Loaded scene mainMenuScene", Game.More("click 2;frames 1"));
	}

	[Theory]
	[InlineData(4, "", "NotificationScene")]
	[InlineData(5, "gun2status=1", "gamePlayScene")]
	[InlineData(6, "gun2status=1", "NotificationScene")]
	[InlineData(7, "gun3status=1", "gamePlayScene")]
	[InlineData(8, "gun3status=1", "NotificationScene")]
	[InlineData(10, "gun4status=1", "gamePlayScene")]
	public void NextNeedsTheGunOfTheNextLevel(int next, string gun, string scene)
	{
		CompleteLevelOne(gun);
		// Overriding levelNo picks which level's gun Next checks. Level 4 fails with no gun owned,
		// 6 with only gun2 and 8 with only gun3. Level 5 passes with gun2, 7 with gun3 and 10 with
		// gun4.
		PlayerPrefs.SetInt("levelNo", next);
		Assert.Contains("Loaded scene " + scene, Game.More("click 3;frames 1"));
	}

	[Fact]
	public void PauseStopsTheHuntAndResumeGoesOn()
	{
		Game.Hunt(1);
		// Click 2 is the pause button. Two frames on, time is stopped, the banner is shown, and
		// shooting, the controls and the background sound are off.
		string paused = Game.More("click 2;frames 1;frames 1;gui");
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("Ads: show banner", paused);
		Assert.Contains("style resume", paused);
		Assert.False(GameObject.Find("Main Camera").GetComponent<shooting_Script>().enabled);
		Assert.False(Active("shootButton") || Active("joystick") || Active("backgroundSound"));
		// HzShow is stored as the string "true", so it is read through PlayerPrefs.All rather than
		// Pref.
		Assert.Equal("true", PlayerPrefs.All.First(p => p.Key == "HzShow").Value);
		Assert.DoesNotContain("gun1Shot", Game.More("touch Began 930 270;frames 3"));

		// Click 1 is Resume and undoes every change the pause made.
		Game.More("click 1;frames 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(GameObject.Find("Main Camera").GetComponent<shooting_Script>().enabled);
		Assert.True(Active("shootButton") && Active("joystick") && Active("backgroundSound"));
	}

	[Theory]
	[InlineData(2, "LoadingScene")]
	[InlineData(3, "mainMenuScene")]
	public void PausedReplayAndMenuLoadTheirScenes(int button, string scene)
	{
		Game.Hunt(1);
		// In the pause menu, click 2 is Replay (LoadingScene) and click 3 goes to the main menu.
		// Both restore timeScale 1.
		Assert.Contains("Loaded scene " + scene, Game.More("click 2;frames 2;click " + button + ";frames 1"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ChangeRestartValueReplaysFromOutsideWhilePaused()
	{
		Game.Hunt(1);
		// The message alone loads nothing, but the next click on the pause button loads
		// LoadingScene straight away.
		GameObject.Find("pauseController").SendMessage("changeRestartValue");
		Assert.DoesNotContain("Loaded scene", Game.More("frames 2"));
		Assert.Contains("Loaded scene LoadingScene", Game.More("click 2;frames 2"));
	}
}
