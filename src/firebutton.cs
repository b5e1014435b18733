using System;
using UnityEngine;

[Serializable]
public class firebutton : MonoBehaviour
{
	private float nextFire; // Time.time when we will allow a fire to happen
	
	public GUITexture fireButton; // this is so the developer can assign his button represented by GuiTexture to a GUITexture on inspector.
	public virtual void  Start ()
	{
	}

	public virtual void  Update ()
	{
		foreach (Touch touch in Input.touches) {
			bool btnpressed = fireButton.HitTest(touch.position);  // here we check if our fireButton is touched or not. 
			if (touch.phase == TouchPhase.Began) { // Important check that distinct the touch began
				if (btnpressed) {
					if (Time.time > nextFire) {
						// send a message when fireButton is clicked
						GameObject.Find("Main Camera").GetComponent("shooting_Script").SendMessage("instentiateBulletForFire");
						Debug.Log("ButtonGUI Clicked");
					}
				}
			}
		}
	}
}
