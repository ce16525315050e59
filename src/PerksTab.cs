/*
 * Fills a sidebar tab with every clan benefit, sorted by level, and a header showing progress
 * toward the next clan level. Populate stores the clan and calls RefreshPerks, which gathers
 * benefits through GetAllPerks. It then either rebuilds the row table or, when the row count still
 * matches, only updates each row's status. Update polls the clan's XP every frame and redraws the
 * progress part when it changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System.Text;
using com.torvinex.panda.proto;

public class PerksTab : MonoBehaviour, ISideBarTabContents {
	
	public GameObject table;
	
	public UIDraggablePanel draggablePanel;
	public UIDragPanelContents dragArea;
	
	private UITable tableComp;
	
	private Clan clan;
	
	public GameObject nextPerkContainer;
	public UILabel headerLabel;
	public UILabel levelLabel;
	public UILabel xpLabel;
	public PlainProgressBarSymbol xpBar;
	public UILabel nextLevelLabel;
	
	private int lastXp;

	public void Awake() {
		tableComp = table.GetComponent<UITable>();
	}
	
	public void Start () {
	}

	// Update is called once per frame
	void Update () {
		if(clan != null) {
			// lastXp is also set by RefreshPerks, so after Populate a redraw happens only once XP
			// changes again.
			if(clan.XP != lastXp) {
				PopulateNextLevel();
			}
			lastXp = clan.XP;
		}
	}
	
	void OnDestroy() {
	}
	
	private void ClearContent() {
		UIUtils.RemoveAllChildren(table, false);
	}
	
	private void RefreshPerks() {
		List<IClanLevelBenefitDesc> stuff = GetAllPerks();
		
		PerkItem[] perkItems = table.GetComponentsInChildren<PerkItem>(true);
		bool even = false;
		bool haveNext = false;
		// Rows are rebuilt only when the count differs; otherwise the existing rows are kept and
		// only their status changes.
		if(perkItems.Count() != stuff.Count()) {
			ClearContent();
			
			GameObject perkKey = ResourcesCache.Load("UI/sidebar/perks/PerkItem") as GameObject;
			
			int count = stuff.Count;
			for(int i = 0; i < count; i++) {
				IClanLevelBenefitDesc perk = stuff[i];
				GameObject perkItemGo = NGUITools.AddChild(table, perkKey);
				PerkItem perkItem = perkItemGo.GetComponent<PerkItem>();
				// A row is unlocked at or below the clan level, and only the first row above it is
				// marked next. At clan level 3, benefits at levels 2, 3, 5 and 5 give two unlocked
				// rows, the first level-5 row as next and the last as locked.
				bool unlocked = (perk.GetLevel() <= clan.Level);
				bool isNext = false;
				if(!unlocked && !haveNext) {
					isNext = true;
					haveNext = true;
				}
				
				perkItem.Populate(perk, unlocked, isNext, even);
				even = !even;
			}
			
			tableComp.Reposition();
			draggablePanel.ResetPosition();
		} else {
			// Here next goes to the first locked row in the order the components are returned,
			// because rows are judged by their own stored level, not by index.
			foreach(PerkItem perkItem in perkItems) {
				bool unlocked = (perkItem.GetLevel() <= clan.Level);
				bool isNext = false;
				if(!unlocked && !haveNext) {
					isNext = true;
					haveNext = true;
				}
				perkItem.UpdateStatus(unlocked, isNext);
			}
		}
		
		if(clan != null) {
			PopulateNextLevel();
		}
		if(clan != null) {
			lastXp = clan.XP;
		}
	}
	
	public void Populate(Clan clan) {
		this.clan = clan;
		RefreshPerks();
	}
	
	private void PopulateNextLevel() {
		int xp = clan.XP;
		ClanLevel nextLevel = clan.NextClanLevel;
		int total = 0;
		if(nextLevel != null) {
			total = (int)nextLevel.xpRequired;
		}
		// With no next level, total stays 0. The clamp keeps xpToGo from going negative: 1200 XP
		// against 1000 required shows 0 to go.
		int xpToGo = total - xp;
		if(xpToGo < 0) {
			xpToGo = 0;
		}
		
		Dictionary<string, string> replacements = new Dictionary<string,string>();
		replacements["level"] = ""+clan.Level;
		replacements["nextLevel"] = ""+(clan.Level+1);
		replacements["xp"] = ""+xp;
		replacements["required"] = ""+total;
		replacements["xpToGo"] = ""+xpToGo;
		
		if(headerLabel != null) {
			headerLabel.text = Lang.GetString("ClanLevelHeader", replacements, null, true);
		}
		
		levelLabel.text = ""+clan.Level;
		nextLevelLabel.text = ""+(clan.Level+1);
		xpLabel.text = Lang.GetString("ClanXpToGo", replacements, null, true);
		xpBar.progressBar.SetValue(xp, total, false);
		
		if(nextLevel == null) {
			xpLabel.gameObject.SetActive(false);
			xpBar.gameObject.SetActive(false);
		}
	}
	
	public List<IClanLevelBenefitDesc> GetAllPerks() {
		List<IClanLevelBenefitDesc> all = new List<IClanLevelBenefitDesc>();
		
		List<ClanLevel> clanLevels = GameManager.instance.gameConfig.clanLevels;
		foreach(ClanLevel level in clanLevels) {
			if(GameConfigHelper.GetPerkType(level) != ClanPerkType.None) {
				all.Add(new PerkDesc(GameConfigHelper.GetPerkType(level), level.level, level.perkValue, level.perkSprite));
			}
		}
		
		
		List<BuildingTemplate> unlocks = new List<BuildingTemplate>();
		Dictionary<string, BuildingTemplate> buildings = GameManager.instance.gameConfig.buildingConfig;
		foreach(KeyValuePair<string, BuildingTemplate> building in buildings) {
			// Buildings with no clan level requirement, or hidden from the shop, are left out.
			if(building.Value.clanLevelRequired != 0 && building.Value.hideInShop == 0) {
				unlocks.Add(building.Value);
			}
		}
		
		foreach(BuildingTemplate unlock in unlocks) {
			UnlockDesc unlockDesc = new UnlockDesc(unlock, unlock.clanLevelRequired);
			all.Add(unlockDesc);
		}
		
		// LINQ orderby is stable, so benefits at the same level keep their insertion order, with
		// perks before building unlocks.
		var sorted = from entry in all orderby entry.GetLevel() ascending select entry;
		
		List<IClanLevelBenefitDesc> that = new List<IClanLevelBenefitDesc>();
		foreach(IClanLevelBenefitDesc entry in sorted) {
			that.Add(entry);
		}
		
		return that;
	}
	
	// Called by limit to content. We want to match the height of the contents panel.
	public void SetHeight(int height) {
		Vector4 clipRange = draggablePanel.panel.clipRange;
		// The clip height is the given height plus the panel's local y, each truncated to whole
		// units. The centre sits half that height below the origin, so the area extends downward:
		// height 400 at y 20 gives w 420 and y -210.
		clipRange.w = (int)height + (int)draggablePanel.transform.localPosition.y;
		clipRange.y = -clipRange.w * 0.5f;
		draggablePanel.panel.clipRange = clipRange;
		
		BoxCollider dragBg = dragArea.gameObject.GetComponent<BoxCollider>();
		// The drag collider copies the clip's centre and size so drags register over the whole
		// visible area.
		dragBg.center = new Vector2(clipRange.x, clipRange.y);
		dragBg.size = new Vector2(clipRange.z, clipRange.w);
	}
	
	public void RefreshContents () {
		RefreshPerks();
	}
}
