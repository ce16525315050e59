using UnityEngine;
using com.torvinex.panda.proto;

/// <summary>
/// Generates a texture representing a template item that is unlocked by
/// a node... e.g. a battle win unlock.
/// 
/// It can create pictures of troops or buildings
/// </summary>
public class MapNodeUnlockTexture
{
    private EntityTemplate template;
    private Texture texture;
    private Rect cachedRegion;
    private bool useCachedRegion = false;

    public MapNodeUnlockTexture()
    {
        
    }

    public void SetTemplate(EntityTemplate template)
    {
       this.template = template;
    }

    /// <summary>
    /// Gets the image for the unlocked item.  Note that this might create a new
    /// render texture so should be used sparingly or the results cached to avoid
    /// repeatedly generating the results.
    /// </summary>
    public Texture GetWholeTexture()
    {
        // Releases any earlier render texture first, so calling this again does not leak one into
        // the pool.
        Clear();

        if(template != null)
        {
            if(template is BuildingTemplate)
            {
                // Low-performance devices render buildings at 32 pixels instead of 128.
                int DEFAULT_UNLOCK_TEXTURE_SIZE = PandaDevice.IsLowPerformance ? 32 : 128;
                texture = EntityPrefabTextureMaker.GenerateFor(template as BuildingTemplate, null, DEFAULT_UNLOCK_TEXTURE_SIZE, 1.25f);
            }
            else if(template is TroopTemplate)
            {
                TroopTemplate troop = template as TroopTemplate;
                // uiImageSmall has the form "atlas.sprite". Troops reuse the shared atlas texture
                // instead of a render texture, so Clear leaves them alone.
                var path = troop.uiImageSmall;

                int dot = path.IndexOf(".");
                if(dot >= 0)
                {
                    var atlas = UIAtlasList.GetAtlasByName(path.Substring(0, dot));
                    if(atlas != null)
                    {
                        texture = atlas.texture;
                    }
                }
            }
        }

        return texture;
    }

    /// <summary>
    /// Clears generated texture.  This MUST be called along with the reference
    /// being discarded because otherwise the RenderTexture may be pooled
    /// forever.
    /// 
    /// Can safely call clear even when GetWholeTexture() was not called or failed.
    /// </summary>
    public void Clear()
    {
        // Only render textures go back to the pool. Atlas textures are shared and stay referenced.
        if(texture is RenderTexture)
        {
            RenderTexturePool.Release(texture as RenderTexture);
            texture = null;
        }  
    }

    /// <summary>
    /// Gets a region to use with the image.  This is most useful if using the
    /// new "troop1-500x50" images, where more detail is required to get a consistent
    /// look on items... for example if you want to make them square instead of squashed
    /// along the width.
    /// </summary>
    public Rect GetRegion()
    {
        // Once SetImagePath has succeeded, its sprite region wins over the template.
        if(useCachedRegion)
        {
            return cachedRegion;
        }

        if(template != null && texture != null)
        {
            if(template is TroopTemplate)
            {
                TroopTemplate troop = template as TroopTemplate;
                var path = troop.uiImageSmall;

                if(!string.IsNullOrEmpty(path))
                {
                    int dot = path.IndexOf(".");
                    if(dot >= 0)
                    {
                        var atlas = UIAtlasList.GetAtlasByName(path.Substring(0, dot));
                        if(atlas != null)
                        {
                            string spriteName = path.Substring(dot+1);
                            var spriteInfo = atlas.GetSprite(spriteName);
                            if(spriteInfo != null)
                            {
                                // The sprite's inner rect inside the atlas, rather than the whole
                                // atlas.
                                return spriteInfo.inner;
                            }
                        }
                    }
                }
            }

            // Without a sprite lookup the whole texture is used.
            return new Rect(0f, 0f, texture.width, texture.height);
        }

        // Fallback when there is no template or texture yet.
        return new Rect(0f, 0f, 100f, 100f);
    }

    /// <summary>
    /// Sets the image path instead of an entity template meaning that
    /// the template is ignored.
    /// </summary>
    public void SetImagePath(string imagePath)
    {
        int dot = imagePath.IndexOf(".");
        if(dot >= 0)
        {
            var atlas = UIAtlasList.GetAtlasByName(imagePath.Substring(0, dot));
            if(atlas != null)
            {
                // The region lookup happens after the atlas is found and uses the text after the
                // first dot as the sprite name; a path with no dot leaves the texture and region
                // unchanged.
                string spriteName = imagePath.Substring(dot+1);
                var spriteInfo = atlas.GetSprite(spriteName);
                if(spriteInfo != null)
                {
                    useCachedRegion = true;
                    cachedRegion = spriteInfo.inner;
                    this.texture = atlas.texture;
                }
            }
        }
    }
}
