/*
 * Turns touch drags into look rotation. Each frame, every touch in the Moved phase that lies
 * outside the three on-screen control textures adds its scaled delta to the object's local Euler
 * angles.
 */
using System;

[Serializable]
public class TouchLook1 : UnityEngine.MonoBehaviour
{
	public float sensitivityX = 5f;
	public float sensitivityY = 5f;
	public bool invertX;
	public bool invertY;
	public UnityEngine.GUITexture shootButton;
	public UnityEngine.GUITexture joystickBasePosition;
	public UnityEngine.GUITexture joystickMovePosition;
	private UnityEngine.Vector2 delta;
	private float rotationZ;
	private float rotationX;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.touches.Length > 0)
		{
			UnityEngine.Touch[] touches = UnityEngine.Input.touches;

			for (int i = 0; i < touches.Length; i++)
			{
				if (touches[i].phase == UnityEngine.TouchPhase.Moved)
				{
					// Touches over the shoot button or either joystick texture are skipped, so
					// those controls do not also turn the view.
					if (! shootButton.HitTest(touches[i].position) && ! joystickMovePosition.HitTest(touches[i].position) && ! joystickBasePosition.HitTest(touches[i].position))
					{
						delta = touches[i].deltaPosition;
						// Horizontal drag becomes yaw on the Y axis. For example, a 10-pixel delta
						// at sensitivity 5 and a 0.02 s frame gives 1 degree.
						rotationZ = delta.x * sensitivityX * UnityEngine.Time.deltaTime;
						rotationZ = (! invertX) ? rotationZ : -rotationZ;
						rotationX = delta.y * sensitivityY * UnityEngine.Time.deltaTime;
						// Pitch is negated unless invertY is set, so dragging upward tilts the
						// view up.
						rotationX = (! invertY) ? -rotationX : rotationX;
						transform.localEulerAngles = transform.localEulerAngles + new UnityEngine.Vector3(rotationX, rotationZ, 0f);
					}
				}
			}
		}
	}
}
