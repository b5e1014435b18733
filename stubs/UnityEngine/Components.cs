/*
 * Stand-in for the Unity engine (not available here): the components the scripts use. Renderer
 * and Material (shown or not, texture offset and scale), Camera, Animation (clips, the playing
 * clip, states), AudioSource and AudioListener (PlayOneShot prints the clip and the volume: the
 * stand-in's speaker), Rigidbody (velocity moves it each frame), sphere colliders with Physics
 * ray and sphere casts, and a CharacterController that stops its fall on the ground plane y = 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Material : Object
	{
		public Vector2 mainTextureOffset, mainTextureScale = new Vector2(1, 1);

		public void SetTextureOffset(string propertyName, Vector2 offset) => mainTextureOffset = offset;
		public void SetTextureScale(string propertyName, Vector2 scale) => mainTextureScale = scale;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Copy()
		{
			Renderer r = (Renderer)base.Copy();
			r.material = new Material { name = material.name, mainTextureOffset = material.mainTextureOffset, mainTextureScale = material.mainTextureScale };
			return r;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public static Camera main => (Camera)Host.Live().Where(g => g.tag == "MainCamera")
			.Select(g => g.GetComponent(typeof(Camera))).FirstOrDefault(c => c);
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		public float time;
	}

	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		private readonly List<AnimationState> states = new List<AnimationState>();

		/// <summary>The clip that CrossFade last started; null when stopped.</summary>
		public string playing { get; private set; }

		public void AddClip(AnimationClip c, string newName)
		{
			c.name = newName;
			states.Add(new AnimationState { name = newName });
			if (clip == null)
				clip = c;
		}

		public AnimationState this[string clipName] => states.FirstOrDefault(s => s.name == clipName);

		public void CrossFade(string animation) => playing = animation;

		public void Stop() => playing = null;

		public IEnumerator GetEnumerator() => states.GetEnumerator();
	}

	public class AudioClip : Object
	{
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
			=> Console.WriteLine("Sound: " + (clip ? clip.name : "(none)") + " on " + name + " at volume " + AudioListener.volume);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
	}

	public class CharacterController : Component
	{
		public bool isGrounded { get; private set; }

		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0;
			if (isGrounded)
				p.y = 0;
			transform.position = p;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;

		/// <summary>The transform of the Rigidbody on the collider or a parent of it, else the collider's.</summary>
		public Transform transform
		{
			get
			{
				for (Transform t = collider.transform; t != null; t = t.parent)
					if (t.GetComponent<Rigidbody>())
						return t;
				return collider.transform;
			}
		}
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
			=> SphereCast(origin, 0f, direction, out hitInfo);

		/// <summary>The nearest active sphere collider that a sphere of this radius swept along the ray touches.</summary>
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			Vector3 d = direction.normalized;
			float nearest = float.MaxValue;
			foreach (SphereCollider s in Host.Live().SelectMany(g => g.GetComponents(typeof(SphereCollider))).Cast<SphereCollider>())
			{
				Vector3 c = s.transform.position + s.transform.rotation * s.center;
				float reach = s.radius + radius;
				Vector3 oc = origin - c;
				float b = Vector3.Dot(oc, d), disc = b * b - (oc.magnitude * oc.magnitude - reach * reach);
				if (oc.magnitude <= reach || disc < 0)
					continue;
				float t = -b - (float)Math.Sqrt(disc);
				if (t < 0 || t >= nearest)
					continue;
				nearest = t;
				Vector3 normal = (origin + d * t - c).normalized;
				hitInfo = new RaycastHit { point = c + normal * s.radius, normal = normal, distance = t, collider = s };
			}
			return nearest < float.MaxValue;
		}
	}
}
