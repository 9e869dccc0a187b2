// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUILayout, GUIUtility, GUISkin,
// GUIStyle): nothing is rendered; each call adds a line to Host.Drawn, and a button answers a
// click of this frame inside its rect.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", text, style, position);
			return Input.Clicked(position);
		}

		public static void Box(Rect position, string text)
		{
			Draw("Box", text, null, position);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Draw("Box", text, style, position);
		}

		public static void Label(Rect position, string text)
		{
			Draw("Label", text, null, position);
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
			Draw("Texture", image == null ? null : image.name, null, position);
		}

		internal static void Draw(string kind, string text, GUIStyle style, Rect position)
		{
			string line = kind + " '" + text + "'";
			if (style != null)
				line += " style " + style.name;
			line += " at " + position;
			if (matrix.rotation != 0)
				line += " rotated " + matrix.rotation.ToString("0.#") + " about " + new Rect(matrix.pivot.x, matrix.pivot.y, 0, 0);
			Host.Drawn.Add(line);
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.matrix = new Matrix4x4 { rotation = GUI.matrix.rotation + angle, pivot = pivotPoint };
		}
	}

	// A label takes the whole area it stands in, or the whole screen.
	public static class GUILayout
	{
		static readonly Stack<Rect> areas = new Stack<Rect>();

		public static void Label(string text)
		{
			GUI.Draw("Label", text, null, areas.Count > 0 ? areas.Peek() : new Rect(0, 0, Screen.width, Screen.height));
		}

		public static void BeginArea(Rect screenRect, Texture2D image)
		{
			GUI.Draw("Area", image == null ? null : image.name, null, screenRect);
			areas.Push(screenRect);
		}

		public static void EndArea()
		{
			areas.Pop();
		}
	}
}
