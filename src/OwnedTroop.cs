/*
 * Tracks how many of one troop type the player owns, at what level, and which variations it has
 * unlocked and has active. The constructor resolves a base template used for capacity sums and
 * looks up variation templates from config. LevelUpVariationByType swaps a variation for its next
 * level, and PopulateToTO writes count, level and variation ids back to a TroopTO message.
 */
using System.Collections.Generic;

public class OwnedTroop {

    private string troopType;
    private int count;
    private int level;
    /// <summary>
    /// First template found scanning upward from level 0; used for space counts, while GetTemplate
    /// gives the current level's template.
    /// </summary>
    private TroopTemplate lowestLevelTemplate;
    private List<EntityVariationTemplateWrapper> variations;
    private EntityVariationTemplateWrapper activeVariation;

    /// <summary>
    /// A level of -1 means unspecified: the scan then covers levels 0 and 1, and the troop takes
    /// the found template's level, or 0 if none is found.
    /// </summary>
    public OwnedTroop(string troopType, int count = 0, int level = -1, List<string> variationIds = null, string activeVariationId = null) {
        this.troopType = troopType;
        this.count = count;

        int tempLevel = 0;
        int levelRequested = level >= 0 ? level : 1;
        // With level 3 and templates starting at level 2, the loop tries 0, 1 and 2, stops at 2,
        // logs that level 1 is missing, and the troop still keeps level 3.
        while(lowestLevelTemplate == null && tempLevel <= levelRequested) {
            lowestLevelTemplate = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troopType, tempLevel);
            tempLevel++;
        }

        if (lowestLevelTemplate == null) {
            Logger.ErrorCh("asset", ErrorCode.TROOP_TEMPLATE_NOT_FOUND, "OwnedTroop can not find level 1 of troop type: " + troopType);
        }
        else if (lowestLevelTemplate.level > 1) {
            Logger.ErrorCh("asset", ErrorCode.TROOP_TEMPLATE_NOT_FOUND, "OwnedTroop can not find level 1 of troop type: " + troopType + " - Using template at level " + lowestLevelTemplate.level);
        }

        if(level != -1) {
            this.level = level;
        } else if (lowestLevelTemplate != null) {
            this.level = lowestLevelTemplate.level;
        } else {
            this.level = 0;
        }

        this.variations = new List<EntityVariationTemplateWrapper>();
        // Ids that config cannot resolve are logged and dropped, so the list may be shorter than
        // the input.
        if(variationIds != null) {
            foreach(string id in variationIds) {
                EntityVariationTemplateWrapper template = GameManager.instance.gameConfig.GetTroopVariationById(id);
                if(template != null) {
                    this.variations.Add(template);
                }
                else {
                    Logger.ErrorCh("asset", ErrorCode.NOT_FOUND, "OwnedTroop can not find variation in config: " + id);
                }
            }

            // The active variation is read only when a variation list was given; an unresolved id
            // is logged and leaves it null.
            if(!string.IsNullOrEmpty(activeVariationId)) {
                EntityVariationTemplateWrapper activeVariationTemplate = GameManager.instance.gameConfig.GetTroopVariationById(activeVariationId);
                if(activeVariationTemplate == null) {
                    Logger.ErrorCh("asset", ErrorCode.NOT_FOUND, "OwnedTroop can not find active variation in config: " + activeVariationId);
                }
                this.activeVariation = activeVariationTemplate;
            }
        }
    }

    /// <summary>
    /// Unlike Set and Spend this does not clamp, so a negative quantity can push the count below
    /// zero.
    /// </summary>
    public void Add(int quantity) {
        this.count = this.count + quantity;
    }
    
    public void Set(int quantity) {
        this.count = quantity;
        if(this.count < 0) {
            this.count = 0;
        }
    }

    /// <summary>
    /// Clamps at zero: spending 7 from 5 leaves 0.
    /// </summary>
    public void Spend(int quantity) {
        this.count = this.count - quantity;
        if(this.count < 0) {
            this.count = 0;
        }
    }

    /// <summary>
    /// Capacity is count times the base template's space, so 5 troops using 2 each give 10; with no
    /// template the result is 1 whatever the count.
    /// </summary>
    public int GetCapCount() {
        if (lowestLevelTemplate != null) {
            return count * lowestLevelTemplate.spaceUsed;
        }
        else {
            return 1;
        }
    }
    
    /// <summary>
    /// Same rule for spell space, except that a missing template counts as 0.
    /// </summary>
    public int GetSpellCapCount() {
        if (lowestLevelTemplate != null) {
            return count * lowestLevelTemplate.spellSpacedUsed;
        }
        else {
            return 0;
        }
    }

    public int GetCount() {
        return count;
    }

    public string GetTroopType() {
        return troopType;
    }

    public int GetLevel() {
        return level;
    }

    /// <summary>
    /// Sets the level directly with no template check.
    /// </summary>
    public void LevelupTo(int level) {
        this.level = level;
    }

    /// <summary>
    /// Keeps at most one variation per type: an existing one is replaced by its next level, and a
    /// missing one is added at level 1. Returns false and leaves the list untouched when config has
    /// no such variation.
    /// </summary>
    public bool LevelUpVariationByType(string variationType) {
        bool levelUp = false;
        EntityVariationTemplateWrapper currentVariation = variations.Find(v => v.type == variationType);
        
        EntityVariationTemplateWrapper newVariation = null;
        //if the troop already has a variant of this type, add the next variant to the list
        if(currentVariation != null) {
            newVariation = GameManager.instance.gameConfig.GetNextLevelTroopVariationById(currentVariation.id);
        }
        // otherwise try to get the variant for the lowest level of this variation type
        else {
            newVariation = GameManager.instance.gameConfig.FindTroopVariationByTypeAndLevel(variationType, 1);
        }
        if(newVariation != null) {
            variations.Remove(currentVariation);
            variations.Add(newVariation);
            levelUp = true;
        }
        return levelUp;
    }

    /// <summary>
    /// Looked up from config on each call for the current level, unlike the cached base template.
    /// </summary>
    public TroopTemplate GetTemplate() {
        return GameManager.instance.gameConfig.FindTroopByTypeAndLevel(GetTroopType(), GetLevel());
    }
    public EntityVariationTemplateWrapper GetVariationOfType(string variationType) {
        return variations.Find(v => v.type == variationType);
    }
    public void SetActiveVariation(EntityVariationTemplateWrapper variation) {
        activeVariation = variation;
    }
    /// <summary>
    /// Returns the troop's own list, so changes made by callers alter this troop.
    /// </summary>
    public List<EntityVariationTemplateWrapper> GetVariations() {
        return variations;
    }
    public EntityVariationTemplateWrapper GetActiveVariation() {
        return activeVariation;
    }

    /// <summary>
    /// The constructor always creates the variations list; ids are written in list order, and the
    /// active id only when one is set.
    /// </summary>
    public com.torvinex.panda.proto.TroopTO PopulateToTO() {
        com.torvinex.panda.proto.TroopTO to = new com.torvinex.panda.proto.TroopTO();
        to.type = this.troopType;
        to.count = this.count;
        to.level = this.level;
        
        if(this.variations != null) {
            List<string> variationIds = variations.ConvertAll<string>(variation => variation.id);
            to.variantIds.AddRange(variationIds);
        }
        if(this.activeVariation != null) {
            to.activeVariantId = activeVariation.id;
        }
        return to;
    }
}
