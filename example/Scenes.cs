/*
 * The scenes the game loads, built as the host's part: the objects, names, tags and field values
 * that the scripts look up, with blank placeholders for textures, sounds and fonts, and skins that
 * hold the styles the scripts ask for.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds one builder per scene; each builder makes that scene's objects and fills in the public
/// fields its scripts read.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// These names are the ones that commands and scripts load by; MoreGames also names
		// mainMenuScene as the scene to go back to.
		Host.RegisterScene("mainMenuScene", MainMenu);
		Host.RegisterScene("Levels", Levels);
		Host.RegisterScene("LoadingScene", Loading);
		Host.RegisterScene("gunsInventoryScene", GunsInventory);
		Host.RegisterScene("NotificationScene", Notification);
		Host.RegisterScene("MoreGamesScene", MoreGames);
		Host.RegisterScene("hunterStatusScene", HunterStatus);
		Host.RegisterScene("gamePlayScene", GamePlay);
	}

	/// <summary>
	/// These placeholders hold only a name: a texture name appears in "gui" texture lines, a clip
	/// name in the "Sound:" line that PlayOneShot prints, and a style name in button lines.
	/// </summary>
	private static Texture2D Tex(string name) => new Texture2D { name = name };
	private static AudioClip Clip(string name) => new AudioClip { name = name };
	private static GUIStyle Style(string name) => new GUIStyle(name);

	/// <summary>
	/// The second argument names the skin's button style, and the rest become customStyles, which
	/// GetStyle searches by exact name. A name not listed makes it log an error and return a new
	/// style.
	/// </summary>
	private static GUISkin Skin(string name, string button, params string[] custom)
		=> new GUISkin { name = name, button = Style(button), customStyles = custom.Select(Style).ToArray() };

	/// <summary>
	/// position is local to parent; with no parent it is the world position.
	/// </summary>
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
		// pixelInset counts y up from the bottom of the screen, while GUI.Click takes y down from
		// the top.
		GUITexture t = Obj(name, parent).AddComponent<GUITexture>();
		t.pixelInset = new Rect(x, y, w, h);
		return t;
	}

	private static void MainMenu()
	{
		GameObject sounds = Obj("otherSounds", tag: "soundobj");
		mainMenuSounds s = sounds.AddComponent<mainMenuSounds>();
		s.audiosource = sounds.AddComponent<AudioSource>();
		s.buttonSound = Clip("buttonClick");
		// AdsManager.Awake keeps the first instance across scene loads and destroys later copies,
		// so reloading the main menu leaves only one.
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
		// GetStyle matches case exactly, so levellocked and levelUnlocked must be spelled as the
		// script asks for them.
		l.skin = Skin("levelsSkin", "button", "levelUnlocked", "levellocked", "next", "previous", "back");
		l.levelBackground = Tex("levelBackground");
		l.asource = go.AddComponent<AudioSource>();
		l.clip = Clip("levelClick");
		l.labelFont = Style("levelLabel");
	}

	private static void Loading()
	{
		GameObject sprite = Obj("loadingSprite");
		// The sprite's material offset and scale are what the "show" command reports for this
		// Renderer.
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
		// Gun i stands on target 3 - i: shopGun1 at x 0, shopGun2 at x 10, shopGun3 at x 20 and
		// shopGun4 at x 30. Targets 4 to 6, at x -10 to -30, hold no gun.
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
		// Both images fill a 1024 by 768 screen, with the locked one first and the owned one
		// second.
		g.gunsGalleryBackground = new[] { Image("galleryLocked", null, 0, 0, 1024, 768), Image("galleryOwned", null, 0, 0, 1024, 768) };
	}

	private static void Notification()
	{
		notificationScript n = Obj("notificationController").AddComponent<notificationScript>();
		n.skin = Skin("notificationSkin", "button");
		n.notification = Obj("notification");
		// Both objects start inactive, and nothing here turns them on.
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
		// The icon, heading, detail and link arrays all take their length from the table's rows,
		// so adding a row extends all four in step.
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

	/// <summary>The deer, each at its angle from straight ahead of the hunter, 30 units away.</summary>
	private static readonly (string name, string tag, float angle)[] Deer =
	{
		("brown1", "brownDeer1", 0), ("brown2", "brownDeer2", 20), ("brown3", "brownDeer3", -20), ("brown4", "brownDeer4", 40),
		("black1", "blackDeer1", -40), ("blak1", "blackDeer1", 10), ("black2", "blackDeer2", -10),
		("white1", "whiteDeer1", 30), ("white2", "whiteDeer2", -30),
	};

	/// <summary>The deer of each level, in the order deersMovementScript.checkforCurrentDeerHit gives them slots.</summary>
	private static readonly string[][] LevelDeer =
	{
		new[] { "brown1", "brown2" }, new[] { "brown1", "brown2", "brown3" }, new[] { "black1", "brown1", "brown2" },
		new[] { "black2", "blak1" }, new[] { "blak1", "brown1" }, new[] { "black2", "blak1", "brown1" },
		new[] { "brown1", "white1" }, new[] { "blak1", "white1" }, new[] { "blak1", "white1", "white2" },
		new[] { "blak1", "brown1", "white1" }, new[] { "blak1", "brown1", "brown2", "white1" },
		new[] { "black2", "blak1", "brown1", "white1" }, new[] { "black2", "blak1", "white1", "white2" },
		new[] { "brown1", "brown2", "white1", "white2" }, new[] { "brown1", "brown2", "brown3", "brown4" },
	};

	/// <summary>
	/// Each name gets a blank clip and a state at speed 1, so that a["run"].speed can be read or
	/// set. The first clip added becomes Animation.clip.
	/// </summary>
	private static Animation Animations(GameObject go, params string[] clips)
	{
		Animation a = go.AddComponent<Animation>();
		foreach (string clip in clips)
			a.AddClip(new AnimationClip(), clip);
		return a;
	}

	private static GameObject Deer1(string name, string tag, float angle)
	{
		float a = angle * Mathf.Deg2Rad;
		// The angle is measured from +z toward +x. At 0 the deer stands at (0, 0, 30); at 20
		// degrees it stands at about (10.26, 0, 28.19); negative angles lie toward -x.
		GameObject deer = Obj(name, null, new Vector3(30 * (float)Math.Sin(a), 0, 30 * (float)Math.Cos(a)), tag);
		// With the Rigidbody on the root, RaycastHit.transform for any part's collider returns the
		// deer itself.
		deer.AddComponent<Rigidbody>();
		deer.AddComponent<iamdie>();
		Animations(deer, "walk", "run", "die");
		// Legs, body and head lie in height bands of their own, the head ahead of the body.
		foreach (var (part, center, radius) in new[] { ("legs", new Vector3(0, 0.5f, 0), 0.4f), ("upperBody", new Vector3(0, 1.2f, 0), 0.6f), ("headshot", new Vector3(0, 2f, 0.7f), 0.3f) })
		{
			// Each part is tagged with its own name (legs, upperBody or headshot), so a hit
			// collider's tag names the part that was struck. The collider's center stays zero, so
			// the child's position is the sphere's centre.
			SphereCollider c = Obj(part, deer.transform, center, part).AddComponent<SphereCollider>();
			c.radius = radius;
		}
		// Deer start inactive, and Physics casts only live objects, so a deer cannot be hit until
		// it is activated.
		deer.SetActive(false);
		return deer;
	}

	/// <summary>A level's loop of waypoints on a circle around the hunter, turned by the level.</summary>
	private static Transform[] Route(Transform parent, int level, int count, float radius)
		=> Enumerable.Range(0, count).Select(i =>
		{
			// Level 1 has six points at 20, 80, 140 degrees and so on; level 11 has twelve points
			// starting at 220 degrees, spaced 30 apart.
			float a = (level * 20 + i * 360f / count) * Mathf.Deg2Rad;
			return Obj("level" + level + "Point" + i, parent, new Vector3(radius * (float)Math.Sin(a), 0, radius * (float)Math.Cos(a))).transform;
		}).ToArray();

	private static void GamePlay()
	{
		GameObject player = Obj("player");
		player.AddComponent<CharacterController>();
		player.AddComponent<playermove>();
		// The MainCamera tag, together with the Camera component, is what Camera.main looks for
		// among live objects.
		GameObject cameraObject = Obj("Main Camera", player.transform, new Vector3(0, 1.6f, 0), "MainCamera");
		Camera camera = cameraObject.AddComponent<Camera>();
		shooting_Script shooting = cameraObject.AddComponent<shooting_Script>();
		TriggerForSound sounds = cameraObject.AddComponent<TriggerForSound>();
		cameraObject.AddComponent<AudioSource>();
		cameraObject.AddComponent<AudioSource>();
		TouchLook1 look = cameraObject.AddComponent<TouchLook1>();
		hitPoint_Script hitPoint = cameraObject.AddComponent<hitPoint_Script>();
		CameraZooming_Script zooming = cameraObject.AddComponent<CameraZooming_Script>();
		timer_Script timer = cameraObject.AddComponent<timer_Script>();

		// gun1 to gun4 share one offset, are tagged gun and start inactive; selectGun gets them in
		// that order, so index 0 is gun1.
		GameObject[] guns = Enumerable.Range(1, 4).Select(i => Obj("gun" + i, cameraObject.transform, new Vector3(0.3f, -0.3f, 0.6f), "gun")).ToArray();
		foreach (GameObject gun in guns)
		{
			gun.AddComponent<Renderer>();
			gun.SetActive(false);
		}
		Obj("targetAim", cameraObject.transform, new Vector3(0, 0, 1)).AddComponent<Renderer>();
		GameObject marker = Obj("targetPostion");
		marker.AddComponent<Renderer>();
		GameObject shot = Obj("shot");
		shot.AddComponent<bullet_Script>().speed = 200;
		shot.AddComponent<Rigidbody>();
		Host.MakePrefab(shot);

		GameObject movement = Obj("DeerMovement");
		deersMovementScript deerScript = movement.AddComponent<deersMovementScript>();
		Animations(movement, "idle");
		Transform routes = Obj("waypoints").transform;
		// l runs from 1 to 15, so targets[l - 1] is level l's route: six points at radius 35 for
		// levels up to 10, and twelve at radius 40 after that.
		Transform[][] targets = Enumerable.Range(1, 15).Select(l => Route(routes, l, l <= 10 ? 6 : 12, l <= 10 ? 35 : 40)).ToArray();
		deerScript.targetForLevel1 = targets[0];
		deerScript.targetForLevel2 = targets[1];
		deerScript.targetForLevel3 = targets[2];
		deerScript.targetForLevel4 = targets[3];
		deerScript.targetForLevel5 = targets[4];
		deerScript.targetForLevel6 = targets[5];
		deerScript.targetForLevel7 = targets[6];
		deerScript.targetForLevel8 = targets[7];
		deerScript.targetForLevel9 = targets[8];
		deerScript.targetForLevel10 = targets[9];
		deerScript.targetForLevel11 = targets[10];
		deerScript.targetForLevel12 = targets[11];
		deerScript.targetForLevel13 = targets[12];
		deerScript.targetForLevel14 = targets[13];
		deerScript.targetForLevel15 = targets[14];
		// Each deer is made once, so a deer listed in several levels, such as brown1, is the same
		// object in each. Names must stay unique, since ToDictionary throws on a repeated key.
		var deer = Deer.ToDictionary(d => d.name, d => Deer1(d.name, d.tag, d.angle));
		GameObject[][] levels = LevelDeer.Select(names => names.Select(n => deer[n]).ToArray()).ToArray();

		GameObject pauseObject = Obj("pauseController");
		PauseController_Script pause = pauseObject.AddComponent<PauseController_Script>();
		GUITexture shootButton = Image("shootButton", null, 880, 60, 120, 120);
		// The selector is a disabled child with the same rect as the shoot button; the fire button
		// sits above it at y 220, since y counts up.
		GUITexture selector = Image("shootButtonSelector", shootButton.transform, 880, 60, 120, 120);
		selector.enabled = false;
		GO_Shooting shooter = shootButton.gameObject.AddComponent<GO_Shooting>();
		shooter.shootButton = shootButton;
		shooter.shootButtonSelector = selector;
		GUITexture fire = Image("fireButton", shootButton.transform, 880, 220, 100, 100);
		fire.gameObject.AddComponent<firebutton>().fireButton = fire;
		GameObject joystick = Obj("joystick");
		// The 160-pixel base at (30, 30) and the 60-pixel knob at (80, 80) share the same centre,
		// (110, 110).
		look.joystickBasePosition = Image("joystickBase", joystick.transform, 30, 30, 160, 160);
		look.joystickMovePosition = Image("joystickMove", joystick.transform, 80, 80, 60, 60);
		look.shootButton = shootButton;
		// Both reload images start inactive. The 200 by 100 panel at (412, 334) is centred on
		// (512, 384), the middle of a 1024 by 768 screen.
		GameObject[] reload = { Image("reloadBackground1", null, 0, 0, 1024, 768).gameObject, Image("reloadBackground2", null, 412, 334, 200, 100).gameObject };
		foreach (GameObject r in reload)
			r.SetActive(false);
		// This rect ends at x 1012 and y 762, placing the button at the top right of a 1024 by 768
		// screen.
		GameObject pauseButton = Image("pauseButton", null, 924, 668, 88, 94).gameObject;
		GameObject background = Image("gamePlayBackground", null, 0, 0, 1024, 768).gameObject;
		GameObject bgSound = Obj("backgroundSound");
		bgSound.AddComponent<AudioSource>();
		bgSound.SetActive(false);

		GameObject animal = Obj("animal", null, new Vector3(5, 0, 10));
		Animations(animal, "walk", "run", "die");
		wayPoint_Script walker = animal.AddComponent<wayPoint_Script>();
		// The animal starts on the last of these points, which form a 4 by 4 square named
		// animalPoint1 to animalPoint4.
		walker.waypoints = new[] { new Vector3(5, 0, 14), new Vector3(9, 0, 14), new Vector3(9, 0, 10), new Vector3(5, 0, 10) }
			.Select((p, i) => Obj("animalPoint" + (i + 1), null, p).transform).ToArray();
		animal.AddComponent<animationScript>();

		shooting.deerScript = deerScript;
		shooting.shot = shot;
		shooting.shotSpawn = Obj("shotSpawn", cameraObject.transform, new Vector3(0, 0, 0.5f)).transform;
		shooting.fireRate = 0.7f;
		shooting.aTexture = Tex("bullet");
		shooting.aTextureSkin = Skin("bulletSkin", "button");
		shooting.objectiveBackground = Tex("objectiveBackground");
		shooting.hunterStatusTexture = Tex("hunterStatus");
		shooting.startHunt = Style("startHunt");
		shooting.labelFont = Style("objective");
		shooting.menu = Style("menu");
		shooting.replay = Style("replay");
		shooting.next = Style("next");
		shooting.resultlabel = Style("result");
		shooting.objectivelabel = Style("reward");
		shooting.headshotcashlabel = Style("headShotCash");
		shooting.bodyshotcashlabel = Style("bodyShotCash");
		shooting.legshotcashlabel = Style("legShotCash");
		shooting.totalcashlabel = Style("totalCash");
		shooting.labelForObjectives = Style("kills");
		shooting.bgSound = bgSound;
		shooting.selectGun = guns;
		shooting.level1 = levels[0];
		shooting.level2 = levels[1];
		shooting.level3 = levels[2];
		shooting.level4 = levels[3];
		shooting.level5 = levels[4];
		shooting.level6 = levels[5];
		shooting.level7 = levels[6];
		shooting.level8 = levels[7];
		shooting.level9 = levels[8];
		shooting.level10 = levels[9];
		shooting.level11 = levels[10];
		shooting.level12 = levels[11];
		shooting.level13 = levels[12];
		shooting.level14 = levels[13];
		shooting.level15 = levels[14];
		shooting.reloadBackground = reload;
		// The camera object holds both the shooting and the zooming scripts, so the shooting and
		// pause scripts use it for both fields.
		shooting.objectWithShootingScript = shooting.objectWithZoomingScript = pause.objectWithShootingScript = pause.objectWithZoomingScript = cameraObject;
		shooting.joystickObject = pause.joystickObject = joystick;
		shooting.gamePlayBackground = pause.gamePlayBackground = background;
		shooting.shootButon = pause.shootButon = shootButton.gameObject;
		shooting.pause_button = pauseButton;

		sounds.soundForGun1 = Clip("gun1Shot");
		sounds.soundForGun2 = Clip("gun2Shot");
		sounds.soundForGun3 = Clip("gun3Shot");
		sounds.soundForGun4 = Clip("gun4Shot");
		sounds.emptyGunSound = Clip("emptyGun");
		sounds.reloadSound = Clip("reload");
		hitPoint.hitPosition = marker.transform;
		hitPoint.speed = 100;
		zooming.targetCam = camera;
		zooming.cameraZoomSkin = Skin("cameraZoomSkin", "zoom");
		zooming.labelFont = Style("zoomLabel");
		timer.labelFont = Style("timer");
		timer.PauseGameobject = pauseObject;
		pause.skin = Skin("pauseSkin", "button");
		pause.pauseMenu = Tex("pauseMenu");
		pause.pauseButtonSkin = Skin("pauseButtonSkin", "button", "resume", "replay", "menu", "pause");
		pause.bgSound = bgSound;
	}
}
