// Stand-in for the Unity engine: immediate-mode GUI, GUITexture and Gizmos. Nothing is drawn and no button is
// ever clicked; text fields return the text given; the clipboard (GUIUtility.systemCopyBuffer) is kept in memory.
namespace UnityEngine
{
	public static class GUI
	{

		public static bool Button(Rect position, string text) { return false; }
		public static void Label(Rect position, string text) { }
		public static string TextField(Rect position, string text) { return text; }
		public static void DrawTexture(Rect position, Texture image) { }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
		public static void EndScrollView() { }
	}

	public static class GUILayout
	{
		public static bool Button(string text, params GUILayoutOption[] options) { return false; }
		public static string TextField(string text, int maxLength, params GUILayoutOption[] options) { return text; }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
	}

	public sealed class GUILayoutOption { }

	public sealed class GUIStyle
	{
		public GUIStyle() { }
		public int fontSize { get; set; }
		public TextAnchor alignment { get; set; }
		public bool wordWrap { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public sealed class GUIStyleState
	{
	}

	public sealed class GUIContent
	{
		public GUIContent() { text = ""; }
		public GUIContent(string text) { this.text = text; }
		public string text { get; set; }
	}

	public static class GUIUtility
	{
		public static string systemCopyBuffer { get; set; } = "";
		public static int keyboardControl { get; set; }
	}

	public enum EventType { Repaint }

	public sealed class Event
	{
		/// <summary>
		/// One shared instance whose type stays Repaint; in Unity, current changes with each GUI
		/// event, and its type tells whether to lay out, repaint or handle input.
		/// </summary>
		public static Event current { get; } = new Event();
		public EventType type { get; set; } = EventType.Repaint;
	}

	public class TextEditor
	{
		int selectStart, selectEnd;

		public GUIContent content { get; set; } = new GUIContent();

		public void SelectAll() { selectStart = 0; selectEnd = content.text.Length; }
		public void Copy() { if (selectEnd > selectStart) GUIUtility.systemCopyBuffer = content.text.Substring(selectStart, selectEnd - selectStart); }

		public bool Paste()
		{
			content.text = content.text.Substring(0, selectStart) + GUIUtility.systemCopyBuffer + content.text.Substring(selectEnd);
			selectStart = selectEnd = selectStart + GUIUtility.systemCopyBuffer.Length;
			return GUIUtility.systemCopyBuffer.Length > 0;
		}
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement
	{
		public Texture texture { get; set; }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public static class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
