// Stand-in for NGUI 2.x (UIFont): a bitmap or dynamic font with a replacement. Glyphs are not known, so the
// printed size of a text is measured as half the font size per character and one font size per line.
using UnityEngine;

public class UIFont : MonoBehaviour
{
	public enum SymbolStyle
	{
		None,
		Uncolored,
		Colored
	}

	[SerializeField] Material mMat;
	[SerializeField] UIFont mReplacement;
	[SerializeField] Font mDynamicFont;
	[SerializeField] int mDynamicFontSize = 16;

	public UIFont replacement { get { return mReplacement; } set { mReplacement = value != this ? value : null; } }

	public Font dynamicFont
	{
		get { return mReplacement != null ? mReplacement.dynamicFont : mDynamicFont; }
		set { mDynamicFont = value; }
	}

	public Material material
	{
		get { return mReplacement != null ? mReplacement.material : mMat; }
		set { mMat = value; }
	}

	public int size { get { return mReplacement != null ? mReplacement.size : mDynamicFontSize; } }

	// Size of the printed text in units of the font size.
	public Vector2 CalculatePrintedSize(string text, bool encoding, SymbolStyle symbolStyle)
	{
		if (string.IsNullOrEmpty(text)) return Vector2.zero;
		if (encoding) text = NGUITools.StripSymbols(text);
		string[] lines = text.Split('\n');
		int longest = 0;
		foreach (string line in lines)
		{
			if (line.Length > longest) longest = line.Length;
		}
		return new Vector2(longest * 0.5f, lines.Length);
	}
}
