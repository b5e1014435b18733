/*
 * Stand-in for the Unity engine (not available here): the immediate-mode GUI. Nothing is drawn:
 * each frame's OnGUI passes record their buttons (text, style, screen rect after GUI.matrix, the
 * window and scroll view offsets, clipped to the scroll view), labels and textures, and a Button
 * returns true in the pass where the host's click lies inside it. Beside it GUISkin, GUIStyle,
 * GUITexture (hit tests against its pixelInset), Texture and Font.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public Font font;
		public GUIStyle(string name) { this.name = name; }
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle("button");
		public GUIStyle label = new GUIStyle("label");
		public GUIStyle[] customStyles = new GUIStyle[0];

		public GUIStyle GetStyle(string styleName)
		{
			foreach (GUIStyle s in customStyles)
				if (s.name == styleName)
					return s;
			Debug.LogError("Unable to find style '" + styleName + "' in skin '" + name + "'");
			return new GUIStyle(styleName);
		}
	}

	/// <summary>What one frame's OnGUI passes drew.</summary>
	public sealed class GuiRecord
	{
		public readonly List<(string text, string style, Rect rect)> Buttons = new List<(string, string, Rect)>();
		public readonly List<string> Labels = new List<string>();
		public readonly List<string> Textures = new List<string>();
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		private static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
		private static GUISkin currentSkin;
		private static readonly Stack<(Vector2 offset, Rect? clip)> groups = new Stack<(Vector2, Rect?)>();
		private static GuiRecord recording = new GuiRecord();
		private static Vector2? pendingClick, frameClick;

		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static GUISkin skin { get => currentSkin ?? defaultSkin; set => currentSkin = value; }

		/// <summary>What the last frame drew.</summary>
		public static GuiRecord Last { get; private set; } = new GuiRecord();

		/// <summary>Clicks a point of the screen (pixels, y down) in the next frame.</summary>
		public static void Click(Vector2 screenPoint) => pendingClick = screenPoint;

		internal static void BeginFrame()
		{
			recording = new GuiRecord();
			frameClick = pendingClick;
			pendingClick = null;
		}

		internal static void EndFrame()
		{
			Last = recording;
			frameClick = null;
		}

		/// <summary>The screen rect of a GUI rect, after groups, clipping and the matrix; null when clipped away.</summary>
		private static Rect? ScreenRect(Rect r)
		{
			float x0 = r.x, y0 = r.y, x1 = r.xMax, y1 = r.yMax;
			if (groups.Count > 0)
			{
				var (offset, clip) = groups.Peek();
				x0 += offset.x; x1 += offset.x; y0 += offset.y; y1 += offset.y;
				if (clip is Rect c)
				{
					x0 = Math.Max(x0, c.x); y0 = Math.Max(y0, c.y); x1 = Math.Min(x1, c.xMax); y1 = Math.Min(y1, c.yMax);
					if (x1 <= x0 || y1 <= y0)
						return null;
				}
			}
			Vector3 a = matrix.MultiplyPoint(new Vector3(x0, y0, 0)), b = matrix.MultiplyPoint(new Vector3(x1, y1, 0));
			return new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
		}

		public static bool Button(Rect position, string text) => Button(position, text, skin.button);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (!(ScreenRect(position) is Rect r))
				return false;
			recording.Buttons.Add((text, style?.name, r));
			if (frameClick is Vector2 click && r.Contains(click))
			{
				frameClick = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text) => Label(position, text, skin.label);

		public static void Label(Rect position, string text, GUIStyle style)
		{
			if (ScreenRect(position) != null)
				recording.Labels.Add(text);
		}

		public static void DrawTexture(Rect position, Texture image) => DrawTexture(position, image, ScaleMode.StretchToFill);

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			if (ScreenRect(position) != null)
				recording.Textures.Add(image ? image.name : "(none)");
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			groups.Push((Offset() + new Vector2(clientRect.x, clientRect.y), groups.Count > 0 ? groups.Peek().clip : null));
			try
			{
				func(id);
			}
			finally
			{
				groups.Pop();
			}
			return clientRect;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			// The position stays between 0 and the content's size less the view's, on each axis.
			scrollPosition = new Vector2(Mathf.Clamp(scrollPosition.x, 0, Math.Max(0, viewRect.width - position.width)),
				Mathf.Clamp(scrollPosition.y, 0, Math.Max(0, viewRect.height - position.height)));
			Vector2 at = Offset() + new Vector2(position.x, position.y);
			groups.Push((at - scrollPosition, new Rect(at.x, at.y, position.width, position.height)));
			return scrollPosition;
		}

		public static void EndScrollView() => groups.Pop();

		private static Vector2 Offset() => groups.Count > 0 ? groups.Peek().offset : new Vector2(0, 0);
	}

	/// <summary>A screen-space image; its pixelInset is its rect in screen pixels, y up.</summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
		public bool HitTest(Vector3 screenPosition, Camera camera) => HitTest(screenPosition);
	}
}
