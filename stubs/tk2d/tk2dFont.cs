// Stand-in for 2D Toolkit (tk2dFont): a font asset holding its font data.
using UnityEngine;

public class tk2dFont : MonoBehaviour
{
	public tk2dFontData data;
}
