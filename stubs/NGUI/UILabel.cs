// Stand-in for NGUI 2.x (UILabel): a widget showing text in a font; keeps the text, font and effect the
// game gives it. Its size is the font's printed size of the text.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline
	}

	[SerializeField] UIFont mFont;
	[SerializeField] string mText = "";
	[SerializeField] bool mEncoding = true;
	[SerializeField] UIFont.SymbolStyle mSymbols = UIFont.SymbolStyle.Uncolored;
	[SerializeField] Effect mEffectStyle = Effect.None;
	[SerializeField] Color mEffectColor = Color.black;

	public string text { get { return mText; } set { mText = value ?? ""; } }

	public UIFont font { get { return mFont; } set { mFont = value; } }

	public bool supportEncoding { get { return mEncoding; } set { mEncoding = value; } }

	public UIFont.SymbolStyle symbolStyle { get { return mSymbols; } set { mSymbols = value; } }

	public Effect effectStyle { get { return mEffectStyle; } set { mEffectStyle = value; } }

	public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; } }

	// The text as printed (no wrapping is done, so the text itself).
	public string processedText { get { return mText; } }

	public override Material material { get { return mFont != null ? mFont.material : null; } }

	public override Vector2 relativeSize
	{
		get
		{
			if (mFont == null) return Vector2.one;
			Vector2 size = mFont.CalculatePrintedSize(processedText, mEncoding, mSymbols);
			return new Vector2(Mathf.Max(size.x, 1f), Mathf.Max(size.y, 1f));
		}
	}

	// The font's texture was rebuilt: a drawn label would rebuild its mesh; nothing is drawn here.
	public void OnFontChanged() { }

	// Scales the label to the font's size in pixels.
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		if (mFont == null) return;
		transform.localScale = new Vector3(mFont.size, mFont.size, 1f);
	}
}
