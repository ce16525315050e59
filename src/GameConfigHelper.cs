/*
 * Static helpers that read game config templates and players' boards. Many of them turn enum
 * names, comma-separated strings and localisation keys into typed values, and store the parsed
 * result back on the template so later calls reuse it. AddTimedBuildingAutoPlace picks a lifetime
 * and a free tile for a reward building, then hands off to AddTimedBuilding, which creates the
 * entity and adds it to the world. The collectable-group helpers check whether a player owns a
 * whole set and pick the reward that fits the player's honour.
 */
using System;
using System.Collections.Generic;
using System.Text;
using com.torvinex.panda.proto;
using UnityEngine;

public class GameConfigHelper {
	public static ClanPerkType GetPerkType(ClanLevel lvl) {
		// The resolved type is written back onto the level, so later calls with a parsed perk skip
		// the name lookup.
		ClanPerkType type = lvl.ClanPerkType;
		if (type == ClanPerkType.ClanPerkType_None && !String.IsNullOrEmpty(lvl.perkName)) {
			type = lvl.ClanPerkType = GetPerkTypeFromName(lvl.perkName);
		}
		return type;
	}
	
	public static ClanPerkType GetPerkTypeFromName(string perkName) {
		ClanPerkType type;
		
		if (String.IsNullOrEmpty(perkName)) {
			type = ClanPerkType.ClanPerkType_None;
		} else {
			// Enum.Parse throws for a name that is not a member, so the log below is reached only
			// when the name itself resolves to the None value.
			type = (ClanPerkType)Enum.Parse(typeof(ClanPerkType), perkName);
			if (type == ClanPerkType.ClanPerkType_None) {
				Logger.Error(ErrorCode.CMS_ERROR, "Could not resolve perk name: " + perkName);
			}
		}

		return type;
	}

	public static List<string> GetRequiredFlags(ButtonFlag btnflag) {
		
		if (btnflag.flags == null || btnflag.flags.Count == 0) {
			// The split flags are appended only while the cached list is empty; later calls return
			// the same list object.
			btnflag.flags.AddRange(StringUtils.SplitByComma(btnflag.requiredFlags));
		}
		return btnflag.flags;
	}
	
	public static String GetLocalName(InAppPurchaseTemplate template)
	{
		// Falls back to the raw template id when no name key is set.
		if(!string.IsNullOrEmpty(template.nameKey))
			return Lang.GetString(template.nameKey);
		
		return template.id;
	}
	
	public static String GetLocalDescription(InAppPurchaseTemplate template)
	{
		// Without a description key the localised name is used, which in turn falls back to the
		// id.
		if(!string.IsNullOrEmpty(template.descKey))
			return Lang.GetString(template.descKey);
		
		return GetLocalName(template);
	}

	public static List<StateContext> GetContexts(TriggerTemplate template)
	{
		// The cache counts as unfilled while empty, so a failed parse is retried on the next call.
		if (template.cachedContexts.Count == 0 && !String.IsNullOrEmpty(template.contexts)) {
			List<StateContext> contexts = new List<StateContext>();
			try {
			foreach (string ctxt in StringUtils.SplitByComma(template.contexts)) {
				// Each token is lowercased before the case-sensitive parse, so only enum members
				// with lowercase names can match.
				contexts.Add( (StateContext)Enum.Parse(typeof(StateContext), ctxt.ToLower()));
			}
				// The contexts are added only after every token has parsed, so a bad token leaves
				// the cache empty rather than half filled.
				template.cachedContexts.AddRange(contexts);
			} catch (Exception e) {
				Logger.ErrorCh("asset", ErrorCode.CMS_ERROR, "Could not resolve Contexts: " + template.contexts);

			}
		}
		
		return template.cachedContexts;
	}
	
	public static List<string> GetRequiredFlags(TriggerTemplate template) {
		
		if (template.cachedRequiredFlags.Count == 0 && !String.IsNullOrEmpty(template.requiredFlags)) {
			// Example: "a,b" caches ["a","b"] on first call; later calls return that list without
			// splitting again.
			template.cachedRequiredFlags.AddRange(StringUtils.SplitByComma(template.requiredFlags));
		}
		return template.cachedRequiredFlags;
	}

	public static List<string> GetNotFlags(TriggerTemplate template) {
		
		if (template.cachedNotFlags.Count == 0 && !String.IsNullOrEmpty(template.notFlags)) {
			template.cachedNotFlags.AddRange(StringUtils.SplitByComma(template.notFlags));
		}
		return template.cachedNotFlags;
	}

	public static List<int> GetAbGroups(TriggerTemplate template) {
		
		if (template.cachedAbGroups.Count == 0 && !String.IsNullOrEmpty(template.abGroups)) {
			// Same lazy caching as the flag lists, with each token parsed to an int.
			template.cachedAbGroups.AddRange(StringUtils.SplitToIntByComma(template.abGroups));
		}
		return template.cachedAbGroups;
	}

	public static bool MatchesAbGroup(TriggerTemplate template, int group)
	{
		var groups = GetAbGroups(template);
		// An empty group list matches every group. Example: abGroups "1,3" with group 2 gives
		// false; an empty abGroups gives true.
		return groups.Count == 0 || groups.Contains(group);
	}
	
	public static string GetLocalName(Collectable template)
	{
		var name = string.Empty;
		// A null template yields an empty string rather than a lookup.
		if(template != null)
			name = Lang.GetString(template.id);
		
		return name;
	}

