/*
 * Each frame casts a 0.2-radius sphere forward and, on a hit, moves hitPosition to the contact
 * point facing along the surface normal, keeping the result in static `hit`.
 */
using System;
using UnityEngine;

[Serializable]
public class hitPoint_Script : MonoBehaviour
{	
	public Transform hitPosition;
	public float speed;

	[NonSerialized]
	public static RaycastHit hit;
	public virtual void  Update ()
	{
		bool hasHit = Physics.SphereCast(transform.position, 0.2f, transform.forward * speed ,out hit);
		if(hasHit)
		{	
			
			hitPosition.position = hit.point;
			hitPosition.rotation = Quaternion.LookRotation(hit.normal);
		}	
	}




	public virtual void  OnTriggerEnter ( Collider other  )
	{
	}

}
