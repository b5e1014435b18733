/*
 * Checks the camera, input and movement scripts of gamePlayScene: scope zoom, touch look, the hit
 * marker, the player's walk and jump, and an animal walking a waypoint loop. Each test starts a
 * level-one hunt with Game.Hunt and drives input with Game.More or Host.Frame. It then reads
 * transforms, renderers, the camera and script fields directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Scope, touch look, hit marker, player movement and the walkers in gamePlayScene.
public class PlayTests
{
	private static Camera Camera => GameObject.Find("Main Camera").GetComponent<Camera>();
	/// <summary>
	/// Shown reads the renderer, because the scope hides the gun and marker without deactivating
	/// them.
	/// </summary>
	private static bool Shown(string name) => GameObject.Find(name).GetComponent<Renderer>().enabled;

	[Fact]
	public void ZoomButtonStepsThroughTheScopeAndTheFieldOfViewEases()
	{
		Game.Hunt(1);
		Camera.fieldOfView = 60;
		Game.More("frames 1");
		// From a forced 60, one frame moves a twelfth of the way toward the unzoomed 50, to about
		// 59.17.
		Assert.Equal(60 + (50 - 60) * 5 / 60f, Camera.fieldOfView, 3);
		// Clicks step the scope through 2X, 4X and 8X (30, 22 and 12 degrees), with 120 frames to
		// let the ease settle.
		foreach (var (label, fov) in new[] { ("2X", 30f), ("4X", 22f), ("8X", 12f) })
		{
			Assert.Contains("label: " + label, Game.More("click 1;frames 2;frames 120;gui"));
			Assert.Equal(fov, Camera.fieldOfView, 0);
			Assert.True(Shown("targetAim") && !Shown("gun1") && !Shown("targetPostion"));
		}
		// A fourth click leaves the scope at 50 degrees, with the gun and marker shown and the aim
		// hidden.
		Game.More("click 1;frames 2;frames 120");
		Assert.Equal(50f, Camera.fieldOfView, 0);
		Assert.True(!Shown("targetAim") && Shown("gun1") && Shown("targetPostion"));
	}

	[Fact]
	public void OnlyTheFourNamedGunsZoom()
	{
		Game.Hunt(1);
		// Zoom depends on the gun's name. Once it is renamed, the click does nothing and
		// zoom_Counter stays 0.
		GameObject.Find("gun1").name = "rifle";
		Assert.DoesNotContain("label: 2X", Game.More("click 1;frames 2;gui"));
		Assert.Equal(0, GameObject.Find("Main Camera").GetComponent<CameraZooming_Script>().zoom_Counter);
	}

	[Fact]
	public void TouchDragTurnsTheCameraButNotOnTheShootButtonOrJoystick()
	{
		Game.Hunt(1);
		Transform camera = GameObject.Find("Main Camera").transform;
		// A 120 by 60 pixel drag turns y by 10 and x by -5 degrees, a twelfth of a degree per
		// pixel.
		Game.More("touch Moved 500 400 120 60;frames 1");
		Assert.Equal(-5f, camera.localEulerAngles.x, 3);
		Assert.Equal(10f, camera.localEulerAngles.y, 3);
		// Drags on the shoot button at 940,120 or the joystick at 100,100, and a Began touch,
		// leave the camera as it was.
		Game.More("touch Moved 940 120 120 60;frames 1;touch Moved 100 100 120 60;frames 1;touch Began 500 400 120 60;frames 1");
		Assert.Equal(10f, camera.localEulerAngles.y, 3);

		TouchLook1 look = camera.GetComponent<TouchLook1>();
		// With both axes inverted, the same drag turns the camera back to 0 and 0.
		look.invertX = look.invertY = true;
		Game.More("touch Moved 500 400 120 60;frames 1");
		Assert.Equal(0f, camera.localEulerAngles.x, 3);
		Assert.Equal(0f, camera.localEulerAngles.y, 3);
	}

	[Fact]
	public void HitMarkerSitsWhereTheSphereCastHitsFacingTheSurface()
	{
		Game.Hunt(1);
		Transform marker = GameObject.Find("targetPostion").transform;
		Vector3 body = Game.Body("brown1");
		Vector3 normal = (marker.position - body).normalized;
		// The marker stands 0.6 units out from the body point, on its lower-z side, facing
		// outward.
		Assert.Equal(0.6f, Vector3.Distance(marker.position, body), 1);
		Assert.True(Vector3.Dot(marker.forward, normal) > 0.99f);
		Assert.True(normal.z < 0);

		Game.TurnAway();
		// With the aim off the deer, the marker keeps its last position.
		Vector3 kept = marker.position;
		Game.More("frames 5");
		Assert.Equal(kept, marker.position);
	}

	[Fact]
	public void AxesWalkThePlayerAndJumpGoesUpAndFallsBack()
	{
		Game.Hunt(1);
		Transform player = GameObject.Find("player").transform;
		// 60 frames of full Vertical reach z 6 and 30 frames of Horizontal -1 reach x -3, 6 units
		// a second both ways.
		Game.More("axis Vertical 1;frames 60;axis Vertical 0;axis Horizontal -1;frames 30;axis Horizontal 0");
		Assert.Equal(6f, player.position.z, 1);
		Assert.Equal(-3f, player.position.x, 1);
		// Jump lifts the player above 1 within 11 frames. Sixty more frames land it at 0,
		// grounded.
		Game.More("button Jump down;frames 1;button Jump up;frames 10");
		Assert.True(player.position.y > 1);
		Game.More("frames 60");
		Assert.Equal(0f, player.position.y);
		Assert.True(player.GetComponent<CharacterController>().isGrounded);
	}

	[Fact]
	public void WalkerLoopsOverItsWaypointsFacingAheadAtHalfSpeed()
	{
		// One second a leg: from where it stands to point 1, then 2, 3, 4 (where it began) and round again.
		Game.Hunt(1);
		Transform animal = GameObject.Find("animal").transform;
		Game.More("frames 30");
		// Half a second in, it is midway along its first leg, walking along +z at x 5.
		Vector3 first = animal.position;
		Assert.True(first.z > 11 && first.z < 13 && first.x == 5);
		Assert.True(Vector3.Dot(animal.forward, Vector3.forward) > 0.999f);
		// Every animation state runs at half speed.
		Assert.All(animal.GetComponent<Animation>().Cast<AnimationState>(), s => Assert.Equal(0.5f, s.speed));
		Game.More("frames 60");
		// At 1.5 s it walks along +x at z 14 on the second leg.
		Assert.True(animal.position.x > 6 && animal.position.x < 8 && animal.position.z == 14);
		Assert.True(Vector3.Dot(animal.forward, Vector3.right) > 0.999f);
		Game.More("frames 180");
		// At 4.5 s, four one-second legs later, it is back where it was at 0.5 s.
		Assert.True(Vector3.Distance(first, animal.position) < 0.5f);
	}

	[Fact]
	public void WalkerWithoutWaypointsLogsAndDisablesItself()
	{
		Game.Hunt(1);
		GameObject lost = new GameObject("lost");
		lost.AddComponent<Animation>();
		wayPoint_Script walker = lost.AddComponent<wayPoint_Script>();
		// An empty waypoint array makes the script log and disable itself on its first frame.
		walker.waypoints = new Transform[0];
		Assert.Contains("No waypoints found", Game.More("frames 1"));
		Assert.False(walker.enabled);
	}

	[Fact]
	public void AnimationKeysWalkRunDieAndStop()
	{
		Game.Hunt(1);
		// Keys w, r and d play walk at half speed, run and die. With no key held, nothing plays.
		Assert.Contains("playing walk at speed 0.5", Game.More("key w down;frames 1;show animal"));
		Assert.Contains("playing run", Game.More("key w up;key r down;frames 1;show animal"));
		Assert.Contains("playing die", Game.More("key r up;key d down;frames 1;show animal"));
		Assert.Contains("playing nothing", Game.More("key d up;frames 1;show animal"));
	}
}
