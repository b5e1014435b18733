/*
 * Drives the legacy Animation from the keyboard. Every frame all clips are set to half speed, then
 * w, r or d (checked in that order) cross-fades to walk, run or die; with none held, animation
 * stops.
 */
using System;

[Serializable]
public class animationScript : UnityEngine.MonoBehaviour
{
	public animationScript()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		foreach (UnityEngine.AnimationState animationState in animation)
		{
			animationState.speed = 0.5f;
		}
		if (UnityEngine.Input.GetKey("w"))
		{
			animation.CrossFade("walk");
		}
		else
		{
			if (UnityEngine.Input.GetKey("r"))
			{
				animation.CrossFade("run");
			}
			else
			{
				if (UnityEngine.Input.GetKey("d"))
				{
					animation.CrossFade("die");
				}
				else
				{
					animation.Stop();
				}
			}
		}
	}
}
