/*
 * The host's part: builds the game's scenes (Scenes.cs), starts at mainMenuScene and then loads the
 * scene named as the first argument, if any, keeps PlayerPrefs in prefs.txt in the working directory,
 * and runs the game on commands read one a line from standard input.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Drives the game from text: Main picks the prefs file and start scene, Run builds the host and
/// scenes, and Read passes each input line to Execute until input ends or a quit is requested.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Host.PrefsPath = Path.Combine(Directory.GetCurrentDirectory(), "prefs.txt");
		// With no argument the start scene is mainMenuScene, so Run loads that scene only once.
		Run(args.Length > 0 ? args[0] : "mainMenuScene", Console.In);
	}

	public static void Run(string startScene, TextReader commands)
	{
		Host.Reset();
		// Registration must come before any LoadScene call, since a scene is loaded by the name it
		// was registered under.
		Scenes.Register();
		// The game starts at mainMenuScene, which makes the objects kept across scenes.
		Host.LoadScene("mainMenuScene");
		// Any other name, registered or not, is handed to Host.LoadScene after the main menu has
		// made its kept objects.
		if (startScene != "mainMenuScene")
			Host.LoadScene(startScene);
		Read(commands);
	}

	/// <summary>Runs the commands on the game as it stands, then saves PlayerPrefs as the player does when it ends.</summary>
	public static void Read(TextReader commands)
	{
		string line;
		// The quit check comes first, so no further line is read once a command has set
		// Host.QuitRequested.
		while (!Host.QuitRequested && (line = commands.ReadLine()) != null)
		{
			// Runs of spaces count as one separator, and a blank or all-space line gives no words
			// and is skipped; tabs are not separators.
			string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			// rest is everything after the first word, trimmed, so "show Main Camera" passes "Main
			// Camera" with its inner space kept.
			if (w.Length > 0)
				Execute(w, line.Substring(line.IndexOf(w[0]) + w[0].Length).Trim());
		}
		PlayerPrefs.Save();
	}

	private static void Execute(string[] w, string rest)
	{
		switch (w[0])
		{
			case "frames":
				// "frames" alone runs one frame, and "frames 10" runs up to ten, stopping early if
				// a frame requests quit. A count of zero or less runs none.
				for (int n = w.Length > 1 ? int.Parse(w[1]) : 1; n > 0 && !Host.QuitRequested; n--)
					Host.Frame();
				break;
			case "gui":
				PrintGui();
				break;
			case "click":
				int i = int.Parse(w[1]);
				// Buttons are numbered from 1, as PrintGui lists them. The click goes to the
				// centre of that button's rect from the last frame, and GUI applies it in the next
				// frame, so a "frames" command must follow before the button reacts.
				if (i < 1 || i > GUI.Last.Buttons.Count)
					Console.WriteLine("No button " + i);
				else
					GUI.Click(GUI.Last.Buttons[i - 1].rect.center);
				break;
			case "touch":
				// The phase name is matched without regard to case, as in "touch began 100 200".
				// Fifth and sixth words give the second vector; without them it is zero.
				Input.AddTouch((TouchPhase)Enum.Parse(typeof(TouchPhase), w[1], true), new Vector2(float.Parse(w[2]), float.Parse(w[3])),
					w.Length > 5 ? new Vector2(float.Parse(w[4]), float.Parse(w[5])) : new Vector2(0, 0));
				break;
			case "key":
				// Any word other than "down", such as "up", sets the key up.
				Input.SetKey(w[1], w[2] == "down");
				break;
			case "axis":
				Input.SetAxis(w[1], float.Parse(w[2]));
				break;
			case "button":
				Input.SetButton(w[1], w[2] == "down");
				break;
			case "show":
				Show(rest);
				break;
			case "prefs":
				foreach (var p in PlayerPrefs.All)
					Console.WriteLine(p.Key + "=" + p.Value);
				break;
			case "screen":
				Host.SetScreen(int.Parse(w[1]), int.Parse(w[2]));
				break;
			case "platform":
				Host.SetPlatform((RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), w[1], true));
				break;
			case "load":
				Host.LoadScene(w[1]);
				break;
			case "quit":
				// This only sets the flag: Read and the frames loop stop on it, and prefs are
				// still saved.
				Host.QuitRequested = true;
				break;
			default:
				Console.WriteLine("Unknown command: " + w[0]);
				break;
		}
	}

	private static void PrintGui()
	{
		// GUI.Last holds what the most recent finished frame drew, so it is empty before any frame
		// has run.
		var last = GUI.Last;
		for (int i = 0; i < last.Buttons.Count; i++)
			Console.WriteLine("button " + (i + 1) + ": \"" + last.Buttons[i].text + "\" style " + last.Buttons[i].style + " rect " + last.Buttons[i].rect);
		foreach (string label in last.Labels)
			Console.WriteLine("label: " + label);
		foreach (string texture in last.Textures)
			Console.WriteLine("texture: " + texture);
	}

	private static void Show(string name)
	{
		// With duplicate names, only the first object found is shown.
		GameObject go = Host.Objects.FirstOrDefault(g => g.name == name);
		if (go == null)
		{
			Console.WriteLine("No object " + name);
			return;
		}
		Console.WriteLine(name + ": active " + go.activeInHierarchy + ", tag " + go.tag + ", position " + go.transform.position
			+ ", rotation " + go.transform.eulerAngles);
		foreach (Component c in go.GetComponents(typeof(Component)))
		{
			// A component may match several of the checks below, and each one appends its own part
			// to the same line.
			string line = "  " + c.GetType().Name + (c is Behaviour b ? (b.enabled ? " enabled" : " disabled") : "");
			if (c is Renderer r)
				line += (r.enabled ? " shown" : " hidden") + ", texture offset " + r.material.mainTextureOffset;
			if (c is GUITexture t)
				line += ", rect " + t.pixelInset;
			if (c is Animation a)
				line += ", playing " + (a.playing == null ? "nothing" : a.playing + " at speed " + a[a.playing].speed);
			if (c is Camera cam)
				line += ", field of view " + cam.fieldOfView.ToString("0.00");
			Console.WriteLine(line);
		}
	}
}
