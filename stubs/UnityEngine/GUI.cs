// Stand-in for Unity's immediate-mode GUI: it draws nothing but keeps what each frame drew, with
// its rect on the screen, for the start to print. A button is true when the frame's tap lies in it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		static Vector2 offset;
		static Stack<Vector2> groups = new Stack<Vector2>();

		public static void BeginGroup(Rect position)
		{
			groups.Push(offset);
			offset = new Vector2(offset.x + position.x, offset.y + position.y);
		}

		public static void EndGroup()
		{
			offset = groups.Pop();
		}

		static Rect Draw(string kind, string text, Rect position)
		{
			Rect onScreen = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			Engine.drawn.Add((kind, text, onScreen));
			return onScreen;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("texture", image == null ? "none" : image.name, position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("label", text, position);
		}

		// The game's buttons have no text, so a button is known by its style's picture.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Texture2D picture = style.normal.background;
			Rect onScreen = Draw("button", text != string.Empty ? text : picture == null ? "none" : picture.name, position);
			return Engine.tap is Vector2 point && onScreen.Contains(point);
		}
	}

	public enum FontStyle { Normal, Bold }

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState();
		public int fontSize;
		public FontStyle fontStyle;
	}

	public class GUISkin : Object { }
}
