/*
 * Pauses and resumes play from an on-screen button. Pausing disables the shooting, zooming and
 * timer scripts, hides the shoot button, joystick, background and music, clears
 * GO_Shooting.shootbuttonFlag and shows a banner. The pause menu then offers resume, which
 * reverses all of that, replay or menu. Button presses only set the resumed, restarted and
 * called_mainMenu flags, which are acted on later in the same OnGUI pass.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseController_Script : MonoBehaviour
{
	private	float		originalWidth;
	private	float		originalHeight;
	private	Vector3	scale;
	public	GUISkin		skin;
	public	GUIStyle	customeStyle;
	public	bool		paused;
	public	bool		resumed;
	public	bool		restarted;
	public	bool		called_mainMenu;
	public	Texture		pauseMenu;
	public	GUISkin		pauseButtonSkin;
	public	GameObject	objectWithShootingScript;
	public	GameObject	objectWithZoomingScript;
	public	GameObject	joystickObject;
	public	GameObject	gamePlayBackground;
	public	GameObject	shootButon;
	public	GameObject	bgSound;
	public	bool		AdCalled;
	private	GameObject	goHZ;
	
	public PauseController_Script()
	{
		originalWidth = 2048f;
		originalHeight = 1536f;
	}
	
	public virtual void Start()
	{
		paused=false;
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnGUI()
	{
		scale.x = (Screen.width / originalWidth);
		scale.y = (Screen.height / originalHeight);
		scale.z = 1;
		
		Matrix4x4 backupMatrix = GUI.matrix;
		GUI.skin = skin;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin.button.fontSize=30;
		
		if (paused)
		{
			// This is reapplied on every GUI pass while paused, so game time stays frozen until a
			// branch below sets it back to 1.
			Time.timeScale = 0;
			// Coordinates are in 2048x1536 reference units, scaled to the screen by the matrix set
			// above.
			GUI.DrawTexture(new Rect((scale.x + originalWidth/4) - 150, (scale.y + originalHeight/4) - 100, 1330, 930), pauseMenu);
			if (GUI.Button(new Rect((scale.x + originalWidth/2) - 300, (scale.y + originalHeight/2) - 200, 582, 172), "", pauseButtonSkin.GetStyle("resume")))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				resumed = true;
				objectWithShootingScript.GetComponent<shooting_Script>().enabled = true;
				shootButon.SetActive(true);
				objectWithZoomingScript.GetComponent<CameraZooming_Script>().enabled = true;
				objectWithZoomingScript.GetComponent<timer_Script>().enabled = true;
				joystickObject.SetActive(true);
				gamePlayBackground.SetActive(true);
				GO_Shooting.shootbuttonFlag = true;
				bgSound.SetActive(true);
			}
			if (GUI.Button(new Rect((scale.x + originalWidth/2) - 300, (scale.y + originalHeight/2), 582, 172), "", pauseButtonSkin.GetStyle("replay")))
			{
				if(GameObject.Find("otherSounds"))
					GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				restarted = true;
				GO_Shooting.shootbuttonFlag = true;
			}
			if (GUI.Button(new Rect((scale.x + originalWidth/2) - 300, (scale.y + originalHeight/2) + 180, 582, 172), "", pauseButtonSkin.GetStyle("menu")))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				called_mainMenu = true;
				GO_Shooting.shootbuttonFlag = true;
			}
			// This is handled after the buttons so a resume press takes effect in the same pass:
			// the banner is hidden, time restarts and both flags clear, so the next pass shows the
			// pause button again.
			if (resumed)
			{
				AdsManager.SharedObject().HideBanner();
				Time.timeScale = 1;
				resumed = false;
				paused = false;
			}
			// Time is restored before loading because timeScale is global and would otherwise stay
			// 0 in the loaded scene.
			if (restarted)
			{
				Debug.Log("restarted");
				Time.timeScale=1;
				Application.LoadLevel("LoadingScene");
			}
			if (called_mainMenu)
			{
				Time.timeScale = 1;
				Application.LoadLevel("mainMenuScene");
			}
		}
		else
		{
			if (GUI.Button(new Rect((scale.x + originalWidth) - 200, (scale.y) + 160, 176, 188), "", pauseButtonSkin.GetStyle("pause")))
			{
				if(GameObject.Find("otherSounds"))
					GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				paused = true;
				objectWithShootingScript.GetComponent<shooting_Script>().enabled = false;
				shootButon.SetActive(false);
				objectWithZoomingScript.GetComponent<CameraZooming_Script>().enabled = false;
				objectWithZoomingScript.GetComponent<timer_Script>().enabled = false;
				joystickObject.SetActive(false);
				gamePlayBackground.SetActive(false);
				GO_Shooting.shootbuttonFlag = false;
				bgSound.SetActive(false);
				// Records HzShow as "true" and saves PlayerPrefs immediately, before the banner is
				// requested.
				PlayerPrefs.SetString("HzShow", "true");
				PlayerPrefs.Save();
				AdsManager.SharedObject().ShowBanner();
			}
		}
		GUI.matrix = backupMatrix;
	}
	
	/// <summary>
	/// Sets the replay flag from outside; it is acted on only while paused, in the next OnGUI pass.
	/// </summary>
	public virtual void changeRestartValue()
	{
		restarted=true;
	}
}
