// Stand-in for the Unity engine: immediate-mode GUI, GUITexture and Gizmos. Nothing is drawn and no button is
// ever clicked; text fields return the text given; the clipboard (GUIUtility.systemCopyBuffer) is kept in memory.
namespace UnityEngine
{
	public static class GUI
	{
		public static Color color { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;
		public static int depth { get; set; }
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static GUISkin skin { get; set; } = new GUISkin();

		public static bool Button(Rect position, string text) { return false; }
		public static bool Button(Rect position, Texture image) { return false; }
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void Box(Rect position, string text) { }
		public static string TextField(Rect position, string text) { return text; }
		public static string TextField(Rect position, string text, int maxLength) { return text; }
		public static bool Toggle(Rect position, bool value, string text) { return value; }
		public static void DrawTexture(Rect position, Texture image) { }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
		public static void EndScrollView() { }
	}

	public static class GUILayout
	{
		public static bool Button(string text, params GUILayoutOption[] options) { return false; }
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static string TextField(string text, params GUILayoutOption[] options) { return text; }
		public static string TextField(string text, int maxLength, params GUILayoutOption[] options) { return text; }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
	}

	public sealed class GUILayoutOption { }

	public sealed class GUISkin : Object
	{
		public GUIStyle label { get; set; } = new GUIStyle();
		public GUIStyle button { get; set; } = new GUIStyle();
		public GUIStyle box { get; set; } = new GUIStyle();
	}

	public sealed class GUIStyle
	{
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { fontSize = other.fontSize; alignment = other.alignment; normal = other.normal; wordWrap = other.wordWrap; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public bool wordWrap { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public sealed class GUIStyleState
	{
		public Color textColor { get; set; } = Color.black;
		public Texture2D background { get; set; }
	}

	public sealed class GUIContent
	{
		public GUIContent() { text = ""; }
		public GUIContent(string text) { this.text = text; }
		public string text { get; set; }
		public Texture image { get; set; }
		public string tooltip { get; set; }
	}

	public static class GUIUtility
	{
		public static string systemCopyBuffer { get; set; } = "";
	}

	public class TextEditor
	{
		int selectStart, selectEnd;

		public GUIContent content { get; set; } = new GUIContent();
		public string text { get { return content.text; } set { content.text = value; } }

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
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public static class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawIcon(Vector3 center, string name) { }
	}
}
