/*
 * Counts down the level's time limit and ends the hunt when it runs out. Awake fixes a start point
 * per level. OnGUI derives the remaining seconds from Time.time each frame and draws them as
 * minutes and seconds. At zero it writes the failure result into deersMovementScript's statics and
 * sets shooting_Script.huntStatus false, so that script shows the result screen.
 */
using System;
using UnityScript.Lang;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
[Serializable]
public class timer_Script : MonoBehaviour
{
	private float startTime;

	[NonSerialized]
	public static int restSeconds;

	private int roundedRestSeconds;

	private int displaySeconds;

	private int displayMinutes;

	private string text;

	[NonSerialized]
	public static bool timerFlag = true;

	public int countDownSeconds;

	public bool AdCalled;

	private float originalWidth = 2048f;

	private float originalHeight = 1536f;

	private Vector3 scale;

	public GUIStyle labelFont;

	public GameObject PauseGameobject;

	/// <summary>
	/// Each level adds between 30 and 60 seconds to the clock by moving startTime into the future.
	/// A level outside 1 to 15 leaves startTime at 0.
	/// </summary>
	public virtual void Awake()
	{
		int levelNo = PlayerPrefs.GetInt("levelNo");

		if (levelNo == 1)
		{
			this.startTime = Time.time + 60;
		}
		else if (levelNo == 2)
		{
			this.startTime = Time.time + 60;
		}
		else if (levelNo == 3)
		{
			this.startTime = Time.time + 60;
		}
		else if (levelNo == 4)
		{
			this.startTime = Time.time + 50;
		}
		else if (levelNo == 5)
		{
			this.startTime = Time.time + 50;
		}
		else if (levelNo == 6)
		{
			this.startTime = Time.time + 45;
		}
		else if (levelNo == 7)
		{
			this.startTime = Time.time + 45;
		}
		else if (levelNo == 8)
		{
			this.startTime = Time.time + 40;
		}
		else if (levelNo == 9)
		{
			this.startTime = Time.time + 35;
		}
		else if (levelNo == 10)
		{
			this.startTime = Time.time + 30;
		}
		else if (levelNo == 11)
		{
			this.startTime = Time.time + 60;
		}
		else if (levelNo == 12)
		{
			this.startTime = Time.time + 60;
		}
		else if (levelNo == 13)
		{
			this.startTime = Time.time + 60;
		}
		else if (levelNo == 14)
		{
			this.startTime = Time.time + 60;
		}
		else if (levelNo == 15)
		{
			this.startTime = Time.time + 60;
		}
	}

	public virtual void Start()
	{
		this.PauseGameobject = GameObject.Find("pauseController");
	}

	public virtual void OnGUI()
	{
		scale.x = Screen.width / this.originalWidth;
		scale.y = Screen.height / this.originalHeight;
		scale.z = 1;
		Matrix4x4 matrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin.button.fontSize = 30;
		// Remaining time is countDownSeconds plus the level bonus minus the time elapsed. With
		// countDownSeconds 30 on level 4 (bonus 50), 20 seconds after Awake gives 30 - (20 - 50) =
		// 60, shown as 01:00.
		timer_Script.restSeconds = (int)(this.countDownSeconds - (Time.time - this.startTime));

		if (timer_Script.restSeconds == 60)
		{
			MonoBehaviour.print("One Minute Left");
		}

		if (timer_Script.restSeconds == 0)
		{
			Debug.Log("Level Failed");

			// The PlayerPrefs flag is saved only once per instance, guarded by AdCalled. The rest
			// of this block repeats every frame while restSeconds is 0.
			if (!this.AdCalled)
			{
				PlayerPrefs.SetInt("HeyZapCaller", 1);
				PlayerPrefs.Save();
				this.AdCalled = true;
			}

			deersMovementScript.stringForHuntComplete = "Hunt Failed";
			deersMovementScript.enableNextButton = false;
			shooting_Script.huntStatus = false;
			deersMovementScript.resultingCash = deersMovementScript.reward + deersMovementScript.cashForLegShot + deersMovementScript.cashForBodyShot + deersMovementScript.cashForHeadShot;
		}

		roundedRestSeconds = Mathf.CeilToInt(restSeconds);
		this.displaySeconds = roundedRestSeconds % 60;
		this.displayMinutes = roundedRestSeconds / 60;
		this.text = string.Format("{0:00}:{1:00}", this.displayMinutes, this.displaySeconds);
		GUI.Label(new Rect(scale.x + this.originalWidth / 2 - 770, scale.y + this.originalHeight / 2 - 600, 200, 200), this.text, labelFont);
		GUI.matrix = matrix;
	}
}
