// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUILayout, GUISkin, GUIStyle,
// GUIStyleState, RectOffset). Nothing is rendered: every control drawn is recorded in screen
// coordinates for the host to print, and a tap placed by the host presses the first button under it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>One control as drawn in the last frame, in screen coordinates.</summary>
	public sealed class DrawnControl
	{
		public string Kind;
		public Rect Rect;
		public string Content;
		public string Background;

		public override string ToString()
		{
			return Kind + " " + Rect + " \"" + Content.Replace("\n", "\\n") + "\"" + (Background == null ? "" : " on " + Background);
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		static GUISkin current;
		static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
		/// <summary>Controls drawn in the last frame, in drawing order.</summary>
		public static readonly List<DrawnControl> Drawn = new List<DrawnControl>();
		static readonly Stack<(Vector2 origin, Rect clip)> groups = new Stack<(Vector2, Rect)>();
		static Vector2? tap;
		static bool tapUsed;

		public static GUISkin skin { get { return current ?? defaultSkin; } set { current = value; } }
		public static string tooltip { get; set; } = "";

		internal static void Reset() { Drawn.Clear(); tooltip = ""; BeginCall(); }
		internal static void BeginFrame(Vector2? tapAt) { Drawn.Clear(); tap = tapAt; tapUsed = false; }
		/// <summary>Each script's OnGUI starts with the default skin and no group.</summary>
		internal static void BeginCall() { current = null; groups.Clear(); GUILayout.areas.Clear(); }

		static Vector2 Origin { get { return groups.Count > 0 ? groups.Peek().origin : new Vector2(0, 0); } }
		static Rect Clip { get { return groups.Count > 0 ? groups.Peek().clip : new Rect(0, 0, Screen.width, Screen.height); } }

		static Rect Intersect(Rect a, Rect b)
		{
			float x = Math.Max(a.x, b.x), y = Math.Max(a.y, b.y);
			return new Rect(x, y, Math.Max(0, Math.Min(a.xMax, b.xMax) - x), Math.Max(0, Math.Min(a.yMax, b.yMax) - y));
		}

		/// <summary>The rectangle in screen coordinates, moved by the open group.</summary>
		static Rect Place(Rect r) { return new Rect(Origin.x + r.x, Origin.y + r.y, r.width, r.height); }

		/// <summary>Records the control if any of it is visible; returns its visible part.</summary>
		internal static Rect Draw(string kind, Rect r, string content, string background = null)
		{
			Rect placed = Place(r);
			Rect visible = Intersect(placed, Clip);
			if (visible.width > 0 && visible.height > 0)
				Drawn.Add(new DrawnControl { Kind = kind, Rect = placed, Content = content ?? "", Background = background });
			return visible;
		}

		internal static bool Tapped(Rect visible, out Vector2 at)
		{
			at = tap ?? new Vector2(0, 0);
			if (tap == null || tapUsed || !visible.Contains(at)) return false;
			tapUsed = true;
			return true;
		}

		static string Name(Texture t) { return t ? t.name : ""; }

		public static bool Button(Rect position, string text) { return Button(position, text, skin.button); }
		public static bool Button(Rect position, Texture image) { return Button(position, Name(image), skin.button); }

		static bool Button(Rect position, string content, GUIStyle style)
		{
			Texture2D bg = style.normal.background;
			return Tapped(Draw("Button", position, content, bg ? bg.name : null), out _);
		}

		public static void Box(Rect position, string text) { Draw("Box", position, text); }
		/// <summary>
		/// The style is ignored here, as in the Label overload below, while Unity draws with it.
		/// </summary>
		public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", position, text); }
		public static void Label(Rect position, string text) { Draw("Label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text); }

		public static void BeginGroup(Rect position) { BeginGroup(position, null); }

		/// <summary>
		/// The style is ignored here, while Unity draws the group's background with it.
		/// </summary>
		public static void BeginGroup(Rect position, GUIStyle style)
		{
			Vector2 o = new Vector2(Origin.x + position.x, Origin.y + position.y);
			groups.Push((o, Intersect(new Rect(o.x, o.y, position.width, position.height), Clip)));
		}

		public static void EndGroup() { if (groups.Count > 0) groups.Pop(); }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Draw("Window", clientRect, text);
			BeginGroup(clientRect);
			// The window function runs at once inside a group at clientRect, and the rectangle
			// comes back unchanged. Unity calls window functions apart from the OnGUI that
			// declares them.
			func(id);
			EndGroup();
			return clientRect;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			return Slider(position, value, leftValue, rightValue, false);
		}

		/// <summary>A tap on the slider sets the value from the tap's place along it.</summary>
		internal static float Slider(Rect position, float value, float start, float end, bool vertical)
		{
			Rect visible = Draw("Slider", position, value.ToString("0.##"));
			if (!Tapped(visible, out Vector2 at)) return value;
			Rect placed = Place(position);
			float share = vertical ? (at.y - placed.y) / placed.height : (at.x - placed.x) / placed.width;
			return start + share * (end - start);
		}
	}

	/// <summary>Automatic layout: controls stack top-down in the area.</summary>
	public static class GUILayout
	{
		const float LineHeight = 20, SliderHeight = 100, SliderWidth = 20;
		internal static readonly Stack<(float width, float cursor)> areas = new Stack<(float, float)>();

		public static void BeginArea(Rect screenRect)
		{
			GUI.BeginGroup(screenRect);
			areas.Push((screenRect.width, 0));
		}

		public static void EndArea()
		{
			if (areas.Count > 0) areas.Pop();
			GUI.EndGroup();
		}

		static Rect Next(float width, float height)
		{
			var (w, cursor) = areas.Count > 0 ? areas.Pop() : (Screen.width, 0f);
			areas.Push((w, cursor + height));
			return new Rect(0, cursor, width < 0 ? w : width, height);
		}

		/// <summary>
		/// Each line of text takes a fixed 20 pixels here, while Unity measures the text with the
		/// skin's label style.
		/// </summary>
		public static void Label(string text) { GUI.Label(Next(-1, LineHeight * text.Split('\n').Length), text); }

		public static float VerticalSlider(float value, float topValue, float bottomValue)
		{
			return GUI.Slider(Next(SliderWidth, SliderHeight), value, topValue, bottomValue, true);
		}
	}

	/// <summary>
	/// Only three of the styles a Unity skin holds exist here.
	/// </summary>
	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle horizontalSlider = new GUIStyle();
		public GUIStyle horizontalSliderThumb = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public RectOffset overflow = new RectOffset();
		public RectOffset padding = new RectOffset();
		public float fixedWidth;
		public float fixedHeight;
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
	}
}
