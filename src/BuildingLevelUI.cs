/*
 * Shows a building's level number over its tile. The number goes in Label when the next level's
 * upgrade requirements are met, and in BadLabel otherwise. CreateForStructure spawns the tracking
 * UI and calls SetEntity, which stores the entity, marks the view dirty and subscribes to the tile
 * map's resource-change event. Update redraws at most once per frame, and only while the dirty
 * flag is set, so resource changes refresh the labels lazily.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class BuildingLevelUI: MonoBehaviour
{
	public UILabel Label;
	public UILabel BadLabel;

	TileEntity entity;
	bool invalidated = false;

	void Start()
	{
	}

	public void Update()
	{
		if (invalidated)
		{
			UpdateContent();
			invalidated = false;
		}
	}

	void UpdateContent()
	{
		if (entity == null)
			return;

		// Both labels must be assigned. Exactly one is shown and the other is blanked, so
		// switching between them never leaves stale text visible.
		if (Label && BadLabel)
		{
			bool isUpgradable = CanUpgrade();
			if (!isUpgradable)
			{
				Label.gameObject.SetActive(false);
				Label.text = string.Empty;
				BadLabel.gameObject.SetActive(true);
				BadLabel.text = string.Empty + entity.template.level;
			}
			else
			{
				Label.gameObject.SetActive(true);
				BadLabel.gameObject.SetActive(false);
				Label.text = string.Empty + entity.template.level;
				BadLabel.text = string.Empty;
			}
		}
	}

	bool CanUpgrade()
	{
		if (entity != null)
		{
			var structComp = entity.FindComponentType<StructureTileEntityComponent>();
			if (structComp != null)
			{
				if (structComp.isBeingConstructed || structComp.IsUpgrading)
				{
					// Not upgradable while constructing
					return false;
				}
			}

			// Upgradable only when a next-level template exists and the profile passes its
			// requirements; the last level always shows in BadLabel.
			BuildingTemplate nextTemplate = entity.FindNextLevelTemplate();
			if (nextTemplate != null)
			{
				RequirementResult result = RequirementChecker.CanUpgradeToBuilding(GameManager.instance.profile, nextTemplate, false);	// Don't do a mini-shop.
				if (result.success)
					return true;
			}
		}

		return false;
	}

	public void SetEntity(TileEntity ent)
	{
		entity = ent;
		invalidated = true;

		if (ent != null && ent.parentTileMap != null)
			ent.parentTileMap.onResourceAmountChanged += ResourceChanged;
	}

	void OnDestroy()
	{
		if (entity != null && entity.parentTileMap != null)
			entity.parentTileMap.onResourceAmountChanged -= ResourceChanged;
	}

	void ResourceChanged(ResourceTypes type)
	{
		// Any resource change on the map can change whether the upgrade is affordable, so the
		// handler only marks the labels for a redraw on the next Update.
		invalidated = true;
	}

	public static BuildingLevelUI CreateForStructure(TileEntity entity, Transform t)
	{
		BuildingLevelUI ui = WorldView.current.CreateTrackingUI<BuildingLevelUI>("entities/ui/BuildingLevelUI", t, entity.template.tileWidth, VisualisationLayer.Levels);
		ui.SetEntity(entity);
		return ui;
	}

}
