/*
 * Draws one picture inside a map-node frame: a diamond icon, an unlock-template icon, or a
 * friend's Facebook picture downloaded over HTTP. Each setter resolves a texture and hands it to
 * LoadTextureIntoSprite. That method builds a tk2d sprite beside the frame and slightly in front
 * of it. IsInUse tells the owning view that the frame holds a reward icon, so friend pictures skip
 * it. OnDestroy releases the unlock texture and any downloaded picture.
 */
using System.Collections;
using UnityEngine;

public class MapNodeFriendProfileFrame : MonoBehaviour
{
    /// <summary>
    /// Target box for template icons; the icon is scaled to fit inside it.
    /// </summary>
    private const float sizeX = 50f;
    private const float sizeY = 50f;
    public tk2dSlicedSprite frame;
    private GameObject sprite;
    private MapNodeUnlockTexture unlockTexture;
    private Texture profileTexture;
    private EntityTemplate unlockTemplate;

    private int diamonds = 0;

    public void SetDiamondReward(int diamondReward)
    {
        diamonds = diamondReward;

        unlockTexture = new MapNodeUnlockTexture();
        unlockTexture.SetImagePath("Panda Atlas V00.IconDiamonds");

        // If the texture is not available yet, nothing is drawn and the method does not retry.
        Texture texture = unlockTexture.GetWholeTexture();
        if (texture != null)
        {
            Rect region = unlockTexture.GetRegion();
            LoadTextureIntoSprite(texture, 1, 1, region);
        }
    }

    public void SetUnlockTemplate(EntityTemplate template)
    {
        unlockTemplate = template;

        unlockTexture = new MapNodeUnlockTexture();
        unlockTexture.SetTemplate(template);

        Texture texture = unlockTexture.GetWholeTexture();
        if (texture != null)
        {
            Rect region = unlockTexture.GetRegion();

            // The smaller of the two ratios is used so the icon fits the box while keeping its
            // aspect. For a 100x200 region, scaleX is 0.5 and scaleY is 0.25, so both become 0.25
            // and the icon ends up 25x50.
            float scaleX = sizeX / region.width;
            float scaleY = sizeY / region.height;
            if (scaleX > scaleY)
            {
                scaleX = scaleY;
            }
            else
            {
                scaleY = scaleX;
            }

            LoadTextureIntoSprite(texture, scaleX, scaleY, region);
        }
    }

    public void SetFriendProfile(CombinedProfile friend)
    {
        string imageUrl = "http://graph.facebook.com/" + friend.fbId + "/picture?type=small";
        UpdateImageUrl(imageUrl);
    }

    public void UpdateImageUrl(string imageUrl)
    {
        // A 1x1 placeholder; LoadImageIntoTexture resizes it and replaces its contents once the
        // download finishes.
        var texture = new Texture2D(1, 1, TextureFormat.DXT1, false);
        StartCoroutine(LoadImage(imageUrl, texture));
    }

    IEnumerator LoadImage(string imageUrl, Texture2D texture)
    {
        var www = new WWW(imageUrl);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            try
            {
                www.LoadImageIntoTexture(texture);
                // Images smaller than 10 pixels on either side are rejected, for example a texture
                // left at its 1x1 placeholder size.
                if (IsValidTexture(texture))
                {
                    // Kept so OnDestroy can destroy the downloaded texture along with the frame.
                    profileTexture = texture;
                    Rect region = new Rect(0f, 0f, texture.width, texture.height);
                    LoadTextureIntoSprite(texture, 1, 1, region);
                }
                else
                {
                    Logger.WarnCh("UI", "Failed to load facebook image, texture not valid");
                }
            }
            catch (System.Exception e)
            {
                Logger.WarnCh("UI", "Failed to load facebook image " + e);
            }
        }
        else
        {
            Logger.WarnCh("UI", "Failed to load facebook image " + www.error);
        }
    }

    private void LoadTextureIntoSprite(Texture texture, float scaleX, float scaleY, Rect region)
    {
        // The sprite size is derived from the frame's own sprite collection so the generated
        // sprite uses the same camera scale.
        tk2dSpriteCollectionSize size = tk2dSpriteCollectionSize.Explicit(1.0f / frame.Collection.invOrthoSize, 2.0f * frame.Collection.halfTargetHeight);
        // The anchor is placed at the region's centre, so the sprite is centred on the frame
        // position.
        sprite = tk2dSprite.CreateFromTexture(texture, size, region, new Vector2(region.width * 0.5f, region.height * 0.5f));
        sprite.transform.parent = frame.transform.parent;
        Vector3 pos = frame.transform.localPosition;
        // Moves the sprite 0.01 closer to the camera so it renders in front of the frame.
        pos.z -= 0.01f;
        sprite.transform.localPosition = pos;
        sprite.transform.localRotation = frame.transform.localRotation;
        tk2dSprite tsprite = sprite.GetComponent<tk2dSprite>();
        tsprite.Collection.gameObject.transform.parent = frame.transform;
        tsprite.scale = new Vector3(scaleX, scaleY, 1.0f);
        sprite.SetActive(true);
    }

    private bool IsValidTexture(Texture texture)
    {
        return texture.width >= 10 && texture.height >= 10;
    }

    public void OnDestroy()
    {
        if (unlockTexture != null)
        {
            unlockTexture.Clear();
        }
        if (profileTexture)
        {
            Destroy(profileTexture);
        }
    }

    public bool IsInUse()
    {
        // A diamond reward of 0 leaves the frame counted as free.
        return unlockTemplate != null || diamonds > 0;
    }
}