	/// <summary>
	/// Add a timed building and auto place it on the board
	/// </summary>
	/// <param name="buildingId">The templateId of the building to add</param>
	public static TileEntity AddTimedBuildingAutoPlace(UserProfile profile, string buildingId, float timerDays, string collectableGroupId = null) {
		// The second argument to getBuildingTemplate is passed as true.
		BuildingTemplate template = GameManager.instance.gameConfig.getBuildingTemplate(buildingId, true);
		if (template == null) {
			Logger.ErrorCh("world", ErrorCode.TIMED_BUILDING_PLACE_ERROR, 
			               "Building template " + buildingId + " not found when trying to place timed building");
			return null;
		}
						
		// GetTicksForDays drops fractions of a second, so 1.5 days becomes 129600 seconds.
		TimeSpan time = new TimeSpan(GetTicksForDays(timerDays));

		// Zero or negative day counts give no timer at all.
		if (timerDays <= Single.Epsilon) {
			time = TimeSpan.Zero;
		}
		
		// With no timer from the caller, the template's own expiry time is used if it has one; a
		// zero result means the building never gets a destroy time.
		if (time == TimeSpan.Zero && template.HasExpiryTime()) {
			time = TimeSpan.FromMilliseconds(template.expireTimeMilliseconds);
		}


		// The search for a free tile starts from the ground point under the screen centre, or from
		// the middle of the canvas when no world view is rendered.
		Vector3 vec = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0.0f);
		vec = WorldView.current ? TileViewUtils.GetWorldGroundPositionFromScreenPoint(vec, WorldView.current.Camera) : new Vector3(profile.world.size.x * 0.5f, 0.0f, profile.world.size.y * 0.5f);
		TilePosition pos = new TilePosition((int)vec.x, (int)vec.z);
		// The free-tile search starts from pos; a result outside the tilemap ends placement with
		// null before anything is changed.
		TilePosition free = EntityPlacementHelper.FindFreeTilePosition(template, pos, profile.world.tilemap, OwnerType.Owner_Defence);
		if (!profile.world.tilemap.IsTileWithinBounds(free.x, free.y)) {
			return null;
		}


		if (collectableGroupId != null) {
			// A building already given for this collectable group is destroyed, so the player
			// never holds two rewards for one group.
			TileEntity entity = profile.FindEntityThatWasRewardForCollectableGroup(collectableGroupId);
			if (entity != null) {
				//reward was already placed, place one at that position
				if (entity.template.tileWidth == template.tileWidth && entity.template.tileHeight == template.tileHeight) {
					// The old position is reused only for an identical footprint; a different size
					// keeps the searched free tile.
					free = entity.GetTilePos();
				}
				entity.ImmediateDestroy();
			}
		}


		// AddTimedBuilding is called with the final tile and lifetime.
		TileEntity result = AddTimedBuilding(profile, template, free, collectableGroupId, time);

		// The camera pan and selection run only when a world view is shown; the entity is added
		// either way.
		if (WorldView.current) {
			Vector3 position = result.GetRenderPosition(result.GetTilePos());
			WorldView.current.isoCamera.SoftPanToPosition(position.x, position.z, true);
			WorldView.current.SetSelectionToLastAddedItem();
		}


		return result;
	}


	
	public static TileEntity AddTimedBuilding(UserProfile profile, BuildingTemplate template, 
	                                          TilePosition pos, string collectableGroupId, TimeSpan time) {
		
		// Entities are created as defence-owned; the id and tile are set before the entity is
		// added to the world.
		TileEntity result = template.createEntity(OwnerType.Owner_Defence, null, false);
		result.SetId(profile.NextItemId());		
		result.SetTilePosition(pos);
		
		StructureTileEntityComponent structure = result.FindComponentType<StructureTileEntityComponent>();		
		// A zero span leaves buildingDestroyTime untouched, which is how non-expiring placements
		// are kept.
		if (time != TimeSpan.Zero) {
			structure.buildingDestroyTime = ServerTime.GetInstance().GetCurrentTime() + time;
		}
		
		// Stored so FindEntityThatWasRewardForCollectableGroup can find this building when the
		// group is rewarded again.
		structure.prizeFromCollection = collectableGroupId;
		
		profile.world.AddEntity(result);
		return result;
	}


	public static long GetTicksForDays(float timerDays) {
		// Truncates to whole seconds before converting. Example: 0.5 days gives 43200 seconds,
		// which is 432,000,000,000 ticks.
		long secs = (long) (timerDays*24*60*60);
		return secs * TimeSpan.TicksPerSecond;
	}

	public static string GetLocalName(CollectableGroup template)
	{
		return Lang.GetString(template.name);
	}

	public static Collectable FindCollectableById(CollectableGroup template, string id)
	{
		return template.collectables.Find(collectable => collectable.id == id);
	}

	public static bool CanClaimRewardByProfile(CollectableGroup template, UserProfile profile)
	{
		var owner = profile.Collectables;
		// TrueForAll on an empty collectable list returns true, so an empty group can always be
		// claimed.
		return template.collectables.TrueForAll(owner.OwnsCollectable);
	}
	
	public static CollectableGroupReward GetRewardForProfile(CollectableGroup template, UserProfile profile)
	{
		CollectableGroupReward bestReward = null;
		foreach (var reward in template.rewards)
		{
			// A reward qualifies when the player's honour reaches its minimum; a minimum of zero
			// or less always qualifies.
			if(reward.minHonorRequired <= profile.honour || reward.minHonorRequired <= 0)
			{
				// Keeps the qualifying reward with the highest minimum; on ties the first one
				// stays. Example: minimums 0, 100, 500 with honour 250 pick 100. With no
				// qualifying reward the result is null.
				if(bestReward == null || bestReward.minHonorRequired < reward.minHonorRequired)
					bestReward = reward;
			}
		}
		
		return bestReward;
	}

	public static Cost GetCostForVariation(EntityVariationTemplateWrapper variation)
	{
		return new Cost(variation.upgradePrice, ResourceTypesUtil.ResourceFromString(variation.upgradeResource));
	}
}
