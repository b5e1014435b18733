using System;
using System.Collections;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
[Serializable]
public class shooting_Script : MonoBehaviour
{
	public deersMovementScript deerScript;

	public GameObject shot;

	public GameObject fireworks;

	public Transform shotSpawn;

	public float fireRate;

	private float nextFire;

	private Vector3 fwd;

	private UnityScript.Lang.Array animalsArray;

	private GameObject gun;

	private GameObject[] enabledeers;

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

	[NonSerialized]
	public static bool huntStatus = true;

	private bool objectiveFlag;

	private int deerCountInLevel;

	[NonSerialized]
	public static int killedDeerCount;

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

	private bool reloadFlag = true;

	public virtual void Start()
	{
		shooting_Script.huntStatus = true;
		this.once = true;
		this.levelNo = PlayerPrefs.GetInt("levelNo");
		// Replay reads previousLevel, so a hunt that ends without a kill replays this level too.
		PlayerPrefs.SetInt("previousLevel", this.levelNo);
		Debug.Log(RuntimeServices.op_Addition("lev no: ", this.levelNo));
		this.enableGun();
		Debug.Log(RuntimeServices.op_Addition("gun name:  ", GameObject.FindGameObjectsWithTag("gun")));
		this.enableDeers();
		shooting_Script.killedDeerCount = 0;
	}

	public virtual void enableDeers()
	{
		int length = this.levelNo;

		if (length == 1)
		{
			int i = 0;
			GameObject[] something = this.level1;
			for (int length2 = something.Length; i < length2; i++)
			{
				something[i].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level1);
		}
		else if (length == 2)
		{
			int i2 = 0;
			GameObject[] something2 = this.level2;
			for (int length3 = something2.Length; i2 < length3; i2++)
			{
				something2[i2].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level2);
		}
		else if (length == 3)
		{
			int i3 = 0;
			GameObject[] something3 = this.level3;
			for (int length4 = something3.Length; i3 < length4; i3++)
			{
				something3[i3].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level3);
		}
		else if (length == 4)
		{
			int i4 = 0;
			GameObject[] something4 = this.level4;
			for (int length5 = something4.Length; i4 < length5; i4++)
			{
				something4[i4].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level4);
		}
		else if (length == 5)
		{
			int i5 = 0;
			GameObject[] something5 = this.level5;
			for (int length6 = something5.Length; i5 < length6; i5++)
			{
				something5[i5].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level5);
		}
		else if (length == 6)
		{
			int i6 = 0;
			GameObject[] something6 = this.level6;
			for (int length7 = something6.Length; i6 < length7; i6++)
			{
				something6[i6].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level6);
		}
		else if (length == 7)
		{
			int i7 = 0;
			GameObject[] something7 = this.level7;
			for (int length8 = something7.Length; i7 < length8; i7++)
			{
				something7[i7].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level7);
		}
		else if (length == 8)
		{
			int i8 = 0;
			GameObject[] something8 = this.level8;
			for (int length9 = something8.Length; i8 < length9; i8++)
			{
				something8[i8].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level8);
		}
		else if (length == 9)
		{
			int i9 = 0;
			GameObject[] something9 = this.level9;
			for (int length10 = something9.Length; i9 < length10; i9++)
			{
				something9[i9].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level9);
		}
		else if (length == 10)
		{
			int i10 = 0;
			GameObject[] something10 = this.level10;
			for (int length11 = something10.Length; i10 < length11; i10++)
			{
				something10[i10].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level10);
		}
		else if (length == 11)
		{
			int i11 = 0;
			GameObject[] something11 = this.level11;
			for (int length12 = something11.Length; i11 < length12; i11++)
			{
				something11[i11].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level11);
		}
		else if (length == 12)
		{
			int i12 = 0;
			GameObject[] something12 = this.level12;
			for (int length13 = something12.Length; i12 < length13; i12++)
			{
				something12[i12].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level12);
		}
		else if (length == 13)
		{
			int i13 = 0;
			GameObject[] something13 = this.level13;
			for (int length14 = something13.Length; i13 < length14; i13++)
			{
				something13[i13].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level13);
		}
		else if (length == 14)
		{
			int i14 = 0;
			GameObject[] something14 = this.level14;
			for (int length15 = something14.Length; i14 < length15; i14++)
			{
				something14[i14].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level14);
		}
		else if (length == 15)
		{
			int i15 = 0;
			GameObject[] something15 = this.level15;
			for (int length16 = something15.Length; i15 < length16; i15++)
			{
				something15[i15].SetActive(true);
			}
			GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("myFunc", this.level15);
		}
	}

