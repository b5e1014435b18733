/*
 * Runs one hunting level's gun and on-screen flow. Start reads the level and gun numbers from
 * PlayerPrefs, activates the chosen gun with a five-round magazine and the level's deer, and
 * passes those deer to the deer movement script by message. Firing goes through
 * instentiateBulletForFire, which spends rounds from the shared bullet_Script.magzinCounter, and
 * Update runs the reload coroutine when that counter reaches zero. OnGUI draws one of three
 * screens, chosen by the static huntStatus and the objectiveFlag field: the objective briefing,
 * the live ammo and kill counter, or the result screen with replay, menu and next buttons.
 */
using System;
using System.Collections;
using UnityScript.Lang;
using UnityEngine;
[Serializable]
public class shooting_Script : MonoBehaviour
{
	public deersMovementScript deerScript;

	public GameObject shot;

	public GameObject fireworks;

	public Transform shotSpawn;

	public float fireRate;

	/// <summary>
	/// Earliest Time.time at which the next shot may be fired; each shot moves it forward by
	/// fireRate.
	/// </summary>
	private float nextFire;

	private Vector3 fwd;

	private UnityScript.Lang.Array animalsArray;

	private GameObject gun;

	private GameObject[] enabledeers;

	/// <summary>
	/// Set by setGunRange from the active gun's name; it keeps its last value when the name matches
	/// none of the four guns.
	/// </summary>
	[NonSerialized]
	public static float gunRange;

	[NonSerialized]
	public static float distance;

	[NonSerialized]
	public static object gunSelector;

	public UnityScript.Lang.Array gunsArray = new UnityScript.Lang.Array();

	public GUISkin shootButtonSkin;

	public GUISkin reloadButtonSkin;

	public GUISkin positionSkin;

	public Texture aTexture;

	public GUISkin aTextureSkin;

	public Texture gamePlayButtonBackground;

	/// <summary>
	/// Guards the one-time HzShow save on the result screen; Start and onceDelay set it back to
	/// true.
	/// </summary>
	public bool once;

	public Texture objectiveBackground;

	public Texture hunterStatusTexture;

	public GUIStyle startHunt;

	public GUIStyle labelFont;

	public GUIStyle menu;

	public GUIStyle replay;

	public GUIStyle next;

	public GUIStyle resultlabel;

	public GUIStyle objectivelabel;

	public GUIStyle headshotcashlabel;

	public GUIStyle bodyshotcashlabel;

	public GUIStyle legshotcashlabel;

	public GUIStyle totalcashlabel;

	public GameObject bgSound;

	private int reloadCounterForGun1;

	private int reloadCounterForGun2;

	private int reloadCounterForGun3;

	private int reloadCounterForGun4;

	private int tempCount;

	public GUISkin player_Speed_ModeSkin;

	private string player_Speed_Mode = "Walk";

	private int playespeed_counter;

	private int i;

	private Touch touch;

	private Vector2 vec;

	private int levelNo;

	public GameObject[] deerArray;

	public GameObject notification;

	public int counterforhitdeer2;

	public GameObject[] selectGun;

	public GameObject[] level1;

	public GameObject[] level2;

	public GameObject[] level3;

	public GameObject[] level4;

	public GameObject[] level5;

	public GameObject[] level6;

	public GameObject[] level7;

	public GameObject[] level8;

	public GameObject[] level9;

	public GameObject[] level10;

	public GameObject[] level11;

	public GameObject[] level12;

	public GameObject[] level13;

	public GameObject[] level14;

	public GameObject[] level15;

	/// <summary>
	/// True while the level is being played, and once false OnGUI shows the result screen. Start
	/// and the replay and next buttons set it true, and timer_Script sets it false when time runs
	/// out.
	/// </summary>
	[NonSerialized]
	public static bool huntStatus = true;

	/// <summary>
	/// False until the start button on the objective screen is pressed; it begins false, so each
	/// level opens on the briefing.
	/// </summary>
	private bool objectiveFlag;

	/// <summary>
	/// Kill target shown after the slash in the kill counter. It is assigned only while the
	/// briefing draws, which always happens before the counter appears.
	/// </summary>
	private int deerCountInLevel;

