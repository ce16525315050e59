/*
 * Links a building to one of the owner's heroes by storing the selected hero type and a defence
 * flag, and copies both to and from the building's transfer object. On the home canvas it keeps a
 * display troop for the selected hero at the building and shows an overlay on it while the hero is
 * not fully charged. In battle or replay, Init spawns the hero as a defender that patrols the
 * building's corners. CheckHeroStatus listens to the selected hero's status event and sets the
 * building Active while the hero upgrades, otherwise Idle.
 */
using System;
using UnityEngine;
using com.torvinex.panda.proto;
using com.torvinex.panda;
public class HeroBuildingComponent : TileEntityComponent {
	public HeroSwitchEvent OnHeroChanged;
	private string selectedHeroType;
	private bool heroDefenceEnabled;
	private TileEntity canvasTroop;
	private bool shouldSelectDefault = true;
	public HeroBuildingComponent() : base() {
	}
	public override void  PopulateFromTransferObject(BuildingTO to) {
		selectedHeroType = to.heroType;
		heroDefenceEnabled = to.heroDefenceEnabled;
		OwnedHero currentHero = GetOwnedHero();
		if(currentHero != null)
		{
			// Later status changes of the loaded hero update the building's state; SelectHero and
			// Destroy remove this handler again.
			currentHero.OnHeroStatusChanged += new System.Action(this.CheckHeroStatus);
		}
	}
	public override BuildingTO  PopulateToTransferObject(BuildingTO to) {
		to.heroType = this.selectedHeroType;
		to.heroDefenceEnabled = this.heroDefenceEnabled;
		return to;
	}
	public override void  Init() {
		if(parent.parentTileMap.ownerWorld.mode == TileWorldMode.Battle || parent.parentTileMap.ownerWorld.mode == TileWorldMode.Replay)
		{
			SpawnBattleHero();
		}
	}
	public void  TrySelectingDefaultHero() {
		UserProfile profile = GameManager.instance.profile;
		if(profile != null)
		{
			OwnedHero hero = profile.FindOwnedHeroThatIsAvailableAndNotSelected();
			if(hero != null)
			{
				SelectHero(hero);
			}
		}
	}
	public void  SelectHero(OwnedHero hero) {
		OwnedHero currentHero = GetOwnedHero();
		if(currentHero != null)
		{
			// Removing a newly created delegate still works because delegates for the same method
			// on the same target compare equal, so the old hero stops notifying this building.
			currentHero.OnHeroStatusChanged -= new System.Action(this.CheckHeroStatus);
		}
		if(hero != null)
		{
			SelectHeroCommand cmd = new SelectHeroCommand(parent,hero.GetHeroId());
			cmd.execute();
			selectedHeroType = hero.GetHeroType();
			hero.OnHeroStatusChanged += new System.Action(this.CheckHeroStatus);
			OnSelectedHeroChanged();
			CheckHeroStatus();
		}
	}
	private void  OnSelectedHeroChanged() {
		// Display troops exist only on the canvas, so listeners and the structure event fire only
		// in that mode.
		if(parent.parentTileMap.ownerWorld.mode != TileWorldMode.Canvas)
		{
			return;
		}
		OwnedHero hero = GetOwnedHero();
		if(OnHeroChanged != null)
		{
			OnHeroChanged(hero);
		}
		FireStructureEvent();
		if(hero != null)
		{
			HeroTemplate template = hero.GetTemplate();
			if(template != null)
			{
				if(canvasTroop != null)
				{
					// If the shown troop already matches the hero's troop template it is kept;
					// otherwise the old one is destroyed and a new one is created at the building
					// centre.
					if(canvasTroop.template.id == template.troopTemplateId)
					{
						return;
					}
					else
					{
						canvasTroop.Destroy();
						canvasTroop = null;
					}
				}
				TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(template.troopTemplateId,true);
				if(troopTemplate != null)
				{
					canvasTroop = troopTemplate.createEntity(OwnerType.Owner_Defence,TileWorldMode.Canvas,false);
					parent.parentTileMap.ownerWorld.AddEntity(canvasTroop);
					CanvasTroopTroopComponent troopComponent = canvasTroop.FindComponentType<CanvasTroopTroopComponent>();
					if(troopComponent != null)
					{
						troopComponent.SetTarget(parent);
						troopComponent.SetHero(hero);
					}
					canvasTroop.SetTilePosition(parent.GetCentrePos(),false);
					canvasTroop.SetHeroId(template.id);
				}
			}
		}
	}
	public override void  Update(float timeDelta) {
		if(parent.parentTileMap.ownerWorld.mode == TileWorldMode.Canvas && !string.IsNullOrEmpty(this.selectedHeroType))
		{
			// When the profile's upgrade check for this hero returns true, the display troop and
			// listeners are refreshed.
			if(parent.parentTileMap.ownerWorld.ownersProfile.ConsiderFinishingUpgradeOfHero(this.selectedHeroType))
			{
				this.OnSelectedHeroChanged();
			}
		}
		// Runs once, on the first Update after construction ends: it picks a default hero on the
		// canvas if none is stored, then refreshes the display and the building state.
		if(shouldSelectDefault && parent.State != TileEntityStateType.TileEntityState_Underconstruction)
		{
			if(string.IsNullOrEmpty(selectedHeroType) && parent.parentTileMap.ownerWorld.mode == TileWorldMode.Canvas)
			{
				TrySelectingDefaultHero();
			}
			OnSelectedHeroChanged();
			CheckHeroStatus();
			shouldSelectDefault = false;
		}
		if(canvasTroop != null)
		{
			TileEntityViewComponent canvasTroopView = WorldView.current.FindViewForEntity(canvasTroop);
			if(canvasTroopView != null)
			{
				OwnedHero hero = GetOwnedHero();
				if(hero != null)
				{
					// The overlay name is written only when it changes, so StateChanged is not
					// called every frame; edit mode always clears the overlay.
					if(!hero.IsFullyCharged() && !parent.parentTileMap.IsEditMode())
					{
						if(canvasTroopView.HeroEffectName == string.Empty)
						{
							canvasTroopView.HeroEffectName = "entities/overlays/VFX_SS_unconscious";
							canvasTroop.StateChanged();
						}
					}
					else
					{
						if(canvasTroopView.HeroEffectName != string.Empty)
						{
							canvasTroopView.HeroEffectName = string.Empty;
							canvasTroop.StateChanged();
						}
					}
				}
			}
		}
	}
	public override void  Destroy() {
		OwnedHero currentHero = GetOwnedHero();
		if(currentHero != null)
		{
			currentHero.OnHeroStatusChanged -= new System.Action(this.CheckHeroStatus);
		}
		if(canvasTroop != null)
		{
			canvasTroop.Destroy();
			canvasTroop = null;
		}
	}
	public override void  HandleMessage(TileEntityMessageType msg,object payload) {
	}
	public string  GetSelectedHeroType() {
		return this.selectedHeroType;
	}
	private void  SpawnBattleHero() {
		// Nothing spawns unless hero defence is on and the stored hero type resolves to an owned
		// hero that is available.
		if(IsDefenceEnabled())
		{
			string patrolScript = GeneratePatrolScript();
			float range = parent.template.attackRangeTiles;
			if(!string.IsNullOrEmpty(selectedHeroType))
			{
				OwnedHero heroInUse = parent.parentTileMap.ownerWorld.ownersProfile.GetOwnedHero(selectedHeroType);
				if(heroInUse != null)
				{
					bool heroPresentInBattle = heroInUse.IsAvailableForBattle();
					// During a replay, availability comes from the battle manager's record for the
					// defending side instead of the hero's current state.
					if(WorldView.current != null && WorldView.current.battleManager != null && WorldView.current.battleManager.isCurrentlyReplay)
					{
						heroPresentInBattle = WorldView.current.battleManager.IsHeroAvailable(OwnerType.Owner_Defence,heroInUse.GetHeroType());
					}
					if(heroPresentInBattle)
					{
						TroopTemplate troopTemplate = heroInUse.GetTroopTemplate();
						if(troopTemplate != null)
						{
							TileEntity entity = null;
							// A patrolling hero gets patroller, troop and dying components and is
							// allowed to jump.
							if(!string.IsNullOrEmpty(patrolScript))
							{
								entity = new TileEntity(troopTemplate,OwnerType.Owner_Defence);
								PatrollerEntityComponent patroller = new PatrollerEntityComponent(patrolScript,range);
								entity.AddComponent(patroller);
								entity.AddComponent(new TroopTileEntityComponent());
								entity.AddComponent(new DyingEntityComponent());
								entity.canJump = true;
								entity.entityType = EntityType.EntityType_Unit;
							}
							else
							{
								entity = troopTemplate.createEntity(OwnerType.Owner_Defence,parent.parentTileMap.ownerWorld.mode,false);
							}
							if(entity != null)
							{
								entity.SetTilePosition(parent.GetCentrePos(),false);
								entity.SetHeroId(heroInUse.GetHeroId());
								parent.parentTileMap.ownerWorld.QueueForAdd(entity);
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Builds a pipe-separated script that waits for the battle, then walks the four corner tiles
	/// of the footprint with a pause at each. For a building at (10,4) with size 3 by 3 it reads
	/// waitForBattle:1|walk:10,4|wait:2|walk:12,4|wait:2|walk:12,6|wait:2|walk:10,6|wait:2.
	/// </summary>
	private string  GeneratePatrolScript() {
		TilePosition tileSize = parent.GetTileSize();
		string script = string.Empty;
		script += "waitForBattle:1";
		script += "|";
		script += WalkToPos(parent.GetTilePos());
		script += "|";
		script += WaitForRandonTime();
		script += "|";
		script += WalkToPos(parent.GetTilePos() + new TilePosition(tileSize.x-1,0));
		script += "|";
		script += WaitForRandonTime();
		script += "|";
		script += WalkToPos(parent.GetTilePos() + new TilePosition(tileSize.x-1,tileSize.y-1));
		script += "|";
		script += WaitForRandonTime();
		script += "|";
		script += WalkToPos(parent.GetTilePos() + new TilePosition(0,tileSize.y-1));
		script += "|";
		script += WaitForRandonTime();
		return script;
	}
	private string  WaitForRandonTime() {
		// Returns a fixed wait step of 2, so every pause in the patrol is the same length.
		return "wait" + ":" + "2";
	}
	private string  WalkToPos(TilePosition pos) {
		return "walk" + ":" + pos.x + "," + pos.y;
	}
	public void  SetDefenceEnabled(bool enable) {
		SetHeroDefenceEnabledCommand cmd = new SetHeroDefenceEnabledCommand(this,enable);
		cmd.execute();
		heroDefenceEnabled = enable;
		FireStructureEvent();
	}
	public OwnedHero  GetOwnedHero() {
		// Returns null when no hero type is stored; otherwise returns whatever the owner's profile
		// gives for that type.
		if(!string.IsNullOrEmpty(selectedHeroType))
		{
			return parent.parentTileMap.ownerWorld.ownersProfile.GetOwnedHero(selectedHeroType);
		}
		return null;
	}
	public bool  IsDefenceEnabled() {
		return heroDefenceEnabled;
	}
	private void  FireStructureEvent() {
		StructureTileEntityComponent structureComponent = parent.FindComponentType<StructureTileEntityComponent>();
		if(structureComponent != null)
		{
			structureComponent.FireStateChangeEvent();
		}
	}
	private void  CheckHeroStatus() {
		FireStructureEvent();
		if(parent != null)
		{
			OwnedHero hero = GetOwnedHero();
			TileEntityStateType state = parent.GetState();
			// Without a selected hero, the building's current state is written back unchanged.
			if(hero != null)
			{
				if(hero.IsCurrentlyUpgrading())
				{
					state = TileEntityStateType.TileEntityState_Active;
				}
				else
				{
					state = TileEntityStateType.TileEntityState_Idle;
				}
			}
			parent.SetState(state);
		}
	}
}
