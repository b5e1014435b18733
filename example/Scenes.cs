/*
 * The scenes the game loads, built as the host's part: the objects, names, tags and field values
 * that the scripts look up, with blank placeholders for textures, sounds and fonts, and skins that
 * hold the styles the scripts ask for.
 */
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene("mainMenuScene", MainMenu);
		Host.RegisterScene("Levels", Levels);
		Host.RegisterScene("LoadingScene", Loading);
		Host.RegisterScene("gunsInventoryScene", GunsInventory);
		Host.RegisterScene("NotificationScene", Notification);
		Host.RegisterScene("MoreGamesScene", MoreGames);
		Host.RegisterScene("hunterStatusScene", HunterStatus);
		Host.RegisterScene("gamePlayScene", GamePlay);
	}

	private static Texture2D Tex(string name) => new Texture2D { name = name };
	private static AudioClip Clip(string name) => new AudioClip { name = name };
	private static GUIStyle Style(string name) => new GUIStyle(name);

	private static GUISkin Skin(string name, string button, params string[] custom)
		=> new GUISkin { name = name, button = Style(button), customStyles = custom.Select(Style).ToArray() };

	private static GameObject Obj(string name, Transform parent = null, Vector3 position = default(Vector3), string tag = "Untagged")
	{
		GameObject go = new GameObject(name) { tag = tag };
		go.transform.parent = parent;
		go.transform.localPosition = position;
		return go;
	}

	/// <summary>A screen image at a rect of screen pixels, y up.</summary>
	private static GUITexture Image(string name, Transform parent, float x, float y, float w, float h)
	{
		GUITexture t = Obj(name, parent).AddComponent<GUITexture>();
		t.pixelInset = new Rect(x, y, w, h);
		t.texture = Tex(name);
		return t;
	}

	private static void MainMenu()
	{
		GameObject sounds = Obj("otherSounds", tag: "soundobj");
		mainMenuSounds s = sounds.AddComponent<mainMenuSounds>();
		s.audiosource = sounds.AddComponent<AudioSource>();
		s.buttonSound = Clip("buttonClick");
		Obj("AdmobBannerPersistent").AddComponent<AdsManager>();
		mainMenu_Script m = Obj("mainMenu").AddComponent<mainMenu_Script>();
		m.playGameSkin = Skin("playGameSkin", "play");
		m.moreGameSkin = Skin("moreGameSkin", "moreGames");
		m.creditsSkin = Skin("creditsSkin", "credits", "back");
		m.soundEnableSkin = Skin("soundEnableSkin", "soundOn");
		m.background = Tex("mainMenuBackground");
		m.credittexture = Tex("credits");
		m.labelFont = Style("cash");
		m.muteSound = Style("soundOff");
		m.changeGunButton = Style("changeGun");
	}

	private static void Levels()
	{
		GameObject go = Obj("levels");
		levelsScript l = go.AddComponent<levelsScript>();
		l.skin = Skin("levelsSkin", "button", "levelUnlocked", "levellocked", "next", "previous", "back");
		l.levelBackground = Tex("levelBackground");
		l.asource = go.AddComponent<AudioSource>();
		l.clip = Clip("levelClick");
		l.labelFont = Style("levelLabel");
	}

	private static void Loading()
	{
		GameObject sprite = Obj("loadingSprite");
		sprite.AddComponent<Renderer>().material.name = "loadingSheet";
		sprite.AddComponent<AnimateLoadingSprite>().labelFont = Style("loadingLabel");
		Obj("loading").AddComponent<LoadingScript>();
	}

	private static void GunsInventory()
	{
		GameObject go = Obj("gunsMovement");
		gunsMovement g = go.AddComponent<gunsMovement>();
		// Target i stands at x = (3 - i) * 10: the gun at target 3 is the one in the middle.
		g.target = Enumerable.Range(0, 7).Select(i => Obj("target" + i, null, new Vector3((3 - i) * 10, 0, 0)).transform).ToArray();
		g.gun = Enumerable.Range(0, 4).Select(i => Obj("shopGun" + (i + 1), null, g.target[3 - i].position).transform).ToArray();
		g.nextButton = Style("next");
		g.backButton = Style("previous");
		g.backToSceneButton = Style("back");
		g.startHunt = Style("startHunt");
		g.buyGun = Style("buyGun");
		g.yesButton = Style("yes");
		g.noButton = Style("no");
		g.confirmationWindow = Tex("confirmationWindow");
		g.labelFont = Style("cash");
		g.gunsGalleryBackground = new[] { Image("galleryLocked", null, 0, 0, 1024, 768), Image("galleryOwned", null, 0, 0, 1024, 768) };
	}

	private static void Notification()
	{
		notificationScript n = Obj("notificationController").AddComponent<notificationScript>();
		n.skin = Skin("notificationSkin", "button");
		n.notification = Obj("notification");
		n.notification.SetActive(false);
		n.sugestion = Obj("suggestion");
		n.sugestion.SetActive(false);
		n.buyGun = Style("buyGun");
		n.selectLevel = Style("selectLevel");
		n.changeGun = Style("changeGun");
	}

	/// <summary>The games listed on the more games screen: heading, detail and link.</summary>
	private static readonly string[,] Games =
	{
		{ "Forest Run", "Run through the forest and dodge the logs", "https://example.com/games/forest-run" },
		{ "Duck Season", "Shoot the ducks before they fly away", "https://example.com/games/duck-season" },
		{ "Bear Hunt", "Track the bear through the snow", "https://example.com/games/bear-hunt" },
		{ "Fishing Lake", "Catch the biggest fish of the lake", "https://example.com/games/fishing-lake" },
		{ "Jungle Sniper", "Hunt in the jungle with a sniper rifle", "https://example.com/games/jungle-sniper" },
		{ "Desert Rally", "Race a jeep across the dunes", "https://example.com/games/desert-rally" },
		{ "Wolf Pack", "Defend the farm from the wolves", "https://example.com/games/wolf-pack" },
		{ "Safari Shot", "Take photos of the wild animals", "https://example.com/games/safari-shot" },
	};

	private static void MoreGames()
	{
		MoreGames_Script m = Obj("moreGames").AddComponent<MoreGames_Script>();
		m.mainMenuSceneName = "mainMenuScene";
		m.backButtonStyle = Style("back");
		m.title = Tex("moreGamesTitle");
		m.windowMargin = new Vector2(20, 20);
		m.listMargin = new Vector2(10, 10);
		m.fontHeading = new Font { name = "heading" };
		m.fontdetail = new Font { name = "detail" };
		int n = Games.GetLength(0);
		m.IconGame = Enumerable.Range(0, n).Select(i => Tex("icon" + (i + 1))).ToArray();
		m.textHeading = Enumerable.Range(0, n).Select(i => Games[i, 0]).ToArray();
		m.textDetail = Enumerable.Range(0, n).Select(i => Games[i, 1]).ToArray();
		m.textlink = Enumerable.Range(0, n).Select(i => Games[i, 2]).ToArray();
	}

	private static void HunterStatus()
	{
		hunterStatus_Script h = Obj("hunterStatus").AddComponent<hunterStatus_Script>();
		h.hunterStatusbackground = Tex("hunterStatusBackground");
		h.changeGunSkin = Skin("changeGunSkin", "changeGun");
		h.goToLevelSkin = Skin("goToLevelSkin", "goToLevel", "back");
	}

	private static void GamePlay()
	{
	}
}
