// Stand-in for NGUI 2.x (UISprite): a widget showing one sprite of an atlas by name; keeps the atlas, the
// sprite name, its kind and fill amount.
using UnityEngine;

public class UISprite : UIBasicSprite
{
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;
	[SerializeField] protected Type mType = Type.Simple;
	[SerializeField] protected float mFillAmount = 1f;

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }

	public virtual Type type { get { return mType; } set { mType = value; } }

	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }

	public override Material material { get { return mAtlas != null ? mAtlas.spriteMaterial : null; } }

	public UIAtlas.Sprite GetAtlasSprite()
	{
		return mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;
	}

	// Scales the widget to the sprite's size in pixels.
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		UIAtlas.Sprite sprite = GetAtlasSprite();
		if (sprite == null) return;
		transform.localScale = new Vector3(Mathf.Round(sprite.outer.width), Mathf.Round(sprite.outer.height), 1f);
	}
}
