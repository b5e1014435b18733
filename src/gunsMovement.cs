/*
 * Runs a gun-selection gallery scaled to a 2048x1536 reference layout, with four gun models that
 * slide to match the gun currently chosen. Next and back buttons step `counter` from 0 to 3.
 * Update moves the guns by `counter`, and OnGUI uses it to pick which hunt or buy button to draw.
 * Ownership, cash and the chosen gun are kept in PlayerPrefs under "gunNstatus", "totalCash" and
 * "setGun". A buy button only opens the confirmation dialog, and the cash is taken off when Yes is
 * pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class gunsMovement : MonoBehaviour
{
	/// <summary>
	/// Reference resolution that all GUI rects below are laid out in; OnGUI scales it to the real
	/// screen.
	/// </summary>
	private float originalWidth = 2048f;
	private float originalHeight = 1536f;
	private Vector3 scale;

	/// <summary>
	/// Needs at least seven entries, because Update reads up to target[counter+3] and counter can
	/// reach 3.
	/// </summary>
	public Transform[] target;
	public Transform[] gun;
    public float speed;

	/// <summary>
	/// Index of the gun on show, kept within 0..3 because next is drawn only below 3 and back only
	/// above 0.
	/// </summary>
	private int counter;
	
	public GUIStyle nextButton;
	public GUIStyle backButton;
	public GUIStyle backToSceneButton;
	
	public GUIStyle startHunt;
	public GUIStyle buyGun;
	public GUIStyle yesButton;
	public GUIStyle noButton;
	public Texture confirmationWindow;
	/// <summary>
	/// While false, the purchase dialog replaces the gallery and the navigation buttons are not
	/// drawn, so counter cannot change until Yes or No is pressed.
	/// </summary>
	private bool confirmationFlag = true;
	
	private int totalDummyCash;
	public GUIStyle labelFont;
	
	public GUITexture[] gunsGalleryBackground;
	
	private int gun2Price = 1500;
	private int gun3Price = 2500;
	private int gun4Price = 3500;
	

// Use this for initialization
	public virtual void  Start ()
	{
		speed = 20;
		counter = 0;
		
		GameObject.Find("AdmobBannerPersistent").SendMessage("HideBanner");
		
		
	}

// Update is called once per frame
	public virtual void  Update ()
	{
		float delStep = speed*Time.deltaTime;
		// Each gun heads for a target shifted by counter, so the whole row slides together; at
		// counter 2, gun[0..3] go to target[5], [4], [3] and [2].
		gun[0].position = Vector3.MoveTowards(gun[0].position, target[counter+3].position, delStep);
		gun[1].position = Vector3.MoveTowards(gun[1].position, target[counter+2].position, delStep);
		gun[2].position = Vector3.MoveTowards(gun[2].position, target[counter+1].position, delStep);
		gun[3].position = Vector3.MoveTowards(gun[3].position, target[counter].position, delStep);
		Debug.Log ("counting"+counter);
	}
	
	
	
	public virtual void  OnGUI ()
	{
		// For example, a 1024x768 screen gives a scale of 0.5 on both axes, so a button rect at x
		// 1804 in reference units is drawn at x 902.
		scale.x = Screen.width / originalWidth; // calculate scale on x axis
		scale.y = Screen.height / originalHeight; // calculate scale on y axis
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		GUI.skin.button.fontSize = 30;
		// Shows the cash stored in PlayerPrefs, which is read again on every GUI pass, so a
		// purchase shows up on the next frame.
		GUI.Label (new Rect(scale.x + originalWidth/2 - 800, scale.y + originalHeight/2 - 720, 600, 600),PlayerPrefs.GetInt("totalCash").ToString(),labelFont);
		
		 if(confirmationFlag)
		 {
		
			//NEXT SECTION
			if(counter<3)
			{
				if(GUI.Button(new Rect(scale.x + originalWidth/2 + 780, scale.y + originalHeight/2 - 100, 232, 298), string.Empty,nextButton))
				{
					GameObject.Find("otherSounds").SendMessage("buttonHitSound");
					counter+=1;
				}
			}
			//PREVIOUS SECTION
			if(counter>0)
			{
				if(GUI.Button(new Rect(scale.x + originalWidth/2 - 1010, scale.y + originalHeight/2 - 100, 232, 298), string.Empty, backButton))
				{
					GameObject.Find("otherSounds").SendMessage("buttonHitSound");
					counter-=1;
				}
			}
			//BACK TO SCENE
			if (GUI.Button(new Rect(scale.x + originalWidth / 2 - 1150, scale.y + originalHeight / 2 + 550, 776, 172), string.Empty, backToSceneButton))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				Application.LoadLevel("mainMenuScene");
				
				AdsManager.SharedObject().ShowBanner();
			}

			//START HUNT WITH GUN 1
			if(counter==0)
			{
				// Background 1 goes with a gun that can be hunted with, and background 0 goes with
				// one that must still be bought.
				gunsGalleryBackground[0].enabled = false;
				gunsGalleryBackground[1].enabled = true;
				
				if(GUI.Button(new Rect(scale.x + originalWidth/2 + 250, scale.y + originalHeight/2 + 550, 776, 172), string.Empty, startHunt))  
				{
					// Gun 1 has no buy path, so choosing it also marks it as owned.
					PlayerPrefs.SetInt("setGun", 1);
					GameObject.Find("otherSounds").SendMessage("buttonHitSound");
					PlayerPrefs.SetInt("gun1status", 1);
					Application.LoadLevel("Levels");
				}
			}
			//START HUNT WITH GUN 2
			if(counter==1)
			{
				if(PlayerPrefs.GetInt("gun2status")==0)
				{
					gunsGalleryBackground[0].enabled = true;
					gunsGalleryBackground[1].enabled = false;
					
					if(GUI.Button(new Rect(scale.x + originalWidth/2 + 300, scale.y + originalHeight/2 + 550, 776, 172), string.Empty, buyGun))
					{  
						GameObject.Find("otherSounds").SendMessage("buttonHitSound");
						// Only checks that the player can pay; the price is not taken off here.
						if(PlayerPrefs.GetInt("totalCash")>= gun2Price)
							confirmationFlag = false;					
						else
							Debug.Log("You have not enough money to buy a gun");
					}
					GUI.Label (new Rect(scale.x + originalWidth / 2 - 150, scale.y + originalHeight / 2 + 240, 600, 600),gun2Price.ToString(),labelFont);
				}
				else
				{
					gunsGalleryBackground[0].enabled = false;
					gunsGalleryBackground[1].enabled = true;
					if(GUI.Button(new Rect(scale.x + originalWidth/2 + 250, scale.y + originalHeight/2 + 550, 776, 172), string.Empty, startHunt))
					{  
						GameObject.Find("otherSounds").SendMessage("buttonHitSound");
						PlayerPrefs.SetInt("setGun", 2);
						Application.LoadLevel("Levels");
					}
				}
			}
			//START HUNT WITH GUN 3
			if(counter==2)
			{
				if(PlayerPrefs.GetInt("gun3status")==0)
				{
					gunsGalleryBackground[0].enabled = true;

					gunsGalleryBackground[1].enabled = false;
					if(GUI.Button(new Rect(scale.x + originalWidth/2 + 300, scale.y + originalHeight/2 + 550, 776, 172), string.Empty, buyGun))
					{  
						GameObject.Find("otherSounds").SendMessage("buttonHitSound");
						if(PlayerPrefs.GetInt("totalCash") >= gun3Price)
							confirmationFlag = false;				
						else
							Debug.Log("You have not enough money to buy a gun");
					}
					GUI.Label (new Rect(scale.x + originalWidth / 2 - 150, scale.y + originalHeight / 2 + 240, 600, 600),gun3Price.ToString(),labelFont);
				}
				else
				{
					gunsGalleryBackground[0].enabled = false;

					gunsGalleryBackground[1].enabled = true;
					if(GUI.Button(new Rect(scale.x + originalWidth/2 + 250, scale.y + originalHeight/2 + 550, 776, 172), string.Empty, startHunt))
					{  
						GameObject.Find("otherSounds").SendMessage("buttonHitSound");
						PlayerPrefs.SetInt("setGun", 3);
						Application.LoadLevel("Levels");
					}
				}
			}


			//START HUNT WITH GUN 4
			if(counter==3)
			{
				if(PlayerPrefs.GetInt("gun4status")==0)
				{
					gunsGalleryBackground[0].enabled = true;

					gunsGalleryBackground[1].enabled = false;
					if(GUI.Button(new Rect(scale.x + originalWidth/2 + 300, scale.y + originalHeight/2 + 550, 776, 172), string.Empty, buyGun))
					{  
						GameObject.Find("otherSounds").SendMessage("buttonHitSound");
						if(PlayerPrefs.GetInt("totalCash") >= gun4Price)
							confirmationFlag = false;
						else
							Debug.Log("You have not enough money to buy a gun");

					}
					GUI.Label (new Rect(scale.x + originalWidth / 2 - 150, scale.y + originalHeight / 2 + 240, 600, 600),gun4Price.ToString(),labelFont);
				}
				else
				{
					gunsGalleryBackground[0].enabled = false;
					gunsGalleryBackground[1].enabled = true;

					if(GUI.Button(new Rect(scale.x + originalWidth/2 + 250, scale.y + originalHeight/2 + 550, 776, 172), string.Empty, startHunt))
					{  
						GameObject.Find("otherSounds").SendMessage("buttonHitSound");
						PlayerPrefs.SetInt("setGun", 4);
						Application.LoadLevel("Levels");
						

					}
				}
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(scale.x+originalWidth/2 -650, scale.y+originalHeight/2 - 500, 1330, 930),confirmationWindow);
			if(GUI.Button(new Rect(scale.x + originalWidth/2 - 300, scale.y + originalHeight/2 - 100, 582, 172), string.Empty, yesButton))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				if(counter==1)
				{
					// Cash is read again and the price taken off only now. Setting the status to 1
					// makes the next frame show the start-hunt button for this gun.
					totalDummyCash = PlayerPrefs.GetInt("totalCash") - gun2Price;
					PlayerPrefs.SetInt("totalCash",totalDummyCash);
					PlayerPrefs.SetInt("gun2status", 1);
					PlayerPrefs.SetInt("setGun", 2);
				}
				else if(counter==2)
				{
					totalDummyCash = PlayerPrefs.GetInt("totalCash") - gun3Price;
					PlayerPrefs.SetInt("totalCash",totalDummyCash);
					PlayerPrefs.SetInt("gun3status", 1);
					PlayerPrefs.SetInt("setGun", 3);
				}
				else if(counter==3)
				{
					totalDummyCash = PlayerPrefs.GetInt("totalCash") - gun4Price;
					PlayerPrefs.SetInt("totalCash",totalDummyCash);
					PlayerPrefs.SetInt("gun4status", 1);
					PlayerPrefs.SetInt("setGun", 4);
				}
				// Closes the dialog for every counter value, even one without a purchase branch.
				confirmationFlag = true;
				
			}
			if(GUI.Button(new Rect(scale.x + originalWidth/2 - 300, scale.y + originalHeight/2 + 100, 582, 172), string.Empty, noButton))
			{
				GameObject.Find("otherSounds").SendMessage("buttonHitSound");
				// Cancel closes the dialog without changing cash or ownership.
				confirmationFlag = true;
				
			}
		}
		
		
	}
}