	public virtual void enableGun()
	{
		Debug.Log(RuntimeServices.op_Addition("selected gun is : ", PlayerPrefs.GetInt("setGun")));
		int length = PlayerPrefs.GetInt("setGun");

		if (length == 0)
		{
			this.selectGun[0].SetActive(true);
			bullet_Script.magzinCounter = 5;
		}
		else if (length == 1)
		{
			this.selectGun[0].SetActive(true);
			bullet_Script.magzinCounter = 5;
		}
		else if (length == 2)
		{
			this.selectGun[1].SetActive(true);
			bullet_Script.magzinCounter = 5;
		}
		else if (length == 3)
		{
			this.selectGun[2].SetActive(true);
			bullet_Script.magzinCounter = 5;
		}
		else if (length == 4)
		{
			this.selectGun[3].SetActive(true);
			bullet_Script.magzinCounter = 5;
		}
	}

	public virtual void Update()
	{
		Debug.Log(RuntimeServices.op_Addition("counter is ", bullet_Script.magzinCounter));

		if (bullet_Script.magzinCounter == 0)
		{
			StartCoroutine(reloadgun());
		}
	}

	public virtual IEnumerator reloadgun()
	{
		this.reloadBackground[0].SetActive(true);
		this.reloadBackground[1].SetActive(true);
		this.reloadFlag = false;
		this.shootButon.SetActive(false);
		this.objectWithZoomingScript.GetComponent<CameraZooming_Script>().enabled = false;
		this.objectWithZoomingScript.GetComponent<timer_Script>().enabled = false;
		this.joystickObject.SetActive(false);
		this.gamePlayBackground.SetActive(false);
		GO_Shooting.shootbuttonFlag = false;
		this.pause_button.SetActive(false);
		int length = PlayerPrefs.GetInt("setGun");

		if (length == 0)
		{
			this.selectGun[0].SetActive(false);
			SendMessage("onReload");
			bullet_Script.magzinCounter = 5;
			yield return new WaitForSeconds((float)2);
			this.selectGun[0].SetActive(true);
		}
		else if (length == 1)
		{
			this.selectGun[0].SetActive(false);
			SendMessage("onReload");
			bullet_Script.magzinCounter = 5;
			yield return new WaitForSeconds((float)2);
			this.selectGun[0].SetActive(true);
		}
		else if (length == 2)
		{
			this.selectGun[1].SetActive(false);
			SendMessage("onReload");
			bullet_Script.magzinCounter = 5;
			yield return new WaitForSeconds((float)2);
			this.selectGun[1].SetActive(true);
		}
		else if (length == 3)
		{
			this.selectGun[2].SetActive(false);
			SendMessage("onReload");
			bullet_Script.magzinCounter = 5;
			yield return new WaitForSeconds((float)2);
			this.selectGun[2].SetActive(true);
		}
		else if (length == 4)
		{
			this.selectGun[3].SetActive(false);
			SendMessage("onReload");
			bullet_Script.magzinCounter = 5;
			yield return new WaitForSeconds((float)2);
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

	public virtual void OnGUI()
	{
		scale.x = Screen.width / this.originalWidth;
		scale.y = Screen.height / this.originalHeight;
		scale.z = (float)1;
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
					GO_Shooting.shootbuttonFlag = true;
					string s = string.Format("{0:0}/{1:0}", shooting_Script.killedDeerCount, this.deerCountInLevel);
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 550, scale.y + this.originalHeight / 2 - 600, (float)200, (float)200), s, labelForObjectives);
				}
			}
			else
			{
				GO_Shooting.shootbuttonFlag = false;
				GUI.DrawTexture(new Rect((float)0, (float)0, scale.x + this.originalWidth, scale.y + this.originalHeight), objectiveBackground);

				if (GUI.Button(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 + 520, (float)776, (float)172), string.Empty, startHunt))
				{
					if (GameObject.Find("otherSounds") != null)
					{
						GameObject.Find("otherSounds").SendMessage("buttonHitSound");
					}
					this.bgSound.SetActive(true);
					this.objectiveFlag = true;
					Time.timeScale = (float)1;
				}
				int length = PlayerPrefs.GetInt("levelNo");

				if (length == 1)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Two Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 2;
				}
				else if (length == 2)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Three Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 3;
				}
				else if (length == 3)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Three Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 3;
				}
				else if (length == 4)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Two Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 2;
				}
				else if (length == 5)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Two Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 2;
				}
				else if (length == 6)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Brown Deer With Head Shot Others With Head/body Shot", labelFont);
					this.deerCountInLevel = 3;
				}
				else if (length == 7)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill white Deer With Head Shot Others With Head/body Shot", labelFont);
					this.deerCountInLevel = 2;
				}
				else if (length == 8)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Black Deer With Head Shot Others With Head/body Shot", labelFont);
					this.deerCountInLevel = 2;
				}
				else if (length == 9)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Black Deer With Head Shot Others With Head/body Shot", labelFont);
					this.deerCountInLevel = 3;
				}
				else if (length == 10)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Three Deers With Head Shot", labelFont);
					this.deerCountInLevel = 3;
				}
				else if (length == 11)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Two Brown Deers With Head Shot", labelFont);
					this.deerCountInLevel = 4;
				}
				else if (length == 12)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Two Black Deers With Head Shot", labelFont);
					this.deerCountInLevel = 4;
				}
				else if (length == 13)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill Two White Deers With Head Shot", labelFont);
					this.deerCountInLevel = 4;
				}
				else if (length == 14)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill All Deers With Head/Body Shot", labelFont);
					this.deerCountInLevel = 4;
				}
				else if (length == 15)
				{
					GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 960, scale.y + this.originalHeight / 2 + 600, (float)200, (float)200), "Kill All Deers With Head Shot", labelFont);
					this.deerCountInLevel = 4;
				}
			}
		}
		else
		{
			GO_Shooting.shootbuttonFlag = false;
			this.bgSound.SetActive(false);
			GUI.DrawTexture(new Rect((float)0, (float)0, scale.x + this.originalWidth, scale.y + this.originalHeight), hunterStatusTexture);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2, scale.y + this.originalHeight / 2 - 450, (float)200, (float)200), deersMovementScript.stringForHuntComplete, resultlabel);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 - 260, (float)200, (float)200), deersMovementScript.reward.ToString(), objectivelabel);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 - 150, (float)200, (float)200), deersMovementScript.cashForHeadShot.ToString(), headshotcashlabel);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 - 30, (float)200, (float)200), deersMovementScript.cashForBodyShot.ToString(), bodyshotcashlabel);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 + 90, (float)200, (float)200), deersMovementScript.cashForLegShot.ToString(), legshotcashlabel);
			GUI.Label(new Rect(scale.x + this.originalWidth / 2 + 300, scale.y + this.originalHeight / 2 + 200, (float)200, (float)200), deersMovementScript.resultingCash.ToString(), totalcashlabel);

			if (GUI.Button(new Rect(scale.x + this.originalWidth / 2 - 970, scale.y + this.originalHeight / 2 + 550, (float)582, (float)172), string.Empty, replay))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				int levelNo = PlayerPrefs.GetInt("previousLevel");
				PlayerPrefs.SetInt("levelNo", levelNo);
				this.objectiveFlag = false;
				shooting_Script.huntStatus = true;
				Time.timeScale = (float)1;
				Application.LoadLevel("gamePlayScene");
				this.Invoke("onceDelay", 0.30000001f);
			}

			if (GUI.Button(new Rect(scale.x + this.originalWidth / 2 - 300, scale.y + this.originalHeight / 2 + 550, (float)582, (float)172), string.Empty, menu))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				Time.timeScale = (float)1;
				Application.LoadLevel("mainMenuScene");
				this.Invoke("onceDelay", 0.30000001f);
			}

			if (deersMovementScript.disableNextButton)
			{
				if (this.once)
				{
					PlayerPrefs.SetString("HzShow", "true");
					PlayerPrefs.Save();
					this.once = false;
				}

				if (GUI.Button(new Rect(scale.x + this.originalWidth / 2 + 400, scale.y + this.originalHeight / 2 + 550, (float)582, (float)172), string.Empty, next))
				{
					GameObject.Find("otherSounds").SendMessage("buttonHitSound");

					if (PlayerPrefs.GetInt("levelNo") < 4)
					{
						this.objectiveFlag = false;
						shooting_Script.huntStatus = true;
						Time.timeScale = (float)1;
						Application.LoadLevel("gamePlayScene");
					}
					else if (PlayerPrefs.GetInt("levelNo") > 3 && PlayerPrefs.GetInt("levelNo") < 6
						&& (PlayerPrefs.GetInt("gun2status") == 1 || PlayerPrefs.GetInt("gun3status") == 1 || PlayerPrefs.GetInt("gun4status") == 1))
					{
						this.objectiveFlag = false;
						shooting_Script.huntStatus = true;
						Time.timeScale = (float)1;
						Application.LoadLevel("gamePlayScene");
					}
					else if (PlayerPrefs.GetInt("levelNo") > 5 && PlayerPrefs.GetInt("levelNo") < 8
						&& (PlayerPrefs.GetInt("gun3status") == 1 || PlayerPrefs.GetInt("gun4status") == 1))
					{
						this.objectiveFlag = false;
						shooting_Script.huntStatus = true;
						Time.timeScale = (float)1;
						Application.LoadLevel("gamePlayScene");
					}
					else if (PlayerPrefs.GetInt("levelNo") > 7 && PlayerPrefs.GetInt("levelNo") < 11 && PlayerPrefs.GetInt("gun4status") == 1)
					{
						this.objectiveFlag = false;
						shooting_Script.huntStatus = true;
						Time.timeScale = (float)1;
						Application.LoadLevel("gamePlayScene");
					}
					else
					{
						Time.timeScale = (float)1;
						Application.LoadLevel("NotificationScene");
					}

					this.Invoke("onceDelay", 0.30000001f);
				}
			}

			if (this.once)
			{
				PlayerPrefs.SetString("HzShow", "true");
				PlayerPrefs.Save();
				this.once = false;
			}
		}

		GUI.matrix = matrix;
	}

	public virtual void instentiateBulletForFire()
	{
		if (bullet_Script.magzinCounter != 0)
		{
			if (Time.time < this.nextFire)
			{
				return;
			}
			this.nextFire = Time.time + this.fireRate;
			Vector3 position = this.shotSpawn.position;
			Quaternion rotation = this.shotSpawn.rotation;
			UnityEngine.Object.Instantiate(this.shot, position, rotation);
			bullet_Script.fired = true;
			bullet_Script.magzinCounter--;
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

	public virtual void onceDelay()
	{
		this.once = true;
	}

	public virtual void makeBullets()
	{
		int length = 10;
		GUI.skin = this.aTextureSkin;
		for (int i = 0; i < bullet_Script.magzinCounter; i++)
		{
			if (!this.aTexture)
			{
				Debug.LogError("Assign a Texture in the inspector.");
				break;
			}
			Rect position = new Rect(scale.x + this.originalWidth / 2 - 1050 + length, scale.y + this.originalHeight / 2 - 490, (float)15, (float)100);
			Texture image = this.aTexture;
			GUI.DrawTexture(position, image);
			length += 20;
		}
	}

	public virtual void setGunRange()
	{
		this.gun = GameObject.FindGameObjectWithTag("gun");
		Debug.Log(RuntimeServices.op_Addition("gun: ", this.gun));

		if (this.gun.name == "gun1")
		{
			shooting_Script.gunRange = (float)30;
		}
		if (this.gun.name == "gun2")
		{
			shooting_Script.gunRange = (float)40;
		}
		if (this.gun.name == "gun3")
		{
			shooting_Script.gunRange = (float)50;
		}
		if (this.gun.name == "gun4")
		{
			shooting_Script.gunRange = (float)60;
		}
	}

	public virtual void Main()
	{
	}
}
