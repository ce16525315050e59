/*
 * Deserializes a GameConfigTo message by hand from a protobuf-net ProtoReader, as one static Read
 * method of the PersistenceSerializer type model. It loops over field headers until the reader
 * reports no more fields, and sends each field number to a case that does one of three things: it
 * merges a single nested message (global settings, default locale, video gacha), reads the version
 * string, or appends one or more nested messages to a list member. Every nested value is wrapped
 * in StartSubItem and EndSubItem and decoded by the Read overload for its own type, so control
 * recurses through sibling overloads of this partial class. The target object is created and
 * registered with the reader when the first field arrives, or at the end if no field arrives, so
 * the method never returns null. Unknown field numbers are kept on the instance as extension data.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Reads one GameConfigTo from the reader's current position. It fills the caller's instance,
	/// or a new one created on the first field when instance is null. Passing an existing object
	/// makes the read a merge: the version string and the three single nested messages are replaced
	/// only by non-null results, and list members that already hold a list get the decoded elements
	/// appended after their old entries. The reader must sit at the start of the message body. For
	/// a nested config, the caller's StartSubItem limits how far this loop can read.
	/// </summary>
	private static global::com.torvinex.panda.proto.GameConfigTo Read(global::com.torvinex.panda.proto.GameConfigTo instance, ProtoReader reader)
	{
		// Holds the number of the field whose header was just consumed. The switch tests it, and
		// each list case reads the same value back through reader.FieldNumber.
		int fieldNumber;
		// ReadFieldHeader returns zero when the current message or sub-item has no more data, and
		// that ends the loop. A positive value is a field tag, and the reader keeps its wire type
		// for the read that follows. For a body holding fields 1, 3, 3 and 25, the loop body runs
		// three times, because the second field 3 is consumed inside case 3.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			// Reset to the default token on every pass. Each case that opens a nested message
			// stores the StartSubItem token here and must pass that same token to EndSubItem
			// before the next field, because the pair marks where the nested message ends.
			ProtoBuf.SubItemToken token__ = default(ProtoBuf.SubItemToken);
			// Each case handles one field number of the schema. Numbers with no case of their own,
			// such as 2 or anything above 68, fall to the default branch and are kept as extension
			// data instead of being dropped.
			switch (fieldNumber)
			{
			// Field 1 is a single nested GlobalSettings message, not a list. It is merged into the
			// globalSettings the instance already holds instead of being appended.
			case 1:
				// Every case repeats this lazy creation so the instance exists before any of its
				// members is touched. After the first field, instance stays non-null for the rest
				// of the loop and this check costs only a comparison.
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					// Registers the new object with the reader right after construction and before
					// any field is read into it. Every creation point in this method follows the
					// same order.
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				// The target is captured before the nested read, so the assignment below writes to
				// the same object the current settings came from.
				var settingsTarget = instance;
				// Passing the current value lets the GlobalSettings overload of Read merge into an
				// existing settings object. When the member is unset, that overload receives null
				// as its starting object.
				global::com.torvinex.panda.proto.GlobalSettings currentSettings = instance.globalSettings;
				// For a length-delimited field, StartSubItem reads the length prefix and limits
				// the reader to it. This keeps the nested Read from running past the end of field
				// 1 into the next top-level field.
				token__ = ProtoReader.StartSubItem(reader);
				// Overload resolution on the declared type of currentSettings picks the
				// GlobalSettings reader, so no cast is needed here, unlike the list cases, which
				// pass a bare null.
				global::com.torvinex.panda.proto.GlobalSettings readSettings = Read (currentSettings, reader);
				// EndSubItem checks that the nested read stopped at the end of the sub-message and
				// restores the outer limit. It must run before the next header is read, or the
				// outer loop would still be working within the inner bounds.
				ProtoReader.EndSubItem(token__, reader);
				// A null result leaves the existing globalSettings in place, so a second
				// occurrence of field 1 cannot clear settings set by an earlier one.
				if(readSettings != null)
				{
					settingsTarget.globalSettings = readSettings;
				}
				// Skips the rest of the switch and goes straight back to reading the next header.
				continue;
			// Field 3 is a repeated BuildingTemplateTo collected into buildings. Every later list
			// case follows this same pattern and differs only in field number, element type and
			// target member, so a change to one usually has to be repeated in all of them.
			case 3:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				// The existing buildings list is used as it is, so elements decoded from this
				// stream are appended after any the caller's instance already held.
				List<global::com.torvinex.panda.proto.BuildingTemplateTo> buildingsList = instance.buildings;
				// A missing list is replaced by a fresh local one so the Add calls below always
				// have a list to work on.
				if (buildingsList == null)
				{
					buildingsList = new List<global::com.torvinex.panda.proto.BuildingTemplateTo>();
				}
				int buildingsField;
				// Remembers this field number, 3 here, so the loop below keeps consuming elements
				// only while the next header carries the same number.
				buildingsField = reader.FieldNumber;
				// A do-while is used because the outer loop has already consumed the first
				// element's header, so one element is read on entry no matter what. The loop
				// condition calls TryReadFieldHeader, which consumes the next header only when its
				// number matches, so a run of consecutive field 3 entries is read here in one
				// pass.
				do
				{
					List<global::com.torvinex.panda.proto.BuildingTemplateTo> list = buildingsList;
					// Each element is its own length-delimited message, so every iteration opens
					// and closes its own sub-item with the shared token.
					token__ = ProtoReader.StartSubItem(reader);
					// Null is cast to the element type so the compiler selects the
					// BuildingTemplateTo overload of Read; an uncast null would not pick out one
					// overload among the many. No earlier element is passed in, so elements are
					// not merged into one another.
					global::com.torvinex.panda.proto.BuildingTemplateTo item = Read((global::com.torvinex.panda.proto.BuildingTemplateTo)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					// Elements are added in the order they appear on the wire, so list index
					// follows stream order.
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(buildingsField));
				// For a stream with fields 3, 3, 4, 3, this case reads the first two elements. The
				// outer loop then reads the field 4 header that stopped the run and hands it to
				// case 4. The final 3 enters this case again and appends a third element to the
				// same list.
				continue;
			// Field 4 collects TroopTemplateTo elements into troops, using the same run-reading
			// loop as field 3.
			case 4:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				// Any troops the caller's instance already held stay ahead of the newly decoded
				// ones. Nothing here clears, sorts or removes duplicates from the list.
				List<global::com.torvinex.panda.proto.TroopTemplateTo> troopsList = instance.troops;
				if (troopsList == null)
				{
					troopsList = new List<global::com.torvinex.panda.proto.TroopTemplateTo>();
				}
				int troopsField;
				// Read from the reader instead of written as a literal, which ties the loop test
				// to the tag the outer loop actually consumed, here 4.
				troopsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.TroopTemplateTo> list = troopsList;
					token__ = ProtoReader.StartSubItem(reader);
					// The cast selects the TroopTemplateTo overload, and each troop is decoded
					// within its own sub-item bounds.
					global::com.torvinex.panda.proto.TroopTemplateTo item = Read((global::com.torvinex.panda.proto.TroopTemplateTo)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(troopsField));
				continue;
			// Field 5 collects ProjectileTemplateTo elements into projectiles. Field order on the
			// wire does not matter: this case can run before or after troops or buildings, since
			// no case reads another case's member.
			case 5:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ProjectileTemplateTo> projectilesList = instance.projectiles;
				if (projectilesList == null)
				{
					projectilesList = new List<global::com.torvinex.panda.proto.ProjectileTemplateTo>();
				}
				int projectilesField;
				projectilesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ProjectileTemplateTo> list = projectilesList;
					// The sub-item opened for each element is what separates one projectile from
					// the next. Without its limit, the element Read would see the following
					// top-level fields as its own.
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ProjectileTemplateTo item = Read((global::com.torvinex.panda.proto.ProjectileTemplateTo)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(projectilesField));
				continue;
			// Field 6 gathers BuffTemplate elements into buffs. Each StartSubItem overwrites the
			// shared token, and the matching EndSubItem uses it up before the next element starts,
			// so the token never spans two elements.
			case 6:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				// An instance that arrived with no buffs list leaves this local as a new list; one
				// that had a list gets the decoded buffs added to its end.
				List<global::com.torvinex.panda.proto.BuffTemplate> buffsList = instance.buffs;
				if (buffsList == null)
				{
					buffsList = new List<global::com.torvinex.panda.proto.BuffTemplate>();
				}
				int buffsField;
				buffsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.BuffTemplate> list = buffsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.BuffTemplate item = Read((global::com.torvinex.panda.proto.BuffTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(buffsField));
				continue;
			// Field 7 fills playerLevels with XPLevel elements, one nested message per list entry.
			case 7:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				// Levels already in the caller's list remain at the front, and entries decoded
				// here follow in wire order.
				List<global::com.torvinex.panda.proto.XPLevel> playerLevelsList = instance.playerLevels;
				if (playerLevelsList == null)
				{
					playerLevelsList = new List<global::com.torvinex.panda.proto.XPLevel>();
				}
				int playerLevelsField;
				playerLevelsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.XPLevel> list = playerLevelsList;
					token__ = ProtoReader.StartSubItem(reader);
					// If this nested read or the EndSubItem after it throws, the exception leaves
					// the method. Elements added earlier in the run stay where they were added,
					// and the current one is not added.
					global::com.torvinex.panda.proto.XPLevel item = Read((global::com.torvinex.panda.proto.XPLevel)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(playerLevelsField));
				continue;
			// Field 8 fills clanLevels with ClanLevel elements. Like every list case, it first
			// makes sure the instance exists, because the list member belongs to that instance.
			case 8:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ClanLevel> clanLevelsList = instance.clanLevels;
				if (clanLevelsList == null)
				{
					clanLevelsList = new List<global::com.torvinex.panda.proto.ClanLevel>();
				}
				int clanLevelsField;
				clanLevelsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ClanLevel> list = clanLevelsList;
					token__ = ProtoReader.StartSubItem(reader);
					// Each ClanLevel starts from a null object in its overload, so no state
					// carries over from the previous level in the run.
					global::com.torvinex.panda.proto.ClanLevel item = Read((global::com.torvinex.panda.proto.ClanLevel)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(clanLevelsField));
				continue;
			// Field 9 reads ClanWarRewards elements into warRewards. Field 61 fills warRewardsV2
			// with ClanWarRewardV2Template elements, so the two lists are filled independently of
			// each other.
			case 9:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ClanWarRewards> warRewardsList = instance.warRewards;
				if (warRewardsList == null)
				{
					warRewardsList = new List<global::com.torvinex.panda.proto.ClanWarRewards>();
				}
				int warRewardsField;
				// Captured once per run. A later non-adjacent field 9 enters this case again and
				// captures it again.
				warRewardsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ClanWarRewards> list = warRewardsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ClanWarRewards item = Read((global::com.torvinex.panda.proto.ClanWarRewards)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(warRewardsField));
				continue;
			// Field 10 reads NodeTemplate elements into nodes. Field 38 keeps
			// TerritoryNodeTemplate entries in its own territoryNodes list.
			case 10:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.NodeTemplate> nodesList = instance.nodes;
				if (nodesList == null)
				{
					nodesList = new List<global::com.torvinex.panda.proto.NodeTemplate>();
				}
				int nodesField;
				nodesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.NodeTemplate> list = nodesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.NodeTemplate item = Read((global::com.torvinex.panda.proto.NodeTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(nodesField));
				continue;
			// Field 11 reads RewardTokenTemplate elements into rewardTokens.
			case 11:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.RewardTokenTemplate> rewardTokensList = instance.rewardTokens;
				if (rewardTokensList == null)
				{
					rewardTokensList = new List<global::com.torvinex.panda.proto.RewardTokenTemplate>();
				}
				int rewardTokensField;
				// Example: with three consecutive field 11 entries, this records 11 and the first
				// element is read on entry. TryReadFieldHeader then succeeds twice more before it
				// meets a different tag or the end of data, giving three appended tokens in one
				// pass.
				rewardTokensField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.RewardTokenTemplate> list = rewardTokensList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.RewardTokenTemplate item = Read((global::com.torvinex.panda.proto.RewardTokenTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(rewardTokensField));
				continue;
			// Field 12 reads InAppPurchaseTemplate elements into inAppPurchases. Field 60 fills
			// iapSchedules with a different element type, and the two lists are read
			// independently.
			case 12:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.InAppPurchaseTemplate> inAppPurchasesList = instance.inAppPurchases;
				if (inAppPurchasesList == null)
				{
					inAppPurchasesList = new List<global::com.torvinex.panda.proto.InAppPurchaseTemplate>();
				}
				int inAppPurchasesField;
				inAppPurchasesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.InAppPurchaseTemplate> list = inAppPurchasesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.InAppPurchaseTemplate item = Read((global::com.torvinex.panda.proto.InAppPurchaseTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(inAppPurchasesField));
				continue;
			// Field 13 reads SurveyTemplate elements into surveys.
			case 13:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.SurveyTemplate> surveysList = instance.surveys;
				if (surveysList == null)
				{
					surveysList = new List<global::com.torvinex.panda.proto.SurveyTemplate>();
				}
				int surveysField;
				surveysField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.SurveyTemplate> list = surveysList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.SurveyTemplate item = Read((global::com.torvinex.panda.proto.SurveyTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					// Add runs after EndSubItem, so a survey is added only once its sub-message
					// has been fully read and its bounds checked.
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(surveysField));
				continue;
			// Field 14 reads TriggerTemplate elements into triggers. The switch does not check the
			// wire type; StartSubItem works from the wire type the header carried.
			case 14:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.TriggerTemplate> triggersList = instance.triggers;
				if (triggersList == null)
				{
					triggersList = new List<global::com.torvinex.panda.proto.TriggerTemplate>();
				}
				int triggersField;
				triggersField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.TriggerTemplate> list = triggersList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.TriggerTemplate item = Read((global::com.torvinex.panda.proto.TriggerTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(triggersField));
				continue;
			// Field 15 reads PromptTemplate elements into prompts. An absent field 15 never enters
			// this case, so the member keeps whatever value the instance already had.
			case 15:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.PromptTemplate> promptsList = instance.prompts;
				if (promptsList == null)
				{
					promptsList = new List<global::com.torvinex.panda.proto.PromptTemplate>();
				}
				int promptsField;
				promptsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.PromptTemplate> list = promptsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.PromptTemplate item = Read((global::com.torvinex.panda.proto.PromptTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(promptsField));
				continue;
			// Field 16 reads ButtonFlag elements into buttonFlags. Each flag is a nested message
			// of its own, not a packed scalar, so it goes through a sub-item like the other lists.
			case 16:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ButtonFlag> buttonFlagsList = instance.buttonFlags;
				if (buttonFlagsList == null)
				{
					buttonFlagsList = new List<global::com.torvinex.panda.proto.ButtonFlag>();
				}
				int buttonFlagsField;
				buttonFlagsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ButtonFlag> list = buttonFlagsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ButtonFlag item = Read((global::com.torvinex.panda.proto.ButtonFlag)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(buttonFlagsField));
				continue;
			// Field 17 reads ObstacleReward elements into obstacleRewards, one sub-message per
			// reward, appended in stream order.
			case 17:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ObstacleReward> obstacleRewardsList = instance.obstacleRewards;
				if (obstacleRewardsList == null)
				{
					obstacleRewardsList = new List<global::com.torvinex.panda.proto.ObstacleReward>();
				}
				int obstacleRewardsField;
				obstacleRewardsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ObstacleReward> list = obstacleRewardsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ObstacleReward item = Read((global::com.torvinex.panda.proto.ObstacleReward)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(obstacleRewardsField));
				continue;
			// Field 18 reads AchievementTemplate elements into achievements. Entries with equal
			// content are kept as separate list items, since elements are appended without any
			// lookup.
			case 18:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.AchievementTemplate> achievementsList = instance.achievements;
				if (achievementsList == null)
				{
					achievementsList = new List<global::com.torvinex.panda.proto.AchievementTemplate>();
				}
				int achievementsField;
				achievementsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.AchievementTemplate> list = achievementsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.AchievementTemplate item = Read((global::com.torvinex.panda.proto.AchievementTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(achievementsField));
				continue;
			// Field 19 reads CollectableGroup elements into collectableGroups. Each group is
			// decoded by its own overload, which may in turn recurse into further nested types.
			case 19:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.CollectableGroup> collectableGroupsList = instance.collectableGroups;
				if (collectableGroupsList == null)
				{
					collectableGroupsList = new List<global::com.torvinex.panda.proto.CollectableGroup>();
				}
				int collectableGroupsField;
				collectableGroupsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.CollectableGroup> list = collectableGroupsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.CollectableGroup item = Read((global::com.torvinex.panda.proto.CollectableGroup)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(collectableGroupsField));
				continue;
			// Field 20 reads ClanFlagSprite elements into clanFlagSprites. Field 21, read next,
			// fills a separate clanFlagColors list, and the two are not paired by index here.
			case 20:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ClanFlagSprite> clanFlagSpritesList = instance.clanFlagSprites;
				if (clanFlagSpritesList == null)
				{
					clanFlagSpritesList = new List<global::com.torvinex.panda.proto.ClanFlagSprite>();
				}
				int clanFlagSpritesField;
				clanFlagSpritesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ClanFlagSprite> list = clanFlagSpritesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ClanFlagSprite item = Read((global::com.torvinex.panda.proto.ClanFlagSprite)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(clanFlagSpritesField));
				continue;
			// Field 21 reads ClanFlagColor elements into clanFlagColors, independently of how many
			// sprites field 20 produced.
			case 21:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ClanFlagColor> clanFlagColorsList = instance.clanFlagColors;
				if (clanFlagColorsList == null)
				{
					clanFlagColorsList = new List<global::com.torvinex.panda.proto.ClanFlagColor>();
				}
				int clanFlagColorsField;
				clanFlagColorsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ClanFlagColor> list = clanFlagColorsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ClanFlagColor item = Read((global::com.torvinex.panda.proto.ClanFlagColor)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(clanFlagColorsField));
				continue;
			// Field 22 reads AttackCostTemplate elements into attackCosts.
			case 22:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.AttackCostTemplate> attackCostsList = instance.attackCosts;
				if (attackCostsList == null)
				{
					attackCostsList = new List<global::com.torvinex.panda.proto.AttackCostTemplate>();
				}
				int attackCostsField;
				// The same value could be written as 22, but reading it from the reader keeps this
				// block identical in shape to its neighbours apart from type and member.
				attackCostsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.AttackCostTemplate> list = attackCostsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.AttackCostTemplate item = Read((global::com.torvinex.panda.proto.AttackCostTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(attackCostsField));
				continue;
			// Field 23 reads StreamedContentTemplate elements into streamedContent, one
			// length-delimited sub-message each.
			case 23:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.StreamedContentTemplate> streamedContentList = instance.streamedContent;
				if (streamedContentList == null)
				{
					streamedContentList = new List<global::com.torvinex.panda.proto.StreamedContentTemplate>();
				}
				int streamedContentField;
				streamedContentField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.StreamedContentTemplate> list = streamedContentList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.StreamedContentTemplate item = Read((global::com.torvinex.panda.proto.StreamedContentTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(streamedContentField));
				continue;
			// Field 24 reads BuildingCap elements into buildingCaps. This list is filled
			// separately from the buildings list of field 3, and no link between the two is made
			// here.
			case 24:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.BuildingCap> buildingCapsList = instance.buildingCaps;
				if (buildingCapsList == null)
				{
					buildingCapsList = new List<global::com.torvinex.panda.proto.BuildingCap>();
				}
				int buildingCapsField;
				buildingCapsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.BuildingCap> list = buildingCapsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.BuildingCap item = Read((global::com.torvinex.panda.proto.BuildingCap)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(buildingCapsField));
				continue;
			// Field 25 is the only plain string field in this message. It is read directly,
			// without a sub-item, because a string is not a nested message.
			case 25:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				global::com.torvinex.panda.proto.GameConfigTo versionTarget = instance;
				// ReadString decodes the length-prefixed UTF-8 bytes of field 25 in one call.
				string version = reader.ReadString();
				// Only a non-null string replaces version, so an existing value stays when nothing
				// is returned. When field 25 appears more than once, the last occurrence wins,
				// because each one overwrites the one before.
				if (version != null)
				{
					versionTarget.version = version;
				}
				continue;
			// Field 26 is a repeated LocaleInfoTO list in localeInfo. Field 27 right after it is a
			// single LocaleTO, and the two are read by different overloads.
			case 26:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.LocaleInfoTO> localeInfoList = instance.localeInfo;
				if (localeInfoList == null)
				{
					localeInfoList = new List<global::com.torvinex.panda.proto.LocaleInfoTO>();
				}
				int localeInfoField;
				localeInfoField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.LocaleInfoTO> list = localeInfoList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.LocaleInfoTO item = Read((global::com.torvinex.panda.proto.LocaleInfoTO)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(localeInfoField));
				continue;
			// Field 27 is the single nested defaultLocale message, merged in place like field 1
			// instead of appended.
			case 27:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				global::com.torvinex.panda.proto.GameConfigTo localeTarget = instance;
				// The current default locale is handed to the LocaleTO overload so that overload
				// can merge into it. When the member is unset, it starts from null.
				global::com.torvinex.panda.proto.LocaleTO currentLocale = instance.defaultLocale;
				token__ = ProtoReader.StartSubItem(reader);
				global::com.torvinex.panda.proto.LocaleTO readLocale = Read (currentLocale, reader);
				ProtoReader.EndSubItem(token__, reader);
				// Keeps the earlier defaultLocale when the nested read yields null, so repeated
				// occurrences can only replace the value, never clear it.
				if(readLocale != null)
				{
					localeTarget.defaultLocale = readLocale;
				}
				continue;
			// Field 28 reads SeasonTemplate elements into seasonal.
			case 28:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.SeasonTemplate> seasonalList = instance.seasonal;
				if (seasonalList == null)
				{
					seasonalList = new List<global::com.torvinex.panda.proto.SeasonTemplate>();
				}
				int seasonalField;
				seasonalField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.SeasonTemplate> list = seasonalList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.SeasonTemplate item = Read((global::com.torvinex.panda.proto.SeasonTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(seasonalField));
				continue;
			// Field 29 reads ShieldTemplate elements into shields.
			case 29:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ShieldTemplate> shieldsList = instance.shields;
				if (shieldsList == null)
				{
					shieldsList = new List<global::com.torvinex.panda.proto.ShieldTemplate>();
				}
				int shieldsField;
				// A run ends at the first header with another number or at the end of the
				// enclosing data. Either way control returns to the outer loop.
				shieldsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ShieldTemplate> list = shieldsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ShieldTemplate item = Read((global::com.torvinex.panda.proto.ShieldTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(shieldsField));
				continue;
			// Field 30 reads ContestTemplate elements into contests.
			case 30:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ContestTemplate> contestsList = instance.contests;
				if (contestsList == null)
				{
					contestsList = new List<global::com.torvinex.panda.proto.ContestTemplate>();
				}
				int contestsField;
				contestsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ContestTemplate> list = contestsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ContestTemplate item = Read((global::com.torvinex.panda.proto.ContestTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(contestsField));
				continue;
			// Field 31 reads ContentDiff elements into contentDiffs. They are stored as decoded,
			// and no diff is applied to other members here.
			case 31:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ContentDiff> contentDiffsList = instance.contentDiffs;
				if (contentDiffsList == null)
				{
					contentDiffsList = new List<global::com.torvinex.panda.proto.ContentDiff>();
				}
				int contentDiffsField;
				contentDiffsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ContentDiff> list = contentDiffsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ContentDiff item = Read((global::com.torvinex.panda.proto.ContentDiff)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(contentDiffsField));
				continue;
			// Field 32 reads EntityVariationTemplate elements into troopVariations. Field 33 uses
			// the same element type and overload, and only the field number decides which list
			// receives an element.
			case 32:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.EntityVariationTemplate> troopVariationsList = instance.troopVariations;
				if (troopVariationsList == null)
				{
					troopVariationsList = new List<global::com.torvinex.panda.proto.EntityVariationTemplate>();
				}
				int troopVariationsField;
				troopVariationsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.EntityVariationTemplate> list = troopVariationsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.EntityVariationTemplate item = Read((global::com.torvinex.panda.proto.EntityVariationTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(troopVariationsField));
				continue;
			// Field 33 sends EntityVariationTemplate elements to buildingVariations. An element is
			// never placed in both lists.
			case 33:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.EntityVariationTemplate> buildingVariationsList = instance.buildingVariations;
				if (buildingVariationsList == null)
				{
					buildingVariationsList = new List<global::com.torvinex.panda.proto.EntityVariationTemplate>();
				}
				int buildingVariationsField;
				buildingVariationsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.EntityVariationTemplate> list = buildingVariationsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.EntityVariationTemplate item = Read((global::com.torvinex.panda.proto.EntityVariationTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(buildingVariationsField));
				continue;
			// Field 34 reads BonusBundleTemplate elements into bonusBundles.
			case 34:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.BonusBundleTemplate> bonusBundlesList = instance.bonusBundles;
				if (bonusBundlesList == null)
				{
					bonusBundlesList = new List<global::com.torvinex.panda.proto.BonusBundleTemplate>();
				}
				int bonusBundlesField;
				bonusBundlesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.BonusBundleTemplate> list = bonusBundlesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.BonusBundleTemplate item = Read((global::com.torvinex.panda.proto.BonusBundleTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(bonusBundlesField));
				continue;
			// Field 35 reads ViralTemplate elements into virals.
			case 35:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ViralTemplate> viralsList = instance.virals;
				if (viralsList == null)
				{
					viralsList = new List<global::com.torvinex.panda.proto.ViralTemplate>();
				}
				int viralsField;
				viralsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ViralTemplate> list = viralsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ViralTemplate item = Read((global::com.torvinex.panda.proto.ViralTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(viralsField));
				continue;
			// Field 36 reads HomelandTemplate elements into homelands.
			case 36:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.HomelandTemplate> homelandsList = instance.homelands;
				if (homelandsList == null)
				{
					homelandsList = new List<global::com.torvinex.panda.proto.HomelandTemplate>();
				}
				int homelandsField;
				homelandsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.HomelandTemplate> list = homelandsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.HomelandTemplate item = Read((global::com.torvinex.panda.proto.HomelandTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(homelandsField));
				continue;
			// Field 37 reads NotificationTemplate elements into notifications.
			case 37:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.NotificationTemplate> notificationsList = instance.notifications;
				if (notificationsList == null)
				{
					notificationsList = new List<global::com.torvinex.panda.proto.NotificationTemplate>();
				}
				int notificationsField;
				notificationsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.NotificationTemplate> list = notificationsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.NotificationTemplate item = Read((global::com.torvinex.panda.proto.NotificationTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(notificationsField));
				continue;
			// Field 38 reads TerritoryNodeTemplate elements into territoryNodes, separate from the
			// nodes list of field 10.
			case 38:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.TerritoryNodeTemplate> territoryNodesList = instance.territoryNodes;
				if (territoryNodesList == null)
				{
					territoryNodesList = new List<global::com.torvinex.panda.proto.TerritoryNodeTemplate>();
				}
				int territoryNodesField;
				territoryNodesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.TerritoryNodeTemplate> list = territoryNodesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.TerritoryNodeTemplate item = Read((global::com.torvinex.panda.proto.TerritoryNodeTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(territoryNodesField));
				continue;
			// Field 39 reads ClanPerkTemplate elements into clanPerks. Personal perk data arrives
			// separately in fields 62 to 64.
			case 39:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ClanPerkTemplate> clanPerksList = instance.clanPerks;
				if (clanPerksList == null)
				{
					clanPerksList = new List<global::com.torvinex.panda.proto.ClanPerkTemplate>();
				}
				int clanPerksField;
				clanPerksField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ClanPerkTemplate> list = clanPerksList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ClanPerkTemplate item = Read((global::com.torvinex.panda.proto.ClanPerkTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(clanPerksField));
				continue;
			// Field 40 reads FeatureFlagTemplate elements into featureFlags. Each flag is a full
			// nested message, read the same way as the other templates.
			case 40:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.FeatureFlagTemplate> featureFlagsList = instance.featureFlags;
				if (featureFlagsList == null)
				{
					featureFlagsList = new List<global::com.torvinex.panda.proto.FeatureFlagTemplate>();
				}
				int featureFlagsField;
				featureFlagsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.FeatureFlagTemplate> list = featureFlagsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.FeatureFlagTemplate item = Read((global::com.torvinex.panda.proto.FeatureFlagTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(featureFlagsField));
				continue;
			// Field 41 reads BuildingBoostTemplate elements into buildingBoosts.
			case 41:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.BuildingBoostTemplate> buildingBoostsList = instance.buildingBoosts;
				if (buildingBoostsList == null)
				{
					buildingBoostsList = new List<global::com.torvinex.panda.proto.BuildingBoostTemplate>();
				}
				int buildingBoostsField;
				buildingBoostsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.BuildingBoostTemplate> list = buildingBoostsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.BuildingBoostTemplate item = Read((global::com.torvinex.panda.proto.BuildingBoostTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(buildingBoostsField));
				continue;
			// Field 42 reads EnergyTemplate elements into energy. Field 47 fills energyScales with
			// a separate element type.
			case 42:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.EnergyTemplate> energyList = instance.energy;
				if (energyList == null)
				{
					energyList = new List<global::com.torvinex.panda.proto.EnergyTemplate>();
				}
				int energyField;
				energyField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.EnergyTemplate> list = energyList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.EnergyTemplate item = Read((global::com.torvinex.panda.proto.EnergyTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(energyField));
				continue;
			// Field 43 reads TerritoryWarTemplate elements into territoryWars. Related war data in
			// fields 44 to 50 is read into separate lists with no cross-checks here.
			case 43:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.TerritoryWarTemplate> territoryWarsList = instance.territoryWars;
				if (territoryWarsList == null)
				{
					territoryWarsList = new List<global::com.torvinex.panda.proto.TerritoryWarTemplate>();
				}
				int territoryWarsField;
				territoryWarsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.TerritoryWarTemplate> list = territoryWarsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.TerritoryWarTemplate item = Read((global::com.torvinex.panda.proto.TerritoryWarTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(territoryWarsField));
				continue;
			// Field 44 reads WarWeaponTemplate elements into warWeapons.
			case 44:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.WarWeaponTemplate> warWeaponsList = instance.warWeapons;
				if (warWeaponsList == null)
				{
					warWeaponsList = new List<global::com.torvinex.panda.proto.WarWeaponTemplate>();
				}
				int warWeaponsField;
				warWeaponsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.WarWeaponTemplate> list = warWeaponsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.WarWeaponTemplate item = Read((global::com.torvinex.panda.proto.WarWeaponTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(warWeaponsField));
				continue;
			// Field 45 reads WarchestOptionTemplate elements into warchestOptions.
			case 45:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.WarchestOptionTemplate> warchestOptionsList = instance.warchestOptions;
				if (warchestOptionsList == null)
				{
					warchestOptionsList = new List<global::com.torvinex.panda.proto.WarchestOptionTemplate>();
				}
				int warchestOptionsField;
				warchestOptionsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.WarchestOptionTemplate> list = warchestOptionsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.WarchestOptionTemplate item = Read((global::com.torvinex.panda.proto.WarchestOptionTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(warchestOptionsField));
				continue;
			// Field 46 reads TerritoryWarRewards elements into territoryWarRewards, independent of
			// the warRewards and warRewardsV2 lists.
			case 46:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.TerritoryWarRewards> territoryWarRewardsList = instance.territoryWarRewards;
				if (territoryWarRewardsList == null)
				{
					territoryWarRewardsList = new List<global::com.torvinex.panda.proto.TerritoryWarRewards>();
				}
				int territoryWarRewardsField;
				territoryWarRewardsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.TerritoryWarRewards> list = territoryWarRewardsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.TerritoryWarRewards item = Read((global::com.torvinex.panda.proto.TerritoryWarRewards)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(territoryWarRewardsField));
				continue;
			// Field 47 reads EnergyScaleTemplate elements into energyScales, independent of the
			// energy list of field 42.
			case 47:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.EnergyScaleTemplate> energyScalesList = instance.energyScales;
				if (energyScalesList == null)
				{
					energyScalesList = new List<global::com.torvinex.panda.proto.EnergyScaleTemplate>();
				}
				int energyScalesField;
				energyScalesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.EnergyScaleTemplate> list = energyScalesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.EnergyScaleTemplate item = Read((global::com.torvinex.panda.proto.EnergyScaleTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(energyScalesField));
				continue;
			// Field 48 reads ArmisticeTemplate elements into armistices.
			case 48:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ArmisticeTemplate> armisticesList = instance.armistices;
				if (armisticesList == null)
				{
					armisticesList = new List<global::com.torvinex.panda.proto.ArmisticeTemplate>();
				}
				int armisticesField;
				armisticesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ArmisticeTemplate> list = armisticesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ArmisticeTemplate item = Read((global::com.torvinex.panda.proto.ArmisticeTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(armisticesField));
				continue;
			// Field 49 reads TerritoryWarWhitelistedClanTemplate elements into
			// territoryWarWhitelist. Membership is not checked while reading; entries are simply
			// appended.
			case 49:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.TerritoryWarWhitelistedClanTemplate> territoryWarWhitelistList = instance.territoryWarWhitelist;
				if (territoryWarWhitelistList == null)
				{
					territoryWarWhitelistList = new List<global::com.torvinex.panda.proto.TerritoryWarWhitelistedClanTemplate>();
				}
				int territoryWarWhitelistField;
				territoryWarWhitelistField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.TerritoryWarWhitelistedClanTemplate> list = territoryWarWhitelistList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.TerritoryWarWhitelistedClanTemplate item = Read((global::com.torvinex.panda.proto.TerritoryWarWhitelistedClanTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(territoryWarWhitelistField));
				continue;
			// Field 50 reads TerritoryWarPointScale elements into territoryWarPointScale, a list
			// despite the singular member name.
			case 50:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.TerritoryWarPointScale> territoryWarPointScaleList = instance.territoryWarPointScale;
				if (territoryWarPointScaleList == null)
				{
					territoryWarPointScaleList = new List<global::com.torvinex.panda.proto.TerritoryWarPointScale>();
				}
				int territoryWarPointScaleField;
				territoryWarPointScaleField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.TerritoryWarPointScale> list = territoryWarPointScaleList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.TerritoryWarPointScale item = Read((global::com.torvinex.panda.proto.TerritoryWarPointScale)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(territoryWarPointScaleField));
				continue;
			// Field 51 reads LeagueTemplate elements into leagues. Field 52 fills leagueRewards
			// separately.
			case 51:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.LeagueTemplate> leaguesList = instance.leagues;
				if (leaguesList == null)
				{
					leaguesList = new List<global::com.torvinex.panda.proto.LeagueTemplate>();
				}
				int leaguesField;
				leaguesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.LeagueTemplate> list = leaguesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.LeagueTemplate item = Read((global::com.torvinex.panda.proto.LeagueTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(leaguesField));
				continue;
			// Field 52 reads LeagueRewardTemplate elements into leagueRewards.
			case 52:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.LeagueRewardTemplate> leagueRewardsList = instance.leagueRewards;
				if (leagueRewardsList == null)
				{
					leagueRewardsList = new List<global::com.torvinex.panda.proto.LeagueRewardTemplate>();
				}
				int leagueRewardsField;
				leagueRewardsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.LeagueRewardTemplate> list = leagueRewardsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.LeagueRewardTemplate item = Read((global::com.torvinex.panda.proto.LeagueRewardTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(leagueRewardsField));
				continue;
			// Field 53 reads BadgeTemplate elements into badges.
			case 53:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.BadgeTemplate> badgesList = instance.badges;
				if (badgesList == null)
				{
					badgesList = new List<global::com.torvinex.panda.proto.BadgeTemplate>();
				}
				int badgesField;
				badgesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.BadgeTemplate> list = badgesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.BadgeTemplate item = Read((global::com.torvinex.panda.proto.BadgeTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(badgesField));
				continue;
			// Field 54 reads HeroTemplate elements into heroes.
			case 54:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.HeroTemplate> heroesList = instance.heroes;
				if (heroesList == null)
				{
					heroesList = new List<global::com.torvinex.panda.proto.HeroTemplate>();
				}
				int heroesField;
				heroesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.HeroTemplate> list = heroesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.HeroTemplate item = Read((global::com.torvinex.panda.proto.HeroTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(heroesField));
				continue;
			// Field 55 reads ConversionTemplate elements into conversions.
			case 55:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ConversionTemplate> conversionsList = instance.conversions;
				if (conversionsList == null)
				{
					conversionsList = new List<global::com.torvinex.panda.proto.ConversionTemplate>();
				}
				int conversionsField;
				conversionsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ConversionTemplate> list = conversionsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ConversionTemplate item = Read((global::com.torvinex.panda.proto.ConversionTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(conversionsField));
				continue;
			// Field 56 reads ClanTournamentTemplate elements into clanTournaments. Field 57 holds
			// their reward entries in a separate list.
			case 56:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ClanTournamentTemplate> clanTournamentsList = instance.clanTournaments;
				if (clanTournamentsList == null)
				{
					clanTournamentsList = new List<global::com.torvinex.panda.proto.ClanTournamentTemplate>();
				}
				int clanTournamentsField;
				clanTournamentsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ClanTournamentTemplate> list = clanTournamentsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ClanTournamentTemplate item = Read((global::com.torvinex.panda.proto.ClanTournamentTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(clanTournamentsField));
				continue;
			// Field 57 reads ClanTournamentRewardTemplate elements into clanTournamentRewards.
			case 57:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ClanTournamentRewardTemplate> clanTournamentRewardsList = instance.clanTournamentRewards;
				if (clanTournamentRewardsList == null)
				{
					clanTournamentRewardsList = new List<global::com.torvinex.panda.proto.ClanTournamentRewardTemplate>();
				}
				int clanTournamentRewardsField;
				clanTournamentRewardsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ClanTournamentRewardTemplate> list = clanTournamentRewardsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ClanTournamentRewardTemplate item = Read((global::com.torvinex.panda.proto.ClanTournamentRewardTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(clanTournamentRewardsField));
				continue;
			// Field 58 reads GachaTemplate elements into gachas. The single videoGacha of field 66
			// is a different type and is merged, not appended.
			case 58:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.GachaTemplate> gachasList = instance.gachas;
				if (gachasList == null)
				{
					gachasList = new List<global::com.torvinex.panda.proto.GachaTemplate>();
				}
				int gachasField;
				gachasField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.GachaTemplate> list = gachasList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.GachaTemplate item = Read((global::com.torvinex.panda.proto.GachaTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(gachasField));
				continue;
			// Field 59 reads GachaRewardTemplate elements into gachaRewards.
			case 59:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.GachaRewardTemplate> gachaRewardsList = instance.gachaRewards;
				if (gachaRewardsList == null)
				{
					gachaRewardsList = new List<global::com.torvinex.panda.proto.GachaRewardTemplate>();
				}
				int gachaRewardsField;
				gachaRewardsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.GachaRewardTemplate> list = gachaRewardsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.GachaRewardTemplate item = Read((global::com.torvinex.panda.proto.GachaRewardTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(gachaRewardsField));
				continue;
			// Field 60 reads InAppPurchaseScheduleTemplate elements into iapSchedules.
			case 60:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.InAppPurchaseScheduleTemplate> iapSchedulesList = instance.iapSchedules;
				if (iapSchedulesList == null)
				{
					iapSchedulesList = new List<global::com.torvinex.panda.proto.InAppPurchaseScheduleTemplate>();
				}
				int iapSchedulesField;
				iapSchedulesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.InAppPurchaseScheduleTemplate> list = iapSchedulesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.InAppPurchaseScheduleTemplate item = Read((global::com.torvinex.panda.proto.InAppPurchaseScheduleTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(iapSchedulesField));
				continue;
			// Field 61 reads ClanWarRewardV2Template elements into warRewardsV2, alongside but
			// separate from the field 9 warRewards list.
			case 61:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.ClanWarRewardV2Template> warRewardsV2List = instance.warRewardsV2;
				if (warRewardsV2List == null)
				{
					warRewardsV2List = new List<global::com.torvinex.panda.proto.ClanWarRewardV2Template>();
				}
				int warRewardsV2Field;
				warRewardsV2Field = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.ClanWarRewardV2Template> list = warRewardsV2List;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.ClanWarRewardV2Template item = Read((global::com.torvinex.panda.proto.ClanWarRewardV2Template)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(warRewardsV2Field));
				continue;
			// Field 62 reads PersonalPerkDiffTemplate elements into personalPerkDiffs. Fields 63
			// and 64 fill the tier and branch lists independently.
			case 62:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.PersonalPerkDiffTemplate> personalPerkDiffsList = instance.personalPerkDiffs;
				if (personalPerkDiffsList == null)
				{
					personalPerkDiffsList = new List<global::com.torvinex.panda.proto.PersonalPerkDiffTemplate>();
				}
				int personalPerkDiffsField;
				personalPerkDiffsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.PersonalPerkDiffTemplate> list = personalPerkDiffsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.PersonalPerkDiffTemplate item = Read((global::com.torvinex.panda.proto.PersonalPerkDiffTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(personalPerkDiffsField));
				continue;
			// Field 63 reads PersonalPerkTierTemplate elements into personalPerkTiers.
			case 63:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.PersonalPerkTierTemplate> personalPerkTiersList = instance.personalPerkTiers;
				if (personalPerkTiersList == null)
				{
					personalPerkTiersList = new List<global::com.torvinex.panda.proto.PersonalPerkTierTemplate>();
				}
				int personalPerkTiersField;
				personalPerkTiersField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.PersonalPerkTierTemplate> list = personalPerkTiersList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.PersonalPerkTierTemplate item = Read((global::com.torvinex.panda.proto.PersonalPerkTierTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(personalPerkTiersField));
				continue;
			// Field 64 reads PersonalPerkBranchTemplate elements into personalPerkBranches.
			case 64:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.PersonalPerkBranchTemplate> personalPerkBranchesList = instance.personalPerkBranches;
				if (personalPerkBranchesList == null)
				{
					personalPerkBranchesList = new List<global::com.torvinex.panda.proto.PersonalPerkBranchTemplate>();
				}
				int personalPerkBranchesField;
				personalPerkBranchesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.PersonalPerkBranchTemplate> list = personalPerkBranchesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.PersonalPerkBranchTemplate item = Read((global::com.torvinex.panda.proto.PersonalPerkBranchTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(personalPerkBranchesField));
				continue;
			// Field 65 reads SkillPointCost elements into skillPointsCosts.
			case 65:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.SkillPointCost> skillPointsCostsList = instance.skillPointsCosts;
				if (skillPointsCostsList == null)
				{
					skillPointsCostsList = new List<global::com.torvinex.panda.proto.SkillPointCost>();
				}
				int skillPointsCostsField;
				skillPointsCostsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.SkillPointCost> list = skillPointsCostsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.SkillPointCost item = Read((global::com.torvinex.panda.proto.SkillPointCost)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(skillPointsCostsField));
				continue;
			// Field 66 is the third single nested message, merged into videoGacha the same way
			// fields 1 and 27 are merged.
			case 66:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				global::com.torvinex.panda.proto.GameConfigTo videoGachaTarget = instance;
				// The existing videoGacha is passed to the VideoGachaTemplate overload, so
				// repeated occurrences of field 66 merge into one object instead of each starting
				// fresh.
				global::com.torvinex.panda.proto.VideoGachaTemplate currentVideoGacha = instance.videoGacha;
				token__ = ProtoReader.StartSubItem(reader);
				global::com.torvinex.panda.proto.VideoGachaTemplate readVideoGacha = Read (currentVideoGacha, reader);
				ProtoReader.EndSubItem(token__, reader);
				// A null result leaves the current videoGacha as it is.
				if(readVideoGacha != null)
				{
					videoGachaTarget.videoGacha = readVideoGacha;
				}
				continue;
			// Field 67 reads CanvasSizeTemplate elements into canvasSizes.
			case 67:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.CanvasSizeTemplate> canvasSizesList = instance.canvasSizes;
				if (canvasSizesList == null)
				{
					canvasSizesList = new List<global::com.torvinex.panda.proto.CanvasSizeTemplate>();
				}
				int canvasSizesField;
				canvasSizesField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.CanvasSizeTemplate> list = canvasSizesList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.CanvasSizeTemplate item = Read((global::com.torvinex.panda.proto.CanvasSizeTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(canvasSizesField));
				continue;
			// Field 68 reads DeviceSafeRegionsTemplate elements into deviceSafeRegions. It is the
			// highest field number with its own case.
			case 68:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				List<global::com.torvinex.panda.proto.DeviceSafeRegionsTemplate> deviceSafeRegionsList = instance.deviceSafeRegions;
				if (deviceSafeRegionsList == null)
				{
					deviceSafeRegionsList = new List<global::com.torvinex.panda.proto.DeviceSafeRegionsTemplate>();
				}
				int deviceSafeRegionsField;
				deviceSafeRegionsField = reader.FieldNumber;
				do
				{
					List<global::com.torvinex.panda.proto.DeviceSafeRegionsTemplate> list = deviceSafeRegionsList;
					token__ = ProtoReader.StartSubItem(reader);
					global::com.torvinex.panda.proto.DeviceSafeRegionsTemplate item = Read((global::com.torvinex.panda.proto.DeviceSafeRegionsTemplate)null, reader);
					ProtoReader.EndSubItem(token__, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(deviceSafeRegionsField));
				continue;
			// Handles every field number without a case. The instance is created first because the
			// extension data is attached to it.
			default:
				if (instance == null)
				{
					var created = new global::com.torvinex.panda.proto.GameConfigTo ();
					ProtoReader.NoteObject (created, reader);
					instance = created;
				}
				// Keeps the unread field with the instance instead of skipping it, so fields this
				// reader does not know are not lost during the read.
				reader.AppendExtensionData(instance);
				continue;
			}
		}
		// Reached with a null instance only when the body held no fields at all, for example a
		// zero-length sub-message. The loop never ran, so an empty, non-null GameConfigTo is
		// created and registered here.
		if (instance == null)
		{
			var created = new global::com.torvinex.panda.proto.GameConfigTo ();
			ProtoReader.NoteObject (created, reader);
			instance = created;
		}
		// Returns the caller's object when one was passed in, otherwise the one created during the
		// read.
		return instance;
	}
}
