/*
 * After startup bundles load, each sprite texture whose name starts with "sheet" is swapped for
 * the bundle texture with "-placeholder" removed, e.g. "sheet01-placeholder" becomes "sheet01".
 * The material at the same index gets the new texture, and a missing one keeps its placeholder and
 * logs a warning.
 */
using UnityEngine;

public static class AssetBundleSpriteFixUp
{
	public static void UpdateWorldSpritesAfterAssetBundleLoad()
    {
        var spriteCollection = SpritesLibrary.spritesCollection;
        if (spriteCollection != null)
        {
            var count = spriteCollection.textures.Length;
            for (int c = 0; c < count; ++c)
            {
                var texture = spriteCollection.textures[c];

                // Sprite textures are named with "sheet" e.g. "sheet01"
                if (texture.name.StartsWith("sheet"))
                {
                    var replacementName = texture.name.Replace("-placeholder", string.Empty);
                    var replacementTexture = AssetBundleManager.Instance.GetResourceLoader().Load<Texture>(replacementName);
                    if (replacementTexture != null)
                    {
                        spriteCollection.textures[c] = replacementTexture;
                        // The materials array is indexed in step with textures.
                        spriteCollection.materials[c].mainTexture = replacementTexture;
                    }
                    else
                    {
                        Debug.LogWarning("Didn't find a real version of '" + texture.name + "'.");
                    }
                }
            }
        }
    }
}
