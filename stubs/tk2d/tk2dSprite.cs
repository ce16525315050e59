// Stand-in for 2D Toolkit (tk2dSprite): a plain sprite, added to an object or made from a texture.
using UnityEngine;

public class tk2dSprite : tk2dBaseSprite
{
	public static tk2dSprite AddComponent(GameObject go, tk2dSpriteCollectionData spriteCollection, int spriteId)
	{
		tk2dSprite sprite = go.AddComponent<tk2dSprite>();
		sprite.SetSprite(spriteCollection, spriteId);
		return sprite;
	}

	// A new object with a sprite of a one-sprite collection made from region of texture.
	public static GameObject CreateFromTexture(Texture texture, tk2dSpriteCollectionSize size, Rect rect, Vector2 anchor)
	{
		tk2dSpriteCollectionData data = tk2dRuntime.SpriteCollectionGenerator.CreateFromTexture(texture, size, rect, anchor);
		if (data == null) return null;
		GameObject go = new GameObject();
		AddComponent(go, data, 0);
		data.transform.parent = go.transform;
		return go;
	}
}