	/// <summary>
	/// Shown before the slash in the kill counter; Start resets it to zero.
	/// </summary>
	[NonSerialized]
	public static int killedDeerCount;

	/// <summary>
	/// Reference resolution the GUI coordinates are written for; OnGUI scales everything from it to
	/// the real screen.
	/// </summary>
	private float originalWidth = 2048f;

	private float originalHeight = 1536f;

	private Vector3 scale;

	public GUIStyle labelForObjectives;

	public GameObject[] reloadBackground;

	public GameObject shootButtonTexture;

	public GameObject objectWithShootingScript;

	public GameObject objectWithZoomingScript;

	public GameObject joystickObject;

	public GameObject gamePlayBackground;

	public GameObject shootButon;

	public GameObject pause_button;

	/// <summary>
	/// False while reloadgun runs, which hides the ammo row and kill counter in OnGUI.
	/// </summary>
	private bool reloadFlag = true;

	public virtual void Start()
	{
		// huntStatus is static, so it keeps the previous level's value across scene loads and has
		// to be reset here.
		shooting_Script.huntStatus = true;
		this.once = true;
		this.levelNo = PlayerPrefs.GetInt("levelNo");
		// Replay reads previousLevel, so a hunt that ends without a kill replays this level too.
		PlayerPrefs.SetInt("previousLevel", this.levelNo);
		Debug.Log("lev no: " + this.levelNo);
		this.enableGun();
		Debug.Log("gun name:  " + GameObject.FindGameObjectsWithTag("gun"));
		this.enableDeers();
		shooting_Script.killedDeerCount = 0;
	}

