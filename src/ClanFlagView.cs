/*
 * Builds a runtime flag sprite from a clan's flag settings and places it where a placeholder
 * object sits, reparented under the base animation. Start reads the clan of the world owner's
 * profile, and Update polls that profile for a clan change and moves the flag-change subscription;
 * a null setting removes the flag. Without a world owner a random flag is shown, and portraits use
 * the local player's clan.
 */
using UnityEngine;

public class ClanFlagView : BaseWorldComponent
{
    public GameObject FlagSpriteHolder;
    public float FlagScale = 1.8f;
    private UserProfile profile;
    private Clan clan;
    private tk2dSprite sprite;

    private RenderTexture flagTexture;

    void Start()
    {
	    GameWorld world = getWorld();
	    if (world != null && world.ownersProfile != null)
	    {
	        profile = world.ownersProfile; 
	        clan = profile.GetClan();

		    if (clan != null)
		    {
			    clan.OnClanFlagChanged += HandleOnClanFlagChanged;

			    SetUpFlagForSettings(clan.ClanSettings.flagSetting);
		    }
		    else
		    {
			    SetUpFlagForSettings(null);
			}
	    }
	    else
	    {
		    MakeRandomFlag();
	    }
	}
    
	public void PrepareForPortrait(EntityTemplate template)
	{
		Clan c = GameManager.instance.profile.GetClan();
		if (c == null)
		{
			MakeRandomFlag();
		}
		else
		{
			SetUpFlagForSettings(c.ClanSettings.flagSetting);
		}
	}
    

    private void MakeRandomFlag()
    {
	    var flag = new FlagSettings(null);
	    ClanFlagTextureGenerator.RandomizeClanFlag(flag);
	    SetUpFlagForSettings(flag);
    }

    public void Update()
    {
	    // A clan change is detected by comparing GetClan with the stored clan each frame. The
	    // subscription moves from the old clan to the new one before the flag is rebuilt.
	    if(profile != null && profile.GetClan() != clan)
	    {
	        if (clan != null)
	        {
	            clan.OnClanFlagChanged -= HandleOnClanFlagChanged;
	        }
	        clan = profile.GetClan();
	        if (clan != null)
	        {
	            clan.OnClanFlagChanged += HandleOnClanFlagChanged;
	        }
	        
            if (clan != null && clan.ClanSettings != null && clan.ClanSettings.flagSetting != null)
            {
                SetUpFlagForSettings(clan.ClanSettings.flagSetting);
            }
            else
            {
                SetUpFlagForSettings(null);
            }
	    }
    }

    private void SetUpFlagForSettings(FlagSettings clansettings)
    {
        if (!FlagSpriteHolder)
            return;

        // The placeholder is hidden and any previous sprite and texture are freed before building,
        // so a null setting leaves no flag at all.
        FlagSpriteHolder.SetActive(false);

        CleanupSprite();

        // No clan - no flag :)
        if (clansettings == null)
            return;

        // texture scale for low performance devices:
	    var textureHeightScale = PandaDevice.IsLowPerformance ? 0.5f : 1;
	    
        // Low performance devices get a 32 pixel high texture instead of 64; dividing the scale by
        // the same factor keeps the flag's size, e.g. 1.8 / 0.5 = 3.6.
        flagTexture = ClanFlagTextureGenerator.GenerateForClan(clansettings, Mathf.RoundToInt(64*textureHeightScale));

        tk2dSpriteCollectionSize scaleFactor = tk2dSpriteCollectionSize.Explicit(1f, 138f);
        Rect regionToUse = new Rect(0f, 0f, flagTexture.width, flagTexture.height);

        GameObject go = tk2dSprite.CreateFromTexture(flagTexture, scaleFactor, regionToUse, new Vector2(flagTexture.width * 0.5f, flagTexture.height * 0.5f));

        if (go)
        {
            go.name = "flag";
            sprite = go.GetComponent<tk2dSprite>();
            // Parenting to the placeholder's parent first lets its local position and rotation be
            // copied; the later reparent keeps the resulting world pose.
            sprite.transform.parent = FlagSpriteHolder.transform.parent;
            sprite.transform.localPosition = FlagSpriteHolder.transform.localPosition;
            sprite.transform.localRotation = FlagSpriteHolder.transform.localRotation;
            sprite.transform.localScale = Vector3.one * FlagScale / textureHeightScale;

            sprite.transform.parent = TileEntityViewComponent.BaseAnimation.transform;
        }
    }

    void HandleOnClanFlagChanged()
    {
        if (clan != null && clan.ClanSettings != null) {
            SetUpFlagForSettings(clan.ClanSettings.flagSetting);
        }
    }

    private void CleanupSprite()
    {
        if (sprite)
        {
            // The runtime sprite comes with its own generated collection and material, so all
            // three are destroyed, and the render texture goes back to its pool.
            Destroy(sprite.Collection.spriteDefinitions[0].material);
            Destroy(sprite.Collection.gameObject);
            Destroy(sprite.gameObject);
            sprite = null;
        }
        CleanUpTexture();
    }

    private void CleanUpTexture()
    {
        if (flagTexture)
        {
            RenderTexturePool.Release(flagTexture);
            flagTexture = null;
        }
    }
    
    public void OnDestroy()
    {
        if (clan != null)
        {
            clan.OnClanFlagChanged -= HandleOnClanFlagChanged;
        }
        CleanupSprite();
    }
}
