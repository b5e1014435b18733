using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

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
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(animation);
		while (enumerator.MoveNext())
		{
			UnityEngine.AnimationState animationState = (UnityEngine.AnimationState)enumerator.Current;
			animationState.speed = 0.5f;
			UnityRuntimeServices.Update(enumerator, animationState);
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

	public virtual void Main()
	{
	}
}