	/// <summary>
	/// Activates every deer in the current level's array and passes that same array to myFunc on
	/// the DeerMovement object's deersMovementScript. A level number outside 1 to 15 activates
	/// nothing and sends no message.
	/// </summary>
	public virtual void enableDeers()
	{
		if (this.levelNo == 1)
		{
			for (int i = 0; i < this.level1.Length; i++)
			{
				this.level1[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level1);
		}
		else if (this.levelNo == 2)
		{
			for (int i = 0; i < this.level2.Length; i++)
			{
				this.level2[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level2);
		}
		else if (this.levelNo == 3)
		{
			for (int i = 0; i < this.level3.Length; i++)
			{
				this.level3[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level3);
		}
		else if (this.levelNo == 4)
		{
			for (int i = 0; i < this.level4.Length; i++)
			{
				this.level4[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level4);
		}
		else if (this.levelNo == 5)
		{
			for (int i = 0; i < this.level5.Length; i++)
			{
				this.level5[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level5);
		}
		else if (this.levelNo == 6)
		{
			for (int i = 0; i < this.level6.Length; i++)
			{
				this.level6[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level6);
		}
		else if (this.levelNo == 7)
		{
			for (int i = 0; i < this.level7.Length; i++)
			{
				this.level7[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level7);
		}
		else if (this.levelNo == 8)
		{
			for (int i = 0; i < this.level8.Length; i++)
			{
				this.level8[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level8);
		}
		else if (this.levelNo == 9)
		{
			for (int i = 0; i < this.level9.Length; i++)
			{
				this.level9[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level9);
		}
		else if (this.levelNo == 10)
		{
			for (int i = 0; i < this.level10.Length; i++)
			{
				this.level10[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level10);
		}
		else if (this.levelNo == 11)
		{
			for (int i = 0; i < this.level11.Length; i++)
			{
				this.level11[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level11);
		}
		else if (this.levelNo == 12)
		{
			for (int i = 0; i < this.level12.Length; i++)
			{
				this.level12[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level12);
		}
		else if (this.levelNo == 13)
		{
			for (int i = 0; i < this.level13.Length; i++)
			{
				this.level13[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level13);
		}
		else if (this.levelNo == 14)
		{
			for (int i = 0; i < this.level14.Length; i++)
			{
				this.level14[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level14);
		}
		else if (this.levelNo == 15)
		{
			for (int i = 0; i < this.level15.Length; i++)
			{
				this.level15[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level15);
		}
	}

	/// <summary>
	/// Maps the saved setGun value to a gun object and fills the magazine with five rounds. Values
	/// 0 and 1 both pick selectGun[0], and 2 to 4 pick selectGun[1] to selectGun[3]. Any other
	/// value changes neither the guns nor the magazine count.
	/// </summary>
	public virtual void enableGun()
	{
		Debug.Log("selected gun is : " + PlayerPrefs.GetInt("setGun"));
		int gunNo = PlayerPrefs.GetInt("setGun");

		if (gunNo == 0)
		{
			this.selectGun[0].SetActive(true);
			bullet_Script.magzinCounter = 5;
		}
		else if (gunNo == 1)
		{
			this.selectGun[0].SetActive(true);
			bullet_Script.magzinCounter = 5;
		}
		else if (gunNo == 2)
		{
			this.selectGun[1].SetActive(true);
			bullet_Script.magzinCounter = 5;
		}
		else if (gunNo == 3)
		{
			this.selectGun[2].SetActive(true);
			bullet_Script.magzinCounter = 5;
		}
		else if (gunNo == 4)
		{
			this.selectGun[3].SetActive(true);
			bullet_Script.magzinCounter = 5;
		}
	}

	/// <summary>
	/// Polls the shared magazine count each frame and starts reloadgun when it is zero.
	/// </summary>
	public virtual void Update()
	{
		Debug.Log("counter is " + bullet_Script.magzinCounter);

		if (bullet_Script.magzinCounter == 0)
		{
			StartCoroutine(reloadgun());
		}
	}

	/// <summary>
	/// Takes the player out of play for two seconds. It shows the reload backgrounds, hides the
	/// gun, shoot, pause and joystick controls, disables zoom and the timer script, and sends
	/// onReload. Afterwards it restores each of these.
	/// </summary>
	public virtual IEnumerator reloadgun()
	{
		this.reloadBackground[0].SetActive(true);
		this.reloadBackground[1].SetActive(true);
		// With reloadFlag false, OnGUI stops drawing the ammo row and kill counter during the
		// reload.
		this.reloadFlag = false;
		this.shootButon.SetActive(false);
		this.objectWithZoomingScript.GetComponent<CameraZooming_Script>().enabled = false;
		// Disabling timer_Script stops its OnGUI, so its label is not drawn. The remaining time is
		// computed from Time.time, so the countdown keeps running.
		this.objectWithZoomingScript.GetComponent<timer_Script>().enabled = false;
		this.joystickObject.SetActive(false);
		this.gamePlayBackground.SetActive(false);
		GO_Shooting.shootbuttonFlag = false;
		this.pause_button.SetActive(false);
		int gunNo = PlayerPrefs.GetInt("setGun");

		if (gunNo == 0)
		{
			this.selectGun[0].SetActive(false);
			SendMessage("onReload");
			// The count is refilled before the wait, so Update sees a full magazine on later
			// frames and does not start a second reload during the two seconds.
			bullet_Script.magzinCounter = 5;
			yield return new WaitForSeconds(2);
			this.selectGun[0].SetActive(true);
		}
		else if (gunNo == 1)
		{
			this.selectGun[0].SetActive(false);
			SendMessage("onReload");
			bullet_Script.magzinCounter = 5;
			yield return new WaitForSeconds(2);
			this.selectGun[0].SetActive(true);
		}
		else if (gunNo == 2)
		{
			this.selectGun[1].SetActive(false);
			SendMessage("onReload");
			bullet_Script.magzinCounter = 5;
			yield return new WaitForSeconds(2);
			this.selectGun[1].SetActive(true);
		}
		else if (gunNo == 3)
		{
			this.selectGun[2].SetActive(false);
			SendMessage("onReload");
			bullet_Script.magzinCounter = 5;
			yield return new WaitForSeconds(2);
			this.selectGun[2].SetActive(true);
		}
		else if (gunNo == 4)
		{
			this.selectGun[3].SetActive(false);
			SendMessage("onReload");
			bullet_Script.magzinCounter = 5;
			yield return new WaitForSeconds(2);
			this.selectGun[3].SetActive(true);
		}
		this.reloadBackground[0].SetActive(false);
		this.reloadBackground[1].SetActive(false);
		this.reloadFlag = true;
		this.shootButon.SetActive(true);
		this.objectWithZoomingScript.GetComponent<CameraZooming_Script>().enabled = true;
		this.objectWithZoomingScript.GetComponent<timer_Script>().enabled = true;
		this.joystickObject.SetActive(true);
		this.gamePlayBackground.SetActive(true);
		GO_Shooting.shootbuttonFlag = true;
		this.pause_button.SetActive(true);
	}

	/// <summary>
	/// Scales all drawing from the 2048 by 1536 reference layout to the real screen. On a 1024 by
	/// 768 screen the scale is 0.5 on both axes, so a 776-wide button appears 388 pixels wide. The
	/// previous GUI.matrix is saved and restored at the end so other GUI code is unaffected.
	/// </summary>
	public virtual void OnGUI()
	{
		scale.x = Screen.width / this.originalWidth;
		scale.y = Screen.height / this.originalHeight;
		scale.z = 1;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin.button.fontSize = 30;

		if (shooting_Script.huntStatus)
		{
			if (this.objectiveFlag)
			{
				if (this.reloadFlag)
				{
					this.makeBullets();
					// Set again on every frame of live play, because the briefing, the result
					// screen and reloadgun turn it off.
					GO_Shooting.shootbuttonFlag = true;
					// Shows kills against the target; after one kill on a three-deer level it
					// reads 1/3.
					string s = string.Format("{0:0}/{1:0}", shooting_Script.killedDeerCount, this.deerCountInLevel);
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 550, scale.y + this.originalHeight / 2 - 600, 200, 200), s, labelForObjectives);
				}
			}
			else
			{
				// Shooting is blocked while the briefing is up.
				GO_Shooting.shootbuttonFlag = false;
				GUI.DrawTexture(new Rect(0, 0, scale.x + this.originalWidth, scale.y + this.originalHeight), objectiveBackground);

				if (GUI.Button(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 + 520, 776, 172), string.Empty, startHunt))
				{
					if (GameObject.Find("otherSounds") != null)
					{
						GameObject.Find("otherSounds").SendMessage("buttonHitSound");
					}
					this.bgSound.SetActive(true);
					this.objectiveFlag = true;
					Time.timeScale = 1;
				}
				// Each level sets its objective text and also deerCountInLevel, which the live
				// screen needs. A level outside 1 to 15 leaves the target at its previous value, 0
				// on first load.
				int levelNo = PlayerPrefs.GetInt("levelNo");

				if (levelNo == 1)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Two Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 2;
				}
				else if (levelNo == 2)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Three Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 3;
				}
				else if (levelNo == 3)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Three Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 3;
				}
				else if (levelNo == 4)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Two Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 2;
				}
				else if (levelNo == 5)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Two Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 2;
				}
				else if (levelNo == 6)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Brown Deer With Head Shot Others With Head/body Shot", labelFont);
					this.deerCountInLevel = 3;
				}
				else if (levelNo == 7)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill white Deer With Head Shot Others With Head/body Shot", labelFont);
					this.deerCountInLevel = 2;
				}
				else if (levelNo == 8)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Black Deer With Head Shot Others With Head/body Shot", labelFont);
					this.deerCountInLevel = 2;
				}
				else if (levelNo == 9)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Black Deer With Head Shot Others With Head/body Shot", labelFont);
					this.deerCountInLevel = 3;
				}
				else if (levelNo == 10)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Three Deers With Head Shot", labelFont);
					this.deerCountInLevel = 3;
				}
				else if (levelNo == 11)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Two Brown Deers With Head Shot", labelFont);
					this.deerCountInLevel = 4;
				}
				else if (levelNo == 12)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Two Black Deers With Head Shot", labelFont);
					this.deerCountInLevel = 4;
				}
				else if (levelNo == 13)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill Two White Deers With Head Shot", labelFont);
					this.deerCountInLevel = 4;
				}
				else if (levelNo == 14)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill All Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 4;
				}
				else if (levelNo == 15)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, 200, 200), "Kill All Deers With Head Shot", labelFont);
					this.deerCountInLevel = 4;
				}
			}
		}
		else
		{
			// Hunt over: shooting is blocked, the background sound stops, and the result values
			// are read each frame from the deersMovementScript statics.
			GO_Shooting.shootbuttonFlag = false;
			this.bgSound.SetActive(false);
			GUI.DrawTexture(new Rect(0, 0, scale.x + this.originalWidth, scale.y + this.originalHeight), hunterStatusTexture);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2, scale.y + this.originalHeight / 2 - 450, 200, 200), deersMovementScript.stringForHuntComplete, resultlabel);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 - 260, 200, 200), deersMovementScript.reward.ToString(), objectivelabel);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 - 150, 200, 200), deersMovementScript.cashForHeadShot.ToString(), headshotcashlabel);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 - 30, 200, 200), deersMovementScript.cashForBodyShot.ToString(), bodyshotcashlabel);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 + 90, 200, 200), deersMovementScript.cashForLegShot.ToString(), legshotcashlabel);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 + 200, 200, 200), deersMovementScript.resultingCash.ToString(), totalcashlabel);

			if (GUI.Button(new Rect(scale.x + this.originalWidth / 2 - 970, scale.y + this.originalHeight / 2 + 550, 582, 172), string.Empty, replay))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				// Puts levelNo back to the level just played before the scene reloads.
				PlayerPrefs.SetInt("levelNo", PlayerPrefs.GetInt("previousLevel"));
				this.objectiveFlag = false;
				shooting_Script.huntStatus = true;
				Time.timeScale = 1;
				Application.LoadLevel("gamePlayScene");
				this.Invoke("onceDelay", 0.3f);
			}

			if (GUI.Button(new Rect(scale.x + this.originalWidth / 2 - 300, scale.y + this.originalHeight / 2 + 550, 582, 172), string.Empty, menu))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				Time.timeScale = 1;
				Application.LoadLevel("mainMenuScene");
				this.Invoke("onceDelay", 0.3f);
			}

			// The next button appears only when deersMovementScript.enableNextButton is true.
			// timer_Script clears it on a timeout, so a failed hunt offers only replay and menu.
			if (deersMovementScript.enableNextButton)
			{
				if (this.once)
				{
					PlayerPrefs.SetString("HzShow", "true");
					PlayerPrefs.Save();
					this.once = false;
				}

				if (GUI.Button(new Rect(scale.x + this.originalWidth / 2 + 400, scale.y + this.originalHeight / 2 + 550, 582, 172), string.Empty, next))
				{
					GameObject.Find("otherSounds").SendMessage("buttonHitSound");

					// Later levels load only if a stronger gun is owned. Levels 4 to 5 need gun2,
					// gun3 or gun4 status 1, levels 6 to 7 need gun3 or gun4, and levels 8 to 10
					// need gun4. Level 11 or higher always goes to NotificationScene. For example,
					// levelNo 6 with only gun2status 1 loads NotificationScene.
					if (PlayerPrefs.GetInt("levelNo") < 4)
					{
						this.objectiveFlag = false;
						shooting_Script.huntStatus = true;
						Time.timeScale = 1;
						Application.LoadLevel("gamePlayScene");
					}
					else if (PlayerPrefs.GetInt("levelNo") > 3 && PlayerPrefs.GetInt("levelNo") < 6
						&& (PlayerPrefs.GetInt("gun2status") == 1 || PlayerPrefs.GetInt("gun3status") == 1 || PlayerPrefs.GetInt("gun4status") == 1))
					{
						this.objectiveFlag = false;
						shooting_Script.huntStatus = true;
						Time.timeScale = 1;
						Application.LoadLevel("gamePlayScene");
					}
					else if (PlayerPrefs.GetInt("levelNo") > 5 && PlayerPrefs.GetInt("levelNo") < 8
						&& (PlayerPrefs.GetInt("gun3status") == 1 || PlayerPrefs.GetInt("gun4status") == 1))
					{
						this.objectiveFlag = false;
						shooting_Script.huntStatus = true;
						Time.timeScale = 1;
						Application.LoadLevel("gamePlayScene");
					}
					else if (PlayerPrefs.GetInt("levelNo") > 7 && PlayerPrefs.GetInt("levelNo") < 11 && PlayerPrefs.GetInt("gun4status") == 1)
					{
						this.objectiveFlag = false;
						shooting_Script.huntStatus = true;
						Time.timeScale = 1;
						Application.LoadLevel("gamePlayScene");
					}
					else
					{
						Time.timeScale = 1;
						Application.LoadLevel("NotificationScene");
					}

					this.Invoke("onceDelay", 0.3f);
				}
			}

			// HzShow is written and saved once per result screen. This second check covers frames
			// where the next-button block did not run.
			if (this.once)
			{
				PlayerPrefs.SetString("HzShow", "true");
				PlayerPrefs.Save();
				this.once = false;
			}
		}

		GUI.matrix = matrix;
	}

	/// <summary>
	/// Fires one shot if rounds remain and the fire-rate delay has passed, and sends onEmptyGun
	/// when the magazine is empty. With fireRate 0.5 and a shot at Time.time 10, calls before 10.5
	/// return without firing or spending a round.
	/// </summary>
	public virtual void instentiateBulletForFire()
	{
		if (bullet_Script.magzinCounter != 0)
		{
			if (Time.time < this.nextFire)
			{
				return;
			}
			this.nextFire = Time.time + this.fireRate;
			UnityEngine.Object.Instantiate(this.shot, this.shotSpawn.position, this.shotSpawn.rotation);
			bullet_Script.fired = true;
			bullet_Script.magzinCounter--;
			// The trigger message is chosen by the name of an active object tagged gun. A name
			// other than gun1 to gun4 fires without any trigger message.
			this.gun = GameObject.FindGameObjectWithTag("gun");
			if (this.gun.name == "gun1")
			{
				SendMessage("onGun1trigger");
			}
			else if (this.gun.name == "gun2")
			{
				SendMessage("onGun2trigger");
			}
			else if (this.gun.name == "gun3")
			{
				SendMessage("onGun3trigger");
			}
			else if (this.gun.name == "gun4")
			{
				SendMessage("onGun4trigger");
			}
		}
		else
		{
			SendMessage("onEmptyGun");
		}
	}

	/// <summary>
	/// Called through Invoke 0.3 seconds after a result button is pressed, to re-arm the once flag.
	/// </summary>
	public virtual void onceDelay()
	{
		this.once = true;
	}

	/// <summary>
	/// Draws one texture per remaining round in a row, 20 units apart and starting 10 units in, so
	/// five rounds sit at offsets 10, 30, 50, 70 and 90. It also switches GUI.skin to aTextureSkin
	/// for the rest of this OnGUI pass. With no texture assigned and rounds left, it logs an error
	/// and draws nothing.
	/// </summary>
	public virtual void makeBullets()
	{
		int offset = 10;
		GUI.skin = this.aTextureSkin;
		for (int i = 0; i < bullet_Script.magzinCounter; i++)
		{
			if (!this.aTexture)
			{
				Debug.LogError("Assign a Texture in the inspector.");
				break;
			}
			GUI.DrawTexture(new Rect(scale.x + this.originalWidth / 2 - 1050 + offset, scale.y + this.originalHeight / 2 - 490, 15, 100), this.aTexture);
			offset += 20;
		}
	}

	/// <summary>
	/// Sets the static gunRange from the active gun's name: gun1 gives 30, gun2 40, gun3 50 and
	/// gun4 60.
	/// </summary>
	public virtual void setGunRange()
	{
		this.gun = GameObject.FindGameObjectWithTag("gun");
		Debug.Log("gun: " + this.gun);

		if (this.gun.name == "gun1")
		{
			shooting_Script.gunRange = 30;
		}
		if (this.gun.name == "gun2")
		{
			shooting_Script.gunRange = 40;
		}
		if (this.gun.name == "gun3")
		{
			shooting_Script.gunRange = 50;
		}
		if (this.gun.name == "gun4")
		{
			shooting_Script.gunRange = 60;
		}
	}
}
