// Stand-in for NGUI 2.x (UIAtlas): a named list of sprites on one texture; a replacement atlas stands in
// for this one when set.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	[System.Serializable]
	public class Sprite
	{
		public string name;
		public Rect outer = new Rect(0f, 0f, 1f, 1f);
		public Rect inner = new Rect(0f, 0f, 1f, 1f);
	}

	[SerializeField] Material material;
	[SerializeField] List<Sprite> sprites = new List<Sprite>();
	[SerializeField] UIAtlas mReplacement;

	internal Material spriteMaterial
	{
		get { return mReplacement != null ? mReplacement.spriteMaterial : material; }
	}

	public Texture2D texture { get { return spriteMaterial != null ? spriteMaterial.mainTexture as Texture2D : null; } }

	public UIAtlas replacement { get { return mReplacement; } set { mReplacement = value != this ? value : null; } }

	public Sprite GetSprite(string name)
	{
		if (mReplacement != null) return mReplacement.GetSprite(name);
		if (string.IsNullOrEmpty(name)) return null;
		foreach (Sprite s in sprites)
		{
			if (s.name == name) return s;
		}
		return null;
	}
}
