/*
 * Configures an archer tower's overlay objects from a list of overlay sprite names: overlay 0
 * holds a puppet troop, and each later overlay shows the sprite name with the same index. Names
 * come from the live entity's parameters or, for a portrait without an entity, from the template.
 * Start runs the same setup for a placed entity.
 */
using UnityEngine;

public class ArcherTowerView : BaseWorldComponent
{
    TroopViewComponent TroopView;
	// Use this for initialization
	void Start ()
	{
        if (TileEntity != null)
            PrepareForPortrait(TileEntity.template);
    }
    public void PrepareForPortrait(EntityTemplate template)
    {
        string[] overlays;
        if(TileEntity != null)
           overlays= TileEntity.Parameters.GetOverlaySprites();
        else
            overlays = template.GetOverlaySprites();
        // Index 0 is skipped here because that overlay carries the troop view. An overlay is shown
        // only if a name exists at its index and it has a sprite; e.g. two names and four overlays
        // shows overlay 1 with overlays[1] and hides overlays 2 and 3.
        for (int i = 1; i < TileEntityViewComponent.Overlays.Count; i++)
        {            
            var o = TileEntityViewComponent.Overlays[i];
                        
            tk2dSprite sprite = o.GetComponent<tk2dSprite>();
            
            if (overlays.Length > i && sprite != null)
            {
                o.SetActive(true);

                var spriteName = overlays[i];
                sprite.SetSprite(SpritesLibrary.spritesCollection,
                    SpritesLibrary.spritesCollection.GetSpriteIdByName(spriteName));
            }
            else
                o.SetActive(false);
        }

        TroopView = TileEntityViewComponent.Overlays[0].GetComponent<TroopViewComponent>();        
       
        if (TroopView)
        {
            if (TileEntity != null)
            {
                var isUpgrading = false;
                TroopTemplate needed = null;

                // The first overlay name selects the troop template; with no names, or no matching
                // template, a level 1 archer is used instead.
                if (overlays.Length > 0)
                {
                    needed = GameManager.instance.gameConfig.getTroopTemplate(overlays[0], true);
                }
                if (TileEntity != null)
                {
                    isUpgrading = TileEntity.StructureComponent.IsUpgrading;
                }
                if (needed == null)
                {
                    needed = GameManager.instance.gameConfig.FindTroopByTypeAndLevel("archer", 1);
                }

                // While the structure is upgrading, the troop object is hidden instead of being
                // set up.
                if (isUpgrading)
                {
                    TroopView.gameObject.SetActive(false);
                }
                else if (needed != null)
                {
                    TroopView.puppetMode = true;
                    TroopView.baseSprite = needed.baseSprite;
                    TroopView.SetUpForTemplate(needed);
                    TroopView.SetEntity(TileEntity);
                }
            }
            else
            {
                TroopTemplate needed = null;
                if (overlays.Length > 0)
                {
                    needed = GameManager.instance.gameConfig.getTroopTemplate(overlays[0], true);
                }

                if(needed == null)
                    needed = GameManager.instance.gameConfig.FindTroopByTypeAndLevel("archer", 1);

                if (needed != null)
                {
                    TroopView.puppetMode = true;
                    TroopView.baseSprite = needed.baseSprite;
                    TroopView.SetUpForTemplate(needed);
                }
                TroopView.PrepareForPortrait(template);
            }

        }
    }
}
