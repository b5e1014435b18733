/*
 * Scores bullet hits on deer. While the shared static fired flag is set, each frame casts a ray
 * along the bullet's forward axis. When the ray strikes an object with one of eight deer tags,
 * DetectDeerHit reads the collider's part tag and updates state held on deersMovementScript and
 * shooting_Script: cash counters, kill count, a level-dependent specific-hit flag and the deer's
 * animation. A scoring hit destroys the bullet at once; otherwise it is queued for destruction
 * every frame.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class bullet_Script : UnityEngine.MonoBehaviour
{
	public int speed;
	[NonSerialized]
	public static bool fired = false;
	[NonSerialized]
	public static bool animalInRange = false;
	[NonSerialized]
	public static int magzinCounter = 0;
	public float distanceTravelled;
	public UnityEngine.Vector3 lastPosition;
	private UnityEngine.GameObject bullet;
	private int seconds;
	[NonSerialized]
	public static string deersTag;
	private int levelNo;

	public virtual void Start()
	{
		lastPosition = transform.position;
		// The level number decides which named deer affect flagForSpecificHit. GetInt returns 0
		// when the key was never saved.
		levelNo = UnityEngine.PlayerPrefs.GetInt("levelNo");
	}

	public virtual void Update()
	{
		if (fired)
		{
			UnityEngine.RaycastHit raycastHit;

			// Nothing happens unless the forward ray hits a collider. Only then are distance, last
			// position and velocity updated.
			if (UnityEngine.Physics.Raycast(transform.position, transform.forward, out raycastHit))
			{
				distanceTravelled = distanceTravelled + UnityEngine.Vector3.Distance(transform.position, lastPosition);
				lastPosition = transform.position;
				rigidbody.velocity = transform.forward * speed;
				// The hit transform must carry one of eight deer tags; any other tag is ignored.
				if (raycastHit.transform.tag == "brownDeer1")
				{
					DetectDeerHit(raycastHit);
				}
				else if (raycastHit.transform.tag == "brownDeer2")
				{
					DetectDeerHit(raycastHit);
				}
				else if (raycastHit.transform.tag == "brownDeer3")
				{
					DetectDeerHit(raycastHit);
				}
				else if (raycastHit.transform.tag == "brownDeer4")
				{
					DetectDeerHit(raycastHit);
				}
				else if (raycastHit.transform.tag == "blackDeer1")
				{
					DetectDeerHit(raycastHit);
				}
				else if (raycastHit.transform.tag == "blackDeer2")
				{
					DetectDeerHit(raycastHit);
				}
				else if (raycastHit.transform.tag == "whiteDeer1")
				{
					UnityEngine.Debug.Log("i am hitted");
					DetectDeerHit(raycastHit);
				}
				else
				{
					if (raycastHit.transform.tag == "whiteDeer2")
					{
						DetectDeerHit(raycastHit);
					}
				}
			}
		}

		// Runs every frame whether or not fired is set, so a bullet that scores nothing is removed
		// about half a second later.
		UnityEngine.Object.Destroy(gameObject, 0.5f);
	}

	/// <summary>
	/// The deer's tag comes from hit.transform, while hit.collider's own tag names the part struck:
	/// legs, upperBody or headshot. Any other part tag does nothing and keeps the bullet alive.
	/// </summary>
	public virtual void DetectDeerHit(UnityEngine.RaycastHit hit)
	{
		UnityEngine.Debug.Log("animal hit" + hit.transform.tag);
		if (hit.collider.tag == "legs")
		{
			// A leg shot pays 10 and makes the deer run. It neither checks nor sets iamdead, so
			// each leg hit pays again.
			deersMovementScript.cashForLegShot += 10;
			UnityEngine.GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("playRunAnimationDeer", hit.transform.tag);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			if (hit.collider.tag == "upperBody")
			{
				// The iamdie component on the collider's parent stops one deer being counted
				// twice. Only the first body or head shot raises killedDeerCount and pays out.
				if (! hit.collider.gameObject.transform.parent.GetComponent<iamdie>().iamdead)
				{
					hit.collider.gameObject.transform.parent.GetComponent<iamdie>().iamdead = true;
					shooting_Script.killedDeerCount++;
					// On level 10, a body shot on brown1, blak1 or white1 clears
					// flagForSpecificHit, even if an earlier head shot set it.
					if (levelNo == 10)
					{
						if (hit.transform.name == "brown1")
						{
							deersMovementScript.flagForSpecificHit = false;
						}
						else if (hit.transform.name == "blak1")
						{
							deersMovementScript.flagForSpecificHit = false;
						}
						else if (hit.transform.name == "white1")
						{
							deersMovementScript.flagForSpecificHit = false;
						}
					}
					// A body kill pays 50, half of the 100 a head shot pays.
					deersMovementScript.cashForBodyShot += 50;
					UnityEngine.GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("playDiedAnimationDeer", hit.transform.tag);
					UnityEngine.Object.Destroy(gameObject);
				}
			}
			else
			{
				if (hit.collider.tag == "headshot")
				{
					if (! hit.collider.gameObject.transform.parent.GetComponent<iamdie>().iamdead)
					{
						hit.collider.gameObject.transform.parent.GetComponent<iamdie>().iamdead = true;
						shooting_Script.killedDeerCount++;
						// Levels 6 to 10 each name the deer whose head shot sets
						// flagForSpecificHit: brown1 on 6, white1 on 7, blak1 on 8 and 9, and any
						// of the three on 10. Other levels leave the flag unchanged.
						if (levelNo == 6)
						{
							if (hit.transform.name == "brown1")
							{
								deersMovementScript.flagForSpecificHit = true;
							}
						}
						else if (levelNo == 7)
						{
							if (hit.transform.name == "white1")
							{
								deersMovementScript.flagForSpecificHit = true;
							}
						}
						else if (levelNo == 8)
						{
							if (hit.transform.name == "blak1")
							{
								deersMovementScript.flagForSpecificHit = true;
							}
						}
						else if (levelNo == 9)
						{
							if (hit.transform.name == "blak1")
							{
								deersMovementScript.flagForSpecificHit = true;
							}
						}
						else if (levelNo == 10)
						{
							if (hit.transform.name == "blak1" || hit.transform.name == "brown1" || hit.transform.name == "white1")
							{
								deersMovementScript.flagForSpecificHit = true;
							}
						}
						deersMovementScript.cashForHeadShot += 100;
						UnityEngine.GameObject.Find("DeerMovement").GetComponent("deersMovementScript").SendMessage("playDiedAnimationDeer", hit.transform.tag);
						// hitonhead records that the latest kill was a head shot; nothing in this
						// class resets it.
						deersMovementScript.hitonhead = "headshot";
						UnityEngine.Object.Destroy(gameObject);
					}
				}
			}
		}
	}
}
