/*
 * Panel for browsing collectable groups and claiming each group's reward. Start binds tabs to the
 * configured groups, marks the panel started and selects a group. Tab clicks and the public
 * SetGroup(string) reselect a group, which refreshes the item slots, reward, claim button, battle
 * button and tab highlight. OnClaimClicked places the reward building and closes the panel;
 * OnBattleClick starts a battle for the current group after a cost confirmation.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class CollectionsPanel : GameUiPanel {
	public Action onClosed;

	public List<NGUIPrefabPlaceholder> GroupTabPlaceholders;
	public List<NGUIPrefabPlaceholder> CollectablePlaceholders;
	public UIButton ClaimButton;
	public UILabel rewardLabel;

	private CollectableGroup group;

	public CurrencyButtonSymbol battleButton;
	public ItemPortraitSymbol rewardSymbol;

	public UILabel topLabel;

	public UILabel rewardInfoLabel;

	void Start() {
		List<CollectableGroup> collectableGroups = GameManager.instance.gameConfig.collectableGroups;
		int groupCount = collectableGroups.Count;
		int tabCount = GroupTabPlaceholders.Count;
		// Tabs pair with groups by index; tabs beyond the group count are hidden and get no group.
		for (int index = 0; index < tabCount; ++index) {
			NGUIPrefabPlaceholder placeholder = GroupTabPlaceholders [index];
			if (index >= groupCount) {
				placeholder.gameObject.SetActive (false);
				continue;
			}
			CollectionGroupTab tab = placeholder.Child.GetComponent<CollectionGroupTab> ();
			tab.SetGroup (collectableGroups [index]);
			tab.OnClicked = OnTabClicked;
		}

		// From here on, SetGroup(string) applies ids directly; an id requested earlier was only
		// stored in startGroup. If that id matched no group, the first configured group is shown
		// instead.
		started = true;
		if (!String.IsNullOrEmpty (startGroup)) {
			SetGroup (startGroup);
		}
		if (group == null) {
			SetGroup (collectableGroups [0]);
		}
		topLabel.text = Lang.GetString ("collections_intro");
	}

	private void OnTabClicked(CollectionGroupTab tab) {
		SetGroup (tab.Group);
	}
	

	private string startGroup;
	private bool started = false;

	/// <summary>
	/// Before Start the id is only remembered for Start to apply. After Start, an id with no
	/// matching group changes nothing.
	/// </summary>
	public void SetGroup(String collectionId) {
		if (started) {
			List<CollectableGroup> collectableGroups = GameManager.instance.gameConfig.collectableGroups;
			if (collectableGroups != null) {
				foreach (CollectableGroup group in collectableGroups) {
					if (group.id == collectionId) {
						SetGroup (group);
						break;
					}
				}
			}
		} else {
			startGroup = collectionId;
		}
	}

	private void SetGroup(CollectableGroup collectableGroup) {
		group = collectableGroup;
		List<Collectable> collectables = group.collectables;
		int count = collectables.Count;
		int placeholderCount = CollectablePlaceholders.Count;
		for (int index = 0; index < placeholderCount; ++index) {
			NGUIPrefabPlaceholder placeholder = CollectablePlaceholders [index];
			if (index >= count) {
				// Slots used by this group are reactivated below, so a later group with more items
				// shows them again.
				placeholder.gameObject.SetActive (false);
				continue;
			}
			placeholder.gameObject.SetActive (true);
			CollectionItemSlot slot = placeholder.Child.GetComponent<CollectionItemSlot> ();
			if (slot != null)
				slot.SetCollectable (collectables [index]);
		}

		// The claim button shows only when the profile has a reward for this group and can claim
		// it now.
		bool rewardEnabled = false;
		CollectableGroupReward reward = GameConfigHelper.GetRewardForProfile(group, GameManager.instance.profile);
		if (reward != null) {
			BuildingTemplate template = GameManager.instance.gameConfig.getBuildingTemplate(reward.reward, true);
			rewardLabel.text = template.GetLocalName();
			rewardEnabled = GameConfigHelper.CanClaimRewardByProfile(group, GameManager.instance.profile);
			rewardSymbol.SetTemplate(template, null, true);
			// The info text comes from a key built from the reward type plus "_text".
			string rewardInfoKey = reward.rewardType + "_text";
			rewardInfoLabel.text = Lang.GetString(rewardInfoKey);

		} else {
			rewardLabel.text = string.Empty;
			rewardInfoLabel.text = string.Empty;
		}
		ClaimButton.gameObject.SetActive (rewardEnabled);

		UpdateBattleButton (collectableGroup);
		// Highlights the tab bound to the group just selected and clears the rest.
		foreach (NGUIPrefabPlaceholder holder in GroupTabPlaceholders) {
			CollectionGroupTab tab = holder.Child.GetComponent<CollectionGroupTab> ();
			tab.SetSelected (tab.Group == collectableGroup);
		}
	}

	private void UpdateBattleButton(CollectableGroup collectableGroup) {
		int quantityOwned = GameManager.instance.profile.GetQuantityOfCollectablesOwnedFromGroup (collectableGroup);
		// Once the player owns the full per-group quantity of collectables, the battle button is
		// hidden; otherwise it is refreshed for this group's id.
		if (quantityOwned == Constants.QUANTITY_COLLECTABLES_PER_GROUP) {
			battleButton.gameObject.SetActive (false);
		} else {
			battleButton.gameObject.SetActive (true);
			BattleHelper.UpdateNextBattleButton (battleButton, GameManager.instance.profile, collectableGroup.id, Lang.GetString("LootBattleButton"));
		}
	}

	public void OnClaimClicked() {
		// Claimability is checked again at click time; if the check fails, nothing happens and the
		// panel stays open.
		if (GameConfigHelper.CanClaimRewardByProfile(group, GameManager.instance.profile) ) {
			UserProfile profile = GameManager.instance.profile;
			CollectableGroupReward reward = GameConfigHelper.GetRewardForProfile(group, profile);

			TileEntity addedBuilding = GameConfigHelper.AddTimedBuildingAutoPlace(profile, reward.reward, reward.timerDays, group.id);
			// If no building was added, the claim command is skipped and the
			// NoSpaceForClaimedReward dialog is shown; the panel closes in both cases.
			if (addedBuilding != null) {
				ClaimCollectableGroupRewardCommand combineCommand = new ClaimCollectableGroupRewardCommand(GameManager.instance.profile, group, addedBuilding);
				combineCommand.execute();
				if (WorldView.current) {
					WorldView.current.SetSelectionToLastAddedItem();
				}
			} else {
				BasicDialog.Show(Lang.GetString("NoSpaceForClaimedReward"));
			}
			Close ();
		}
	}

	public void Close() {
		// onClosed runs after Destroy is requested, because Unity defers the actual destruction to
		// the end of the frame.
		Destroy(gameObject);
		if (onClosed != null) {
			onClosed ();
		}
	}
	
	public static CollectionsPanel AddToRootUI() {
		var panel = RootUI.QueuePanelOnRoot ("UI/CollectionsPanel").gameObject;
		return panel.GetComponent<CollectionsPanel> ();
	}

	public void OnBattleClick ()
	{
		Cost battleCost = BattleCostAlgorithm.GetBattleCost (GameManager.instance.profile, this.group.id);
		// The battle search starts only from the confirm callback, using the current group's id.
		DiamondConfirmDialog.ShowDiamondDialog (battleCost.amount, delegate {
			BattleHelper.StartFindBattle (GameManager.instance.profile, group.id, null, null, null, null);
		}, null);
	}

}
