/*
 * Shows one clan level benefit as a table row in one of three variants (complete, locked or next),
 * each with two alternating backgrounds picked by the even flag. Populate stores the benefit, sets
 * backgrounds, labels and artwork, hides every variant and then calls UpdateStatus. It also hooks
 * every info button to ButtonClicked, which opens a PerkContextInfo for the stored benefit.
 * PerkDesc and UnlockDesc are the two benefit kinds: a numeric perk drawn with a sprite path, and
 * a building unlock drawn through the portrait.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using com.torvinex.panda.proto;

public class PerkItem : MonoBehaviour {
	public GameObject completeBg1;
	public GameObject completeBg2;
	public GameObject lockedBg1;
	public GameObject lockedBg2;
	public GameObject nextBg1;
	public GameObject nextBg2;
	
	public GameObject complete;
	public GameObject locked;
	public GameObject next;
	
	public UILabel completeLevel;
	public UILabel completeName;
	public UILabel unlockedLabel;
	public UILabel lockedLevel;
	public UILabel lockedName;
	public UILabel nextLevel;
	public UILabel nextName;
	
	private IClanLevelBenefitDesc perk;
	
	public GameObject infoSpawnPoint;
	public List<MoreInfoButtonSymbol> infoButon;
	
	public SimpleLabelSymbol perkLevelSymbol;
	public SimpleLabelSymbol nextPerkLevelSymbol;
	
	public ScaleToFitUISprite spritePlaceholder;
	public ItemPortraitSymbol portrait;

	public void Populate (IClanLevelBenefitDesc item, bool unlocked, bool isNext, bool even) {
		perk = item;
		
		// Each variant has a pair of backgrounds: even rows show the first of each pair and odd
		// rows the second, so flipping the flag per row stripes the table.
		completeBg1.SetActive(even);
		completeBg2.SetActive(!even);
		
		lockedBg1.SetActive(even);
		lockedBg2.SetActive(!even);
		
		nextBg1.SetActive(even);
		nextBg2.SetActive(!even);
		
		complete.SetActive(false);
		locked.SetActive(false);
		next.SetActive(false);
		
		// Must follow the hiding above, because UpdateStatus does not hide every other variant.
		UpdateStatus(unlocked, isNext);
		string nameText = item.GetLocalisedName();
		nextName.text = nameText;
		completeName.text = nameText;
		lockedName.text = nameText;
		unlockedLabel.text = Lang.GetString("ClanPerkUnlocked", null, true);
		
		if(infoButon != null) {
			foreach(MoreInfoButtonSymbol button in infoButon) {
				if(button != null) {
					button.callback += ButtonClicked;
				}
			}
		}
		perkLevelSymbol.SetText(""+perk.GetLevel(), false);
		nextPerkLevelSymbol.SetText(""+perk.GetLevel(), false);
				
		// A template takes priority over a sprite path, and whichever display is not used is
		// hidden. PerkDesc never returns a template and UnlockDesc never returns a sprite, so an
		// UnlockDesc takes this branch when its template is set.
		if(perk.GetUnlockedTemplate() != null) {
			// A given building. 
			portrait.SetTemplate(perk.GetUnlockedTemplate(), null, true);
			if(portrait) {
				portrait.ApplyAlphaClipShader();
			}
			if(spritePlaceholder) {
				spritePlaceholder.gameObject.SetActive(false);
			}
		} else if(!string.IsNullOrEmpty(perk.GetPerkSprite())) {
			// A perk sprite. Use the given path
			if(spritePlaceholder) {
				spritePlaceholder.ChangeSpriteUsingPath(perk.GetPerkSprite());
			}
			portrait.gameObject.SetActive(false);
		} else {
			// No sprite nor building data - default
			if(spritePlaceholder) {
				spritePlaceholder.gameObject.SetActive(false);
			}
			portrait.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Turns on the variant for the given status; a row that moves from locked to next or
	/// unlocked hides locked.
	/// </summary>
	public void UpdateStatus (bool unlocked, bool isNext) {
		if(unlocked) {
			next.SetActive(false);
			locked.SetActive(false);
			complete.SetActive(true);
		} else if(isNext) {
			locked.SetActive(false);
			next.SetActive(true);
		} else {
			locked.SetActive(true);
		}
	}
	
	/// <summary>
	/// Opens the info popup at the spawn point's world position for the benefit stored by the last
	/// Populate.
	/// </summary>
	public void ButtonClicked() {
		Vector3 spawnPos = infoSpawnPoint.transform.position;
		PerkContextInfo.AddToRootUI(spawnPos, perk);
    }
	
	/// <summary>
	/// Returns -1 while no benefit has been stored by Populate.
	/// </summary>
	public int GetLevel() {
		if(perk != null) {
			return perk.GetLevel();
		} else {
			return -1;
		}
	}
}

/// <summary>
/// A numeric clan perk whose perkValue acts as a multiplier; its derived percentages fill the
/// placeholders of the localised name and description.
/// </summary>
public struct PerkDesc : IClanLevelBenefitDesc {
	public string sprite;
	
	public ClanPerkType perkType;
	public int clanLevel;
	public float perkValue;
	
	public PerkDesc(ClanPerkType type, int level, float value, string sprite) {
		this.sprite = sprite;
		perkType = type;
		clanLevel = level;
		perkValue = value;
	}
	
	public string GetPerkSprite() {
		return sprite;
	}
	public EntityTemplate GetUnlockedTemplate() {
		return null;
	}
	
	/// <summary>
	/// Builds the placeholders the localised text can use. For perkValue 0.8 this gives val "0.8",
	/// percent "80", percentExtra "-20" and percentDeduction "20"; value holds the plain float
	/// text.
	/// </summary>
	private Dictionary<string, string> GetReplacements() {
		Dictionary<string, string> replacements = new Dictionary<string,string>();
		
		float perkPercentage = perkValue * 100;
		float percentExtra = perkPercentage - 100;
		float percentDeduction = 100 - perkPercentage;
		
		replacements["val"] = "" + perkValue.ToString("0.0");
		replacements["value"] = perkValue.ToString();
		replacements["percent"] = "" + perkPercentage.ToString("0");
		replacements["percentExtra"] = "" + percentExtra.ToString("0");
		replacements["percentDeduction"] = "" + percentDeduction.ToString("0");
		
		return replacements;
	}
	
	public string GetLocalisedName() {
		// The lookup key is the perk type's enum name followed by _Name. GetLocalisedDesc uses
		// _Desc with the same replacements.
		return Lang.GetString(perkType+"_Name", GetReplacements(), null, true);
	}
	
	public string GetLocalisedDesc() {
		return Lang.GetString(perkType+"_Desc", GetReplacements(), null, true);
	}
	
	public int GetLevel() {
		return clanLevel;
	}
}

/// <summary>
/// A building unlocked at a clan level. Its name and description pass the building's local name and
/// the level as the unlock and level placeholders.
/// </summary>
public struct UnlockDesc : IClanLevelBenefitDesc {
	public BuildingTemplate template;
	
	public int clanLevel;
	
	public UnlockDesc(BuildingTemplate unlock, int level) {
		template = unlock;
		clanLevel = level;
	}
	
	public EntityTemplate GetUnlockedTemplate() {
		return template;
	}
	public string GetPerkSprite() {
		return null;
	}
	public string GetLocalisedName() {
		Dictionary<string, string> replacements = new Dictionary<string,string>();
		replacements["unlock"] = template.GetLocalName();
		replacements["level"] = "" + clanLevel;
		return Lang.GetString("ClanLevelUnlockName", replacements, null, true);
	}
	
	public string GetLocalisedDesc() {
		Dictionary<string, string> replacements = new Dictionary<string, string>();
		replacements["unlock"] = template.GetLocalName();
		replacements["level"] = "" + clanLevel;
		return Lang.GetString("ClanLevelUnlockDesc", replacements, null, true);
	}
	
	public int GetLevel() {
		return clanLevel;
	}
}
