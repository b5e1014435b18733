using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts and the stand-in keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example as a user does: from the main menu, which holds the kept objects, to the scene
/// named, with a prefs file and typed commands.
/// </summary>
public static class Game
{
	public static string Run(string scene, string commands, string prefs = "")
	{
		Host.PrefsPath = Path.Combine(Path.GetTempPath(), "deerhunt-test-prefs.txt");
		File.WriteAllText(Host.PrefsPath, prefs.Replace(' ', '\n'));
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Program.Run("mainMenuScene", new StringReader(((scene == "mainMenuScene" ? "" : "load " + scene + ";") + commands).Replace(';', '\n')));
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
