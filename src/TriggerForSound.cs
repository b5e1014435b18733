/*
 * Plays weapon, empty-magazine and reload clips on request. Start collects two AudioSource
 * components from this object, and every on* method plays its clip once through audioSource1.
 */
using System;

[Serializable]
public class TriggerForSound : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip soundForGun1;
	public UnityEngine.AudioClip soundForGun2;
	public UnityEngine.AudioClip soundForGun3;
	public UnityEngine.AudioClip soundForGun4;
	public UnityEngine.AudioClip emptyGunSound;
	public UnityEngine.AudioClip reloadSound;
	public UnityEngine.AudioSource audioSource1;
	public UnityEngine.AudioSource audioSource2;

	public virtual void Start()
	{
		// Needs at least two AudioSource components on this object. The order GetComponents
		// returns decides which one becomes audioSource1, the source all the on* methods play
		// through.
		UnityEngine.Component[] components = GetComponents(typeof(UnityEngine.AudioSource));
		audioSource1 = (UnityEngine.AudioSource)components[0];
		audioSource2 = (UnityEngine.AudioSource)components[1];
	}

	public virtual void Update()
	{
	}

	public virtual void onGun1trigger()
	{
		UnityEngine.Debug.Log("sound for gun 1: " + soundForGun1);
		// PlayOneShot lets rapid shots overlap on the same source instead of cutting each other
		// off.
		audioSource1.PlayOneShot(soundForGun1);
	}

	public virtual void onGun2trigger()
	{
		UnityEngine.Debug.Log("sound for gun 2: " + soundForGun2);
		audioSource1.PlayOneShot(soundForGun2);
	}

	public virtual void onGun3trigger()
	{
		audioSource1.PlayOneShot(soundForGun3);
	}

	public virtual void onGun4trigger()
	{
		UnityEngine.Debug.Log("sound for gun 4: " + soundForGun4);
		audio.PlayOneShot(soundForGun4);
		audioSource1.PlayOneShot(soundForGun4);
	}

	public virtual void onEmptyGun()
	{
		audioSource1.PlayOneShot(emptyGunSound);
	}

	public virtual void onReload()
	{
		audioSource1.PlayOneShot(reloadSound);
	}

	public virtual void setLoopfalse()
	{
	}

	public virtual void setLooptrue()
	{
	}
}
