/*
 * Draws the level-select screen with immediate-mode GUI: a full-screen background, a five-by-two
 * grid of ten level buttons and a back button, all laid out in a 2048x1536 reference space that is
 * scaled to the real screen. Level 1 is always drawn unlocked, while each other level reads its
 * PlayerPrefs flag flagForlevelNoN to pick the unlocked or locked style. An unlocked click stores
 * the level number in levelNo and loads LoadingScene. Levels 4 to 10 first compare the equipped
 * gun (setGun) with owned guns (gunNstatus) and otherwise load NotificationScene, sometimes
 * setting suggestion. Update and the level 1 button share attackTime and canAttack to drop repeat
 * level 1 loads within waitTime seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class levelsScript : MonoBehaviour
{
	/// <summary>
	/// Reference resolution the button rectangles are written in; OnGUI divides the real screen
	/// size by these to get the GUI scale.
	/// </summary>
	private float originalWidth = 2048f;		
	private float originalHeight = 1536f;		
	private Vector3 scale;
	public GUISkin skin;
	public GUIStyle customStyleforUnlocked;
	public GUIStyle customeStyleForlocked;
	public GUIStyle customeStyleFornext;
	public GUIStyle customeStyleForprevious;
	public GUIStyle customeStyleForextback;
	public Texture levelBackground;
	public bool flag;
	public AudioSource asource;
	public AudioClip clip;
	public float attackTime;
	public float waitTime = 1f;
	public bool canAttack = true;
	public GUIStyle labelFont;

	public void Start()
	{
		// Start replaces whatever styles were assigned in the inspector with the skin's named
		// styles, so the skin must define all five names.
		customStyleforUnlocked = skin.GetStyle("levelUnlocked");
		customeStyleForlocked = skin.GetStyle("levellocked");
		customeStyleFornext = skin.GetStyle("next");
		customeStyleForprevious = skin.GetStyle("previous");				
		customeStyleForextback = skin.GetStyle("back");			
		// Any inspector value for waitTime is overridden here, so the level 1 cooldown is always
		// one second.
		waitTime = 1f;
		AdsManager.SharedObject().ShowBanner();
	}

	/// <summary>
	/// Clears the level 1 cooldown once more than waitTime has passed since the last level 1 click:
	/// with attackTime 5 and waitTime 1, canAttack becomes true on the first frame after 6 seconds.
	/// </summary>
	public void Update()
	{
		if (canAttack == false)
		{
			if (!(Time.time <= attackTime + waitTime))
			{
				canAttack = true;
			}
		}
	}

	/// <summary>
	/// Runs once per GUI event, so every button is rebuilt and its unlock flag re-read from
	/// PlayerPrefs on each call.
	/// </summary>
	public void OnGUI()
	{
		// This is the background Texture
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelBackground);
		// Copy the current GUI matrix so we can restore it at the end of this function
		scale.x = Screen.width / originalWidth;		
		scale.y = Screen.height / originalHeight;		
		scale.z = 1;										
		// GUI.matrix is shared by every OnGUI caller, so the unscaled matrix is kept here and put
		// back at the end.
		Matrix4x4 tmp = GUI.matrix;						
		GUI.skin = skin;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		// Rectangles are in reference units because the matrix scales them: on a 1024x768 screen
		// scale is 0.5, x is 0.5 + 1024 - 850 = 174.5 units, and the 304-unit button is drawn
		// about 87 pixels from the left and 152 pixels wide.
		if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 850, scale.y + (originalHeight / 2) - 400, 304, 304), "1", customStyleforUnlocked))
		{
			asource.PlayOneShot(clip);
			// levelNo is written and attackTime refreshed on every click, even one that the
			// cooldown then blocks, so rapid clicks keep pushing the reset further out.
			PlayerPrefs.SetInt("levelNo", 1);
			attackTime = Time.time;
			// Only the first click within the cooldown loads the scene; the flag is cleared again
			// by Update.
			if (canAttack == true)
			{
				canAttack = false;
				Application.LoadLevel("LoadingScene");
			}
		}
		// PlayerPrefs.GetInt returns 0 for a key that was never set, so a level stays locked until
		// its flag is written as 1.
		if (PlayerPrefs.GetInt("flagForlevelNo2") == 1)
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 500, scale.y + (originalHeight / 2) - 400, 304, 304), "2", customStyleforUnlocked))
			{
				asource.PlayOneShot(clip);
				PlayerPrefs.SetInt("levelNo", 2);
				Application.LoadLevel("LoadingScene");
			}
		}
		else
		{
			// A locked level is still a button so it draws in the grid, but its click is ignored.
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 500, scale.y + (originalHeight / 2) - 400, 304, 304), "2", customeStyleForlocked))
			{
			}
		}
		if (PlayerPrefs.GetInt("flagForlevelNo3") == 1)
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 150, scale.y + (originalHeight / 2) - 400, 304, 304), "3", customStyleforUnlocked))
			{
				asource.PlayOneShot(clip);
				PlayerPrefs.SetInt("levelNo", 3);
				Application.LoadLevel("LoadingScene");
			}
		}
		else
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 150, scale.y + (originalHeight / 2) - 400, 304, 304), "3", customeStyleForlocked))
			{
			}
		}
		if (PlayerPrefs.GetInt("flagForlevelNo4") == 1)
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) + 200, scale.y + (originalHeight / 2) - 400, 304, 304), "4", customStyleforUnlocked))
			{
				asource.PlayOneShot(clip);
				// Levels 4 and 5 load only when the equipped gun is gun 2, 3 or 4 and that gun is
				// owned; for example setGun 3 with gun3status 1 loads, setGun 3 with gun3status 0
				// does not.
				if (PlayerPrefs.GetInt("gun2status") == 1 && PlayerPrefs.GetInt("setGun") == 2 || PlayerPrefs.GetInt("gun3status") == 1 && PlayerPrefs.GetInt("setGun") == 3 || PlayerPrefs.GetInt("gun4status") == 1 && PlayerPrefs.GetInt("setGun") == 4)
				{
					PlayerPrefs.SetInt("levelNo", 4);
					Application.LoadLevel("LoadingScene");
				}
				else if (PlayerPrefs.GetInt("setGun") == 1 && PlayerPrefs.GetInt("gun2status") == 1)
				{
					// This branch is taken only when gun 1 is equipped and gun 2 is owned;
					// suggestion tells NotificationScene to show its change-gun view instead of
					// the buy view.
					PlayerPrefs.SetInt("suggestion", 1);
					Application.LoadLevel("NotificationScene");
				}
				else
				{
					// Any other gun state reaches NotificationScene with suggestion left
					// unchanged.
					Application.LoadLevel("NotificationScene");
				}
			}
		}
		else
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) + 200, scale.y + (originalHeight / 2) - 400, 304, 304), "4", customeStyleForlocked))
			{
			}
		}
		if (PlayerPrefs.GetInt("flagForlevelNo5") == 1)
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) + 550, scale.y + (originalHeight / 2) - 400, 304, 304), "5", customStyleforUnlocked))
			{
				asource.PlayOneShot(clip);
				if (PlayerPrefs.GetInt("gun2status") == 1 && PlayerPrefs.GetInt("setGun") == 2 || PlayerPrefs.GetInt("gun3status") == 1 && PlayerPrefs.GetInt("setGun") == 3 || PlayerPrefs.GetInt("gun4status") == 1 && PlayerPrefs.GetInt("setGun") == 4)
				{
					PlayerPrefs.SetInt("levelNo", 5);
					Application.LoadLevel("LoadingScene");
				}
				else if (PlayerPrefs.GetInt("setGun") == 1 && PlayerPrefs.GetInt("gun2status") == 1)
				{
					PlayerPrefs.SetInt("suggestion", 1);
					Application.LoadLevel("NotificationScene");
				}
				else
				{
					Application.LoadLevel("NotificationScene");
				}
			}
		}
		else
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) + 550, scale.y + (originalHeight / 2) - 400, 304, 304), "5", customeStyleForlocked))
			{
			}
		}
		if (PlayerPrefs.GetInt("flagForlevelNo6") == 1)
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 850, scale.y + (originalHeight / 2), 304, 304), "6", customStyleforUnlocked))
			{
				asource.PlayOneShot(clip);
				// Levels 6 and 7 raise the bar to an owned gun 3 or 4 that is also equipped.
				if (PlayerPrefs.GetInt("gun3status") == 1 && PlayerPrefs.GetInt("setGun") == 3 || PlayerPrefs.GetInt("gun4status") == 1 && PlayerPrefs.GetInt("setGun") == 4)
				{
					PlayerPrefs.SetInt("levelNo", 6);
					Application.LoadLevel("LoadingScene");
				}
				else if ((PlayerPrefs.GetInt("setGun") == 1 || PlayerPrefs.GetInt("setGun") == 2) && PlayerPrefs.GetInt("gun3status") == 1)
				{
					// Set when gun 1 or 2 is equipped while gun 3 is owned.
					PlayerPrefs.SetInt("suggestion", 1);
					Application.LoadLevel("NotificationScene");
				}
				else
				{
					Application.LoadLevel("NotificationScene");
				}
			}
		}
		else
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 850, scale.y + (originalHeight / 2), 304, 304), "6", customeStyleForlocked))
			{
			}
		}
		if (PlayerPrefs.GetInt("flagForlevelNo7") == 1)
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 500, scale.y + (originalHeight / 2), 304, 304), "7", customStyleforUnlocked))
			{
				asource.PlayOneShot(clip);
				if (PlayerPrefs.GetInt("gun3status") == 1 && PlayerPrefs.GetInt("setGun") == 3 || PlayerPrefs.GetInt("gun4status") == 1 && PlayerPrefs.GetInt("setGun") == 4)
				{
					PlayerPrefs.SetInt("levelNo", 7);
					Application.LoadLevel("LoadingScene");
				}
				else if ((PlayerPrefs.GetInt("setGun") == 1 || PlayerPrefs.GetInt("setGun") == 2) && PlayerPrefs.GetInt("gun3status") == 1)
				{
					PlayerPrefs.SetInt("suggestion", 1);
					Application.LoadLevel("NotificationScene");
				}
				else
				{
					Application.LoadLevel("NotificationScene");
				}
			}
		}
		else
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 500, scale.y + (originalHeight / 2), 304, 304), "7", customeStyleForlocked))
			{
			}
		}
		if (PlayerPrefs.GetInt("flagForlevelNo8") == 1)
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 150, scale.y + (originalHeight / 2), 304, 304), "8", customStyleforUnlocked))
			{
				asource.PlayOneShot(clip);
				// Levels 8 to 10 load only with gun 4 owned and equipped; equipping 1, 2 or 3
				// while owning gun 4 gives the suggestion path.
				if (PlayerPrefs.GetInt("gun4status") == 1 && PlayerPrefs.GetInt("setGun") == 4)
				{
					PlayerPrefs.SetInt("levelNo", 8);
					Application.LoadLevel("LoadingScene");
				}
				else if ((PlayerPrefs.GetInt("setGun") == 1 || PlayerPrefs.GetInt("setGun") == 2 || PlayerPrefs.GetInt("setGun") == 3) && PlayerPrefs.GetInt("gun4status") == 1)
				{
					PlayerPrefs.SetInt("suggestion", 1);
					Application.LoadLevel("NotificationScene");
				}
				else
				{
					Application.LoadLevel("NotificationScene");
				}
			}
		}
		else
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 150, scale.y + (originalHeight / 2), 304, 304), "8", customeStyleForlocked))
			{
			}
		}
		if (PlayerPrefs.GetInt("flagForlevelNo9") == 1)
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) + 200, scale.y + (originalHeight / 2), 304, 304), "9", customStyleforUnlocked))
			{
				asource.PlayOneShot(clip);
				if (PlayerPrefs.GetInt("gun4status") == 1 && PlayerPrefs.GetInt("setGun") == 4)
				{
					PlayerPrefs.SetInt("levelNo", 9);
					Application.LoadLevel("LoadingScene");
				}
				else if ((PlayerPrefs.GetInt("setGun") == 1 || PlayerPrefs.GetInt("setGun") == 2 || PlayerPrefs.GetInt("setGun") == 3) && PlayerPrefs.GetInt("gun4status") == 1)
				{
					PlayerPrefs.SetInt("suggestion", 1);
					Application.LoadLevel("NotificationScene");
				}
				else
				{
					Application.LoadLevel("NotificationScene");
				}
			}
		}
		else
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) + 200, scale.y + (originalHeight / 2), 304, 304), "9", customeStyleForlocked))
			{
			}
		}
		if (PlayerPrefs.GetInt("flagForlevelNo10") == 1)
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) + 550, scale.y + (originalHeight / 2), 304, 304), "10", customStyleforUnlocked))
			{
				asource.PlayOneShot(clip);
				if (PlayerPrefs.GetInt("gun4status") == 1 && PlayerPrefs.GetInt("setGun") == 4)
				{
					PlayerPrefs.SetInt("levelNo", 10);
					Application.LoadLevel("LoadingScene");
				}
				else if ((PlayerPrefs.GetInt("setGun") == 1 || PlayerPrefs.GetInt("setGun") == 2 || PlayerPrefs.GetInt("setGun") == 3) && PlayerPrefs.GetInt("gun4status") == 1)
				{
					PlayerPrefs.SetInt("suggestion", 1);
					Application.LoadLevel("NotificationScene");
				}
				else
				{
					Application.LoadLevel("NotificationScene");
				}
			}
		}
		else
		{
			if (GUI.Button(new Rect(scale.x + (originalWidth / 2) + 550, scale.y + (originalHeight / 2), 304, 304), "10", customeStyleForlocked))
			{
			}
		}
		// The back button sits below the grid at the left edge of the reference space;
		// GameObject.Find needs an object named otherSounds to exist or the SendMessage call has
		// nothing to act on.
		if (GUI.Button(new Rect(scale.x + (originalWidth / 2) - 1150, scale.y + (originalHeight / 2) + 550, 776, 172), string.Empty, customeStyleForextback))
		{
			GameObject.Find("otherSounds").SendMessage("buttonHitSound");
			Application.LoadLevel("mainMenuScene");
		}
		// Restores the matrix saved before scaling so later GUI drawing is not scaled.
		GUI.matrix = tmp;
	}

	public IEnumerator startRoutine()
	{
		yield return new WaitForSeconds(0.5f);
	}
}
