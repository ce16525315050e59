using UnityEngine;

public class ProductionViewComponent : BaseWorldComponent
{
	ProductionComponent productionComponent;
	ProductionProgressUI progressUI;
	ProductionItem producedItem;

	bool productionWasChanged = true;

	public void Start()
	{
		TileEntity entity = TileEntity;
		if(entity == null)
		{
			return;
		}
		productionComponent = entity.GetProductionComponent();

		if (productionComponent != null)
		{
			// Creation of a copy of the production progress ui
			if (WorldView.current.world.mode == TileWorldMode.Canvas && !GameManager.instance.editorMode)
			{
				if (productionComponent is TroopProductionComponent)
					progressUI = WorldView.current.CreateTrackingUI<ProductionProgressUI>("entities/ui/TroopProductionProgressUI", transform, entity.template.tileWidth, VisualisationLayer.Default);
				else
					progressUI = WorldView.current.CreateTrackingUI<ProductionProgressUI>("entities/ui/ProductionProgressUI", transform, entity.template.tileWidth, VisualisationLayer.Default);
				
                progressUI.SetProduction(productionComponent);

				TileEntityViewComponent.StateChangedCallbacks += OnStateChanged;

				// Starts hidden while under construction; OnStateChanged shows it again
				// afterwards.
				if (entity.State == TileEntityStateType.TileEntityState_Underconstruction)
					progressUI.gameObject.SetActive(false);
			}

			productionComponent.OnProductionChanged += OnProductionChanged;
		}
	}

	public void Update()
	{
		//Since we can decide only if TroopProductionItem is to be processed now, let's postpone the processing to this method
		if (productionWasChanged)
		{
			ProcessLastProducedItem();
			productionWasChanged = false;
			producedItem = null;
		}
	}

	public void OnDestroy()
	{
		if (productionComponent != null)
		{
			productionComponent.OnProductionChanged -= OnProductionChanged;

			// Removed even when the UI branch never added it, which is harmless for a delegate
			// that was not subscribed.
			TileEntityViewComponent.StateChangedCallbacks -= OnStateChanged;
		}
	}


	void OnStateChanged(TileEntityStateType currentState)
	{
		if (currentState == TileEntityStateType.TileEntityState_Underconstruction)
		{
			// progressUI is set whenever this handler is registered, since both happen in the same
			// branch.
			progressUI.gameObject.SetActive(false);
		}
		else
		{
			progressUI.gameObject.SetActive(true);
		}
	}
	
	void OnProductionChanged(ProductionItem item)
	{
		// Unity's null check on the component; after it is destroyed, late production events are
		// ignored.
		if (this) // Lovely line to explain that when the GameWorld is deleted, any further production doesn't delete. Coolio.
		{
			// Only the latest item is kept; several changes in one frame play sounds once, for the
			// last item.
			productionWasChanged = true;
			producedItem = item;
		}
	}

	void ProcessLastProducedItem()
	{
		//Decide which sound to play according to production item type
		if (producedItem is TroopProductionItem)
		{
			string troopType = (producedItem as TroopProductionItem).GetId();
			// Checked after the item finished, so an empty queue means this was the last one and
			// plays the all-done cue too.
			bool allQueuesAreEmpty = (!productionComponent.IsProducing());

			TroopTemplate troop = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troopType, 1);
			
			// Spells and fake spells have their own finish sound in place of the troop sounds.
			if (troop != null && TroopTemplate.IsSpellOrFakeSpell(troop))
			{
				SoundEngine.PostEvent("spelltraining_finish");
			}
			else
			{
				if (allQueuesAreEmpty)
				{
					SoundEngine.PostEvent("training_alldone");
				}
				SoundEngine.PostEvent("training_finish");
				// The trained sound needs the troop's sound prefix, so it is skipped without a template.
				if (troop != null)
					SoundEngine.PostEvent(troop.GetSoundPrefix() + "_trained");
			}
			GameManager.instance.Triggers.ProcessTriggers();
		}
		else if (producedItem is TroopUpgradeItem)
		{
			SoundEngine.PostEvent("researchtraining_finish");
		}
	}
}
