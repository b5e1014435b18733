using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts and the stand-in keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example as a user does: started at the scene named, with a prefs file and typed
/// commands (';' between them). Returns what it printed.
/// </summary>
public static class Game
{
	public static string Run(string scene, string commands, string prefs = "")
	{
		Host.PrefsPath = Path.Combine(Path.GetTempPath(), "deerhunt-test-prefs.txt");
		File.WriteAllText(Host.PrefsPath, prefs.Replace(' ', '\n'));
		return Capture(() => Program.Run(scene, new StringReader(commands.Replace(';', '\n'))));
	}

	/// <summary>Types more commands into the game that Run started.</summary>
	public static string More(string commands) => Capture(() => Program.Read(new StringReader(commands.Replace(';', '\n'))));

	private static string Capture(Action run)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			run();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>Starts the hunt of a level and presses Start Hunt.</summary>
	public static string Hunt(int level, string prefs = "")
		=> Run("gamePlayScene", "frames 1;click 1;frames 2", ("levelNo=" + level + " " + prefs).Trim());

	public static Vector3 Legs(string deer) => GameObject.Find(deer).transform.position + new Vector3(0, 0.5f, 0);
	public static Vector3 Body(string deer) => GameObject.Find(deer).transform.position + new Vector3(0, 1.2f, 0);
	public static Vector3 Head(string deer) => GameObject.Find(deer).transform.position + GameObject.Find(deer).transform.rotation * new Vector3(0, 2f, 0.7f);

	/// <summary>The touch drag that turns the Main Camera to face a point: TouchLook1 turns 5/60 degree a pixel.</summary>
	public static string Aim(Vector3 point)
	{
		Transform camera = GameObject.Find("Main Camera").transform;
		Vector3 d = point - camera.position;
		float yaw = (float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, pitch = -(float)Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
		Vector3 e = camera.localEulerAngles;
		float dx = Mathf.Repeat(yaw - e.y + 180, 360) - 180, dy = Mathf.Repeat(pitch - e.x + 180, 360) - 180;
		return FormattableString.Invariant($"touch Moved 500 400 {dx * 12} {-dy * 12};frames 1");
	}

	/// <summary>Turns the Main Camera 180 degrees (2160 pixels at 5/60 degree a pixel), away from the deer, so that no bullet hits.</summary>
	public static string TurnAway() => More("touch Moved 500 400 2160 0;frames 1");

	/// <summary>Aims at a point and fires from the shoot button; the bullet's ray is cast in the second frame.</summary>
	public static string Shoot(Vector3 point) => More(Aim(point) + ";touch Began 940 120;frames 2");
}
