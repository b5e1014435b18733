/*
 * Draws the hunter status screen: a full-screen background, then three buttons laid out on a
 * 2048x1536 reference canvas that load the guns inventory, the level list or the main menu.
 */
using System;
using UnityEngine;

[Serializable]
public class hunterStatus_Script : MonoBehaviour
{
	private	float		originalWidth;
	private	float		originalHeight;
	private	Vector3	scale;
	public	Texture		hunterStatusbackground;
	public	GUISkin		changeGunSkin;
	public	GUISkin		goToLevelSkin;
	
	public hunterStatus_Script()
	{
		originalWidth = 2048f;
		originalHeight = 1536f;
	}
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnGUI()
	{
		// This is drawn before the scaling matrix is set, so the background rect is in real screen
		// pixels.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), hunterStatusbackground);
		scale.x = (Screen.width / originalWidth);
		scale.y = (Screen.height / originalHeight);
		scale.z = 1;
		
		Matrix4x4 backupMatrix = GUI.matrix;
		GUI.skin = changeGunSkin;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		// This applies to changeGunSkin's button style, because that skin was just assigned.
		GUI.skin.button.fontSize=30;
		
		if (GUI.Button(new Rect((scale.x + originalWidth/2) + 260, (scale.y + originalHeight/2) - 50, 760, 200), ""))
		{
			Application.LoadLevel("gunsInventoryScene");
		}
		
		GUI.skin = goToLevelSkin;
		if (GUI.Button(new Rect((scale.x + originalWidth/2) + 260, (scale.y + originalHeight/2) - 240, 760, 200), ""))
		{
			Application.LoadLevel("Levels");
		}
		
		if (GUI.Button(new Rect((scale.x + originalWidth/2) - 1150, (scale.y + originalHeight/2) + 550, 776, 172), "", goToLevelSkin.GetStyle("back")))
		{
			Application.LoadLevel("mainMenuScene");
		}
		// Restores the matrix so later GUI code is not scaled.
		GUI.matrix = backupMatrix;
	}
}
