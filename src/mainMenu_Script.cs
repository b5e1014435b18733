/*
 * Runs the main menu. Awake collects every object tagged soundobj, and Update destroys all but the
 * first, so only soundObj[0] remains. OnGUI scales a 2048x1536 layout to the screen and shows
 * either a credits view or the menu. The menu shows total cash from PlayerPrefs and buttons for
 * play, more games, change gun and a sound toggle stored under flagForSound. Escape quits the app.
 */
using System;
using UnityEngine;

[Serializable]
public class mainMenu_Script : MonoBehaviour
{
	private	float		originalWidth;
	private	float		originalHeight;
	private	Vector3	scale;
	public	GUISkin		playGameSkin;
	public	GUISkin		moreGameSkin;
	public	GUISkin		creditsSkin;
	public	GUISkin		soundEnableSkin;
	public	Texture		background;
	public	Texture		credittexture;
	private	bool		showCredits;
	public	GUIStyle	labelFont;
	public	GUIStyle	muteSound;
	public	GUIStyle	changeGunButton;
	public	GameObject[] soundObj;
	private int gameObjectCounter;
	
	public mainMenu_Script()
	{
		originalWidth = 2048f;
		originalHeight = 1536f;
	}
	
	public virtual void Awake()
	{
		soundObj = GameObject.FindGameObjectsWithTag("soundobj");
		// Counts the found objects one by one, so gameObjectCounter ends equal to
		// soundObj.Length.
		for (int i = 0; i < soundObj.Length; i++)
		{
			gameObjectCounter++;
		}
		Debug.Log(gameObjectCounter);
	}
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.Quit();
		}
		// Destroys from the last index down to index 1: with three found, indexes 2 and 1 go
		// and the counter drops to 1, so the loop does nothing on later frames.
		for (int i = gameObjectCounter; i >= 2; i--)
		{
			UnityEngine.Object.Destroy(soundObj[i - 1]);
			gameObjectCounter--;
		}
	}
	
	public virtual void OnGUI()
	{
		// Ratio of screen to reference size, for example 0.5 on a 1024x768 screen; it is used as
		// the GUI matrix scale, so the rects below are in reference units.
		scale.x = (Screen.width / originalWidth);
		scale.y = (Screen.height / originalHeight);
		scale.z = 1;
		
		Matrix4x4 backupMatrix = GUI.matrix;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin.button.fontSize=30;
		
		if (showCredits)
		{
			GUI.DrawTexture(new Rect(0, 0, scale.x + originalWidth, scale.y + originalHeight), credittexture);
			if (GUI.Button(new Rect((scale.x + originalWidth/2) - 1000, (scale.y + originalHeight/2) + 550, 128, 128), "", creditsSkin.GetStyle("back")))
			{
				showCredits = false;
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(0, 0, scale.x + originalWidth, scale.y + originalHeight), background);
			GUI.Label(new Rect((scale.x + originalWidth/2) - 800, (scale.y + originalHeight/2) - 720, 600, 600), PlayerPrefs.GetInt("totalCash").ToString(), labelFont);
			GUI.skin = playGameSkin;
			if (GUI.Button(new Rect((scale.x + originalWidth/2) + 260, (scale.y + originalHeight/2) - 240, 760, 200), ""))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				Application.LoadLevel("Levels");
			}
			
			GUI.skin = moreGameSkin;
			if (GUI.Button(new Rect((scale.x + originalWidth/2) + 260, (scale.y + originalHeight/2) + 150, 760, 200), ""))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				// On Android this opens a store page in the browser; on other platforms it loads a
				// scene.
				if (Application.platform == RuntimePlatform.Android)
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				}
				else
				{
					Application.LoadLevel("MoreGamesScene");
				}
			}
			
			if (GUI.Button(new Rect((scale.x + originalWidth/2) + 260, (scale.y + originalHeight/2) - 50, 760, 200), "", changeGunButton))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				Application.LoadLevel("gunsInventoryScene");
				AdsManager.SharedObject().HideBanner();
			}
			
			// A stored 1 means sound is off: the muteSound button then sets the flag to 0 and the
			// volume to 1, and the other branch does the reverse.
			if (PlayerPrefs.GetInt("flagForSound") == 1)
			{
				if (GUI.Button(new Rect((scale.x + originalWidth/2) + 700, (scale.y + originalHeight/2) + 550, 300, 200), "", muteSound))
				{
					PlayerPrefs.SetInt("flagForSound", 0);
					AudioListener.volume = 1;
				}
			}
			else
			{
				GUI.skin = soundEnableSkin;
				if (GUI.Button(new Rect((scale.x + originalWidth/2) + 700, (scale.y + originalHeight/2) + 550, 300, 200), ""))
				{
					PlayerPrefs.SetInt("flagForSound", 1);
					AudioListener.volume = 0;
				}
			}
		}
		GUI.matrix = backupMatrix;
	}
}
