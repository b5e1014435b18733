/*
 * Turns taps on shootButton into shots, gated by the static shootbuttonFlag and a cooldown, by
 * messaging the Main Camera's shooting_Script to spawn a bullet.
 */
using System;
using UnityEngine;

[Serializable]
public class GO_Shooting : MonoBehaviour
{
	public	GUITexture		shootButton;
	public	int				fingerCount1;
	public	GUITexture		shootButtonSelector;
	[NonSerialized]
	public static	bool	shootbuttonFlag;
	/// <summary>
	/// Cooldown in seconds: with 0.7, a tap at time 2.0 sets nextFire to 2.7, so a tap at 2.5 is
	/// rejected.
	/// </summary>
	public	float			fireRate = 0.7f;
	private float			nextFire;
	
	public virtual void Start()
	{
		fingerCount1		= 0;
		shootbuttonFlag		= false;
	}
	
	public virtual void Update()			
	{
		
		if(shootbuttonFlag && Input.touches.Length > 0)
		{
			int i = 0;
			Touch[] touches = Input.touches;
			while (i < touches.Length)
			{
				Touch touch = touches[i];
				if (touch.phase == TouchPhase.Began && shootButton.HitTest(touch.position, null) && !(Time.time <= nextFire))
				{
					nextFire = Time.time + fireRate;
					fingerCount1++;
				}
				else
				{
					// Any touch that does not qualify resets the count, so the count can only
					// end at one when the last touch in the array qualifies.
					fingerCount1 = 0;
				}
				i++;
			}
			if (fingerCount1 == 1)
			{
				shootButtonSelector.enabled = true;
				shootButton.enabled = false;
				GameObject.Find("Main Camera").GetComponent("shooting_Script").SendMessage("instentiateBulletForFire");
			}
			else
			{
				shootButtonSelector.enabled = false;
				shootButton.enabled = true;
				Debug.Log("shoot button enabled");
			}
		}
		
	}
	
	public virtual void OnGUI()
	{
		
	}
}
