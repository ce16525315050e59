/*
 * Shows the info panel for a building, bound either to a tile entity or to a bare template. Create
 * picks a prefab (the weapon variant version when the building type has variations at any level),
 * adds it to the top of the UI root, and then binds an entity or a template. SetEntity stores the
 * entity and its state hash. Update then redraws or rebinds when the entity is replaced, its hash
 * changes, or the editor selects another building. DrawBase adds the optional info prefab and
 * refreshes the image, the unlock list and the switch button text.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class BuildingInfoPanel : EntityInfoPanel
{
	public NGUIPrefabPlaceholder InfoHolder;
	private GameObject infoSymbolDisplayed = null;

	public UIImageWithPathSymbol Image;

	public GameObject upgradingWillUnlockGO;
	private void Start()
	{
	}

	private BuildingUISwitcher switcher;

	private TileEntity entity = null;
	private int stateHash = 0;

	public void SetEntity(TileEntity entity)
	{
		// Placeholder entities and entities owned by another profile are still drawn from their
		// Parameters, but they are not stored, so Update keeps tracking whatever entity was stored
		// before, or none.
		if(!entity.IsPlaceholder() && entity.GetOwnerProfile() == GameManager.instance.profile)
		{
			this.entity = entity;
		
			if(!ShouldShowBlur())
			{
				FocusToEntity(entity, false);
			}
			// Saving the hash lets Update redraw only when the entity's state actually changes.
			stateHash = entity.stateHash;

			// The switcher is looked up only once. It receives this method as its callback, so
			// picking another building of the same type rebinds this panel.
			if(!switcher)
			{
				switcher = GetComponent<BuildingUISwitcher>();
				if(switcher)
				{
					switcher.SetListProvider(this.getAllEntitiesOfThisType, SetEntity);
				}
			}

			if(switcher)
			{
				switcher.SetCurrentEntity(entity);
			}
		}

		Draw(entity.Parameters);
	}

	public override void Update()
	{
		base.Update();

		if (entity != null)
		{
			// Checks run in priority order: a replacement entity rebinds the panel, a changed hash
			// redraws it, and otherwise a different editor selection rebinds it.
			if (entity.replacementEntityOnDestroy != null)
			{
				SetEntity(entity.replacementEntityOnDestroy);
			}
			else if (stateHash != entity.stateHash)
			{
				stateHash = entity.stateHash;
				Draw (entity.Parameters);
			}
			else
			{
				var view = WorldView.current;
				if(view)
				{
					var sel = view.Editor.CurrentSelection;
					if(sel != null && sel.TileEntity != entity)
					{
						SetEntity(sel.TileEntity);	
					}
				}
			}
		}
	}

	protected override void DrawBase()
	{
		base.DrawBase();

		// infoDisplay names a prefab under UI/Info/ that is placed at the InfoHolder spot.
		var template = parameters.template as BuildingTemplate;

		// Change info panel base on template
		if (!String.IsNullOrEmpty(template.infoDisplay))
		{
			AddInfoContent("UI/Info/" + template.infoDisplay);
		}

		if(Image)
		{
			Image.SetTemplate(template, false);
		}

		if(upgradingWillUnlockGO)
		{
			UpgradeBuildingPanel.UpdateUnlocks(template, upgradingWillUnlockGO);
		}

		UpdateSwitchButton();
	}

	List<TileEntity> getAllEntitiesOfThisType()
	{
		// Returns null when no entity is bound. Otherwise it returns every building of the bound
		// type, including those still under construction.
		if(entity == null)
		{
			return null;
		}

		return GetViewSortedEntitiesOfType(entity.template.type, true);
	}

	private void AddInfoContent(string prefabName)
	{
		if (InfoHolder != null)
		{
			// Removes the previously spawned info prefab so that repeated draws don't stack
			// copies.
			HideInfoContent(); // Make sure we don't have an info content

			GameObject resource = ResourcesCache.Load(prefabName) as GameObject;
			if (resource != null)
			{
				// The instance becomes a sibling of the placeholder and copies its local
				// transform, so it appears where the placeholder sits.
				GameObject newGO = NGUITools.AddChild(InfoHolder.transform.parent.gameObject, resource);
				infoSymbolDisplayed = newGO;
				SaNcTransformTool.CopyLocalTransform(InfoHolder.transform, infoSymbolDisplayed.transform);

				UIPanel panel = newGO.GetComponent<UIPanel>();
				if (panel)
				{
					Vector3 pos = newGO.transform.localPosition;
					// Move back
					pos.z = pos.z - 5;
					newGO.transform.localPosition = pos;
				}
			}
			else
			{
				Logger.WarnCh("UI", "Info display not found: " + prefabName);
			}
		}
	}

	private void HideInfoContent()
	{
		if (infoSymbolDisplayed != null)
		{
			Destroy (infoSymbolDisplayed);
		}
	}

	protected override string GetTimeRemainingText()
	{
		string timeRemaining = null;
		if (entity != null)
		{
			// Stays null unless the bound entity is upgrading its level.
			if (entity.StructureComponent.IsUpgradingLevel)
			{
				timeRemaining = DateUtils.CreateFriendlyTimeSpanString(entity.StructureComponent.GetTimeRemainingToUpgrade(), false);
			}
		}
		return timeRemaining;
	}

	protected override void UpdateUpgradeButton()
	{
		bool upgradeButtonVisible = false;

		if (entity != null)
		{
			// During an upgrade the button stays visible but changes its label to the finish-now
			// text.
			if (!entity.Parameters.template.HasTag(EntityTemplateTags.hideUpgradeButtonOnBuildingInfoPanel))
			{
				var structure = entity.StructureComponent;
				if(structure.ShouldShowUpgradeButton())
				{
					upgradeButtonVisible = true;
					
					bool upgrading = structure.IsUpgradingLevel;
					UpgradeButton.SetText(Lang.GetString(upgrading ? "UpgradeTroopFinishNow" : "TEXT_UPGRADE"), false);
				}
			}
		}
		
		UIUtils.SetActiveIfExists(UpgradeButton, upgradeButtonVisible);
	}

	protected override bool ShouldShowSwitchButton()
	{
		if(entity != null)
		{
			return entity.StructureComponent.ShouldShowVariantButton();
		}
		return false;
	}

	protected virtual void UpdateSwitchButton()
	{
		if(entity != null && SwitchWeaponButton)
		{
			string errorText = null;

			var variation =	GameManager.instance.gameConfig.FindLowestLevelVariationToUnlock(parameters.template as BuildingTemplate);
			if(variation != null)
			{
				var result = RequirementChecker.CanUpgradeToBuildingVariation(GameManager.instance.profile, entity, variation);
				// Only a failure that isn't about cost replaces the label. Cost shortfalls and
				// successes keep the default switch text.
				if(!result.success && !result.reason.IsCostRelated())
				{
					errorText = result.GetShortReasonString();
				}
			}

			if(string.IsNullOrEmpty(errorText))
			{
				errorText = Lang.GetString("TEXT_SWITCH_WEAPON");
			}

			SwitchWeaponButton.SetText(errorText, false);
		}
	}

	public override void UpgradeClicked()
	{
		// There is no null check here, so an entity must be bound. Close runs after either
		// follow-up panel is opened.
		var structure = entity.StructureComponent;
		if(structure.IsUpgradingLevel)
		{

			UpgradeBusyPanel.CreateForBuilding(structure, null);
		}
		else
		{
			UpgradeBuildingPanel.Create(entity);
		}

		Close();
	}

	public override void SwitchWeaponClicked()
	{
		if (entity != null)
		{
			BuildingVariantPanel.Show(entity);
		}
	}

	public static BuildingInfoPanel Create(TileEntity entity)
	{
		// Blur follows the template's zoom flag, and SetEntity skips focusing the camera when blur
		// is shown. The template-only overload always uses blur.
		BuildingInfoPanel panel = CreateUsingTemplate(entity.template as BuildingTemplate, entity.template.IsZoomEffectDisabled());
		panel.SetEntity(entity);
		
		return panel;
	}

	public static BuildingInfoPanel Create(BuildingTemplate template, EntityVariationTemplateWrapper variation = null)
	{
		var panel = CreateUsingTemplate(template, true);
		panel.SetTemplate(template, variation);
		return panel;
	}

	private static BuildingInfoPanel CreateUsingTemplate(BuildingTemplate template, bool useBlur)
	{
		string panelPrefab = "UI/BuildingInfoPanel";
		if(GameManager.instance.gameConfig.BuildingTypeHasVariationAtAnyLevel(template.type))
		{
			panelPrefab = "UI/BuildingWithWeaponInfoPanel";
		}
		GameUiPanel panel = RootUI.AddPanelToTopOfRoot(panelPrefab, new PanelOptions(useBlur));
		var infoPanel = panel.GetComponent<BuildingInfoPanel>();

		return infoPanel;
	}

	public static List<TileEntity> GetViewSortedEntitiesOfType(string type, bool includeConstruction = false)
	{
		List<TileEntity> entities = GameManager.instance.profile.FindAllBuildingsOfType(type);
		
		if(!includeConstruction)
		{
			// When includeConstruction is false, buildings that are upgrading are dropped.
			entities.RemoveAll((e)=>{return e.StructureComponent.IsUpgrading;});
		}

		// Sorts ascending by x+y. For example, tile (2,3) with a sum of 5 comes before tile (4,4)
		// with a sum of 8. List.Sort is unstable, so tiles with equal sums have no fixed order.
		entities.Sort((a,b)=>{
			var aPos = a.GetTilePos();
			var bPos = b.GetTilePos();
			return (aPos.x + aPos.y) - (bPos.x + bPos.y);
		});

		return entities;
	}
}
