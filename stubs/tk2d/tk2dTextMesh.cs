// Stand-in for 2D Toolkit (tk2dTextMesh): a text in a tk2d font; Commit would rebuild its mesh.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	[SerializeField] tk2dFontData _font;
	[SerializeField] string _text = "";

	public tk2dFontData font { get { return _font; } set { _font = value; } }

	public string text { get { return _text; } set { _text = value; } }

	public void Commit() { }
}
