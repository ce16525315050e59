/*
 * Serializes ProfileTO in ascending tag order, from 1 to 100, through the shared ProtoWriter.
 * Fields holding a default value are left out: 0 for ints and longs, null or empty for strings,
 * false for bools, null for nested objects, and ClanRoleTO.None for the clan role. Nested messages
 * are framed as sub-items by the matching Write overloads. Repeated fields write one header per
 * element, and stored extension data comes last.
 */
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Key 212: ProfileTO's Write, written from the class's [ProtoMember] tags (its Read is in PersistenceSerializer.ProfileTO-ProfileTOList.cs).
/// </summary>
public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Writes ProfileTO from its [ProtoMember] tags.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.ProfileTO instance, ProtoWriter writer)
	{
		// The exact type is required, so a subclass throws instead of losing its extra members.
		if (instance.GetType() != typeof(com.torvinex.panda.proto.ProfileTO))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ProfileTO), instance.GetType());
		}
		string clideValue = instance.clide;
		// Both null and "" are skipped, so a reader cannot tell them apart; either one leaves the
		// target's field as it was.
		if (clideValue != null && clideValue != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(clideValue, writer);
		}
		string usernameValue = instance.username;
		if (usernameValue != null && usernameValue != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(usernameValue, writer);
		}
		int xpValue = instance.xp;
		// A zero is not written, so on merge reading a 0 never overwrites an existing non-zero xp.
		// For example, merging xp 0 into an instance holding 250 keeps 250.
		if (xpValue != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(xpValue, writer);
		}
		int levelValue = instance.level;
		if (levelValue != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(levelValue, writer);
		}
		int trophyValue = instance.trophy;
		if (trophyValue != 0)
		{
			// Tag 5 is never written: the numbering jumps from level at 4 to trophy at 6, and more
			// gaps follow, such as 10 to 19.
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(trophyValue, writer);
		}
		long lastLoginTimeValue = instance.lastLoginTime;
		if (lastLoginTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			// 64-bit values go out as varints, so small timestamps or counts take few bytes while
			// any negative value takes the full 10.
			ProtoWriter.WriteInt64(lastLoginTimeValue, writer);
		}
		long createdTimeValue = instance.createdTime;
		if (createdTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt64(createdTimeValue, writer);
		}
		string localeKeyValue = instance.localeKey;
		if (localeKeyValue != null && localeKeyValue != "")
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(localeKeyValue, writer);
		}
		long shieldExpiryValue = instance.shieldExpiry;
		if (shieldExpiryValue != 0L)
		{
			// From tag 16 up, a field header needs two bytes; for example, tag 20 with the varint
			// wire type encodes as 20 × 8 + 0 = 160, which is above 127.
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteInt64(shieldExpiryValue, writer);
		}
		long cloakExpiryValue = instance.cloakExpiry;
		if (cloakExpiryValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
			ProtoWriter.WriteInt64(cloakExpiryValue, writer);
		}
		string cloakedByValue = instance.cloakedBy;
		if (cloakedByValue != null && cloakedByValue != "")
		{
			ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
			ProtoWriter.WriteString(cloakedByValue, writer);
		}
		long lastActiveTimeValue = instance.lastActiveTime;
		if (lastActiveTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lastActiveTimeValue, writer);
		}
		string clanIdValue = instance.clanId;
		if (clanIdValue != null && clanIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
			ProtoWriter.WriteString(clanIdValue, writer);
		}
		string clanMembershipIDValue = instance.clanMembershipID;
		if (clanMembershipIDValue != null && clanMembershipIDValue != "")
		{
			ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
			ProtoWriter.WriteString(clanMembershipIDValue, writer);
		}
		long lastTroopRequestTimeValue = instance.lastTroopRequestTime;
		if (lastTroopRequestTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lastTroopRequestTimeValue, writer);
		}
		long auditBeginTimeValue = instance.auditBeginTime;
		if (auditBeginTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
			ProtoWriter.WriteInt64(auditBeginTimeValue, writer);
		}
		long auditEndTimeValue = instance.auditEndTime;
		if (auditEndTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
			ProtoWriter.WriteInt64(auditEndTimeValue, writer);
		}
		// Each ID gets its own tag 30 header, in list order, and an empty list writes nothing at
		// all.
		foreach (string item in instance.collectableItemIDs)
		{
			ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
			ProtoWriter.WriteString(item, writer);
		}
		long clanJoinTimeValue = instance.clanJoinTime;
		if (clanJoinTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
			ProtoWriter.WriteInt64(clanJoinTimeValue, writer);
		}
		com.torvinex.panda.proto.ClanRoleTO clanRoleValue = instance.clanRole;
		// The enum is left out when it equals None; otherwise its underlying int is written as a
		// varint.
		if (clanRoleValue != com.torvinex.panda.proto.ClanRoleTO.None)
		{
			ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)clanRoleValue, writer);
		}
		// The ints are written unpacked: a list of 3 and 5 gives header 40, value 3, then header
		// 40, value 5, rather than one length-prefixed block.
		foreach (int item in instance.onboardingFlags)
		{
			ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
			ProtoWriter.WriteInt32(item, writer);
		}
		int tutorialABGroupValue = instance.tutorialABGroup;
		if (tutorialABGroupValue != 0)
		{
			ProtoWriter.WriteFieldHeader(41, WireType.Variant, writer);
			ProtoWriter.WriteInt32(tutorialABGroupValue, writer);
		}
		int permissionsValue = instance.permissions;
		if (permissionsValue != 0)
		{
			ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
			ProtoWriter.WriteInt32(permissionsValue, writer);
		}
		string lastActiveNodeIdValue = instance.lastActiveNodeId;
		if (lastActiveNodeIdValue != null && lastActiveNodeIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
			ProtoWriter.WriteString(lastActiveNodeIdValue, writer);
		}
		int troopsDonatedValue = instance.troopsDonated;
		if (troopsDonatedValue != 0)
		{
			ProtoWriter.WriteFieldHeader(44, WireType.Variant, writer);
			ProtoWriter.WriteInt32(troopsDonatedValue, writer);
		}
		string clanNameValue = instance.clanName;
		if (clanNameValue != null && clanNameValue != "")
		{
			ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
			ProtoWriter.WriteString(clanNameValue, writer);
		}
		com.torvinex.panda.proto.OngoingBattleTO ongingBattleValue = instance.ongingBattle;
		if (ongingBattleValue != null)
		{
			// The nested battle state is written only when present, as a length-delimited sub-item
			// under tag 46, by the OngoingBattleTO overload.
			ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(ongingBattleValue, writer);
			Write(ongingBattleValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		int nodeABGroupValue = instance.nodeABGroup;
		if (nodeABGroupValue != 0)
		{
			ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nodeABGroupValue, writer);
		}
		long totalSpentPremiumValue = instance.totalSpentPremium;
		if (totalSpentPremiumValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(48, WireType.Variant, writer);
			ProtoWriter.WriteInt64(totalSpentPremiumValue, writer);
		}
		// Each purchase record is its own tag 49 sub-item, so the list's order is kept on the
		// wire.
		foreach (com.torvinex.panda.proto.ShieldPurchaseTO item in instance.shieldBuyTimes)
		{
			ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		foreach (string item in instance.tags)
		{
			ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
			ProtoWriter.WriteString(item, writer);
		}
		bool lotteryValue = instance.lottery;
		// Only true is written, so a false never overwrites a true when read into an existing
		// object.
		if (lotteryValue != false)
		{
			ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(lotteryValue, writer);
		}
		foreach (string item in instance.claimedViralIds)
		{
			ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
			ProtoWriter.WriteString(item, writer);
		}
		string homelandValue = instance.homeland;
		if (homelandValue != null && homelandValue != "")
		{
			ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
			ProtoWriter.WriteString(homelandValue, writer);
		}
		long lotteryTimeValue = instance.lotteryTime;
		if (lotteryTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lotteryTimeValue, writer);
		}
		string matchingTypeValue = instance.matchingType;
		if (matchingTypeValue != null && matchingTypeValue != "")
		{
			ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
			ProtoWriter.WriteString(matchingTypeValue, writer);
		}
		com.torvinex.panda.proto.EnergyStateTO energyValue = instance.energy;
		if (energyValue != null)
		{
			ProtoWriter.WriteFieldHeader(57, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(energyValue, writer);
			Write(energyValue, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		int totalBoostsValue = instance.totalBoosts;
		if (totalBoostsValue != 0)
		{
			ProtoWriter.WriteFieldHeader(58, WireType.Variant, writer);
			ProtoWriter.WriteInt32(totalBoostsValue, writer);
		}
		long lotteryTotalValue = instance.lotteryTotal;
		if (lotteryTotalValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(59, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lotteryTotalValue, writer);
		}
		int consecutiveSessionsWithoutTrainingValue = instance.consecutiveSessionsWithoutTraining;
		if (consecutiveSessionsWithoutTrainingValue != 0)
		{
			ProtoWriter.WriteFieldHeader(60, WireType.Variant, writer);
			ProtoWriter.WriteInt32(consecutiveSessionsWithoutTrainingValue, writer);
		}
		int consecutiveSessionsWithoutBattleValue = instance.consecutiveSessionsWithoutBattle;
		if (consecutiveSessionsWithoutBattleValue != 0)
		{
			ProtoWriter.WriteFieldHeader(61, WireType.Variant, writer);
			ProtoWriter.WriteInt32(consecutiveSessionsWithoutBattleValue, writer);
		}
		string leagueRoomIdValue = instance.leagueRoomId;
		if (leagueRoomIdValue != null && leagueRoomIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(62, WireType.String, writer);
			ProtoWriter.WriteString(leagueRoomIdValue, writer);
		}
		string currentLeagueIdValue = instance.currentLeagueId;
		if (currentLeagueIdValue != null && currentLeagueIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(63, WireType.String, writer);
			ProtoWriter.WriteString(currentLeagueIdValue, writer);
		}
		bool enrolledInLeagueValue = instance.enrolledInLeague;
		if (enrolledInLeagueValue != false)
		{
			ProtoWriter.WriteFieldHeader(64, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(enrolledInLeagueValue, writer);
		}
		int totalLeaguePointsValue = instance.totalLeaguePoints;
		if (totalLeaguePointsValue != 0)
		{
			ProtoWriter.WriteFieldHeader(65, WireType.Variant, writer);
			ProtoWriter.WriteInt32(totalLeaguePointsValue, writer);
		}
		string currentBadgeIdValue = instance.currentBadgeId;
		if (currentBadgeIdValue != null && currentBadgeIdValue != "")
		{
			ProtoWriter.WriteFieldHeader(66, WireType.String, writer);
			ProtoWriter.WriteString(currentBadgeIdValue, writer);
		}
		long leagueStartTimeValue = instance.leagueStartTime;
		if (leagueStartTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(67, WireType.Variant, writer);
			ProtoWriter.WriteInt64(leagueStartTimeValue, writer);
		}
		int currentLeagueStreakScoreValue = instance.currentLeagueStreakScore;
		if (currentLeagueStreakScoreValue != 0)
		{
			ProtoWriter.WriteFieldHeader(68, WireType.Variant, writer);
			ProtoWriter.WriteInt32(currentLeagueStreakScoreValue, writer);
		}
		int maxLeagueStreakScoreValue = instance.maxLeagueStreakScore;
		if (maxLeagueStreakScoreValue != 0)
		{
			ProtoWriter.WriteFieldHeader(69, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxLeagueStreakScoreValue, writer);
		}
		long lotteryPackTimeValue = instance.lotteryPackTime;
		if (lotteryPackTimeValue != 0L)
		{
			ProtoWriter.WriteFieldHeader(70, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lotteryPackTimeValue, writer);
		}
		int skillPointsAvailableValue = instance.skillPointsAvailable;
		if (skillPointsAvailableValue != 0)
		{
			ProtoWriter.WriteFieldHeader(71, WireType.Variant, writer);
			ProtoWriter.WriteInt32(skillPointsAvailableValue, writer);
		}
		int skillPointsSpentValue = instance.skillPointsSpent;
		if (skillPointsSpentValue != 0)
		{
			ProtoWriter.WriteFieldHeader(72, WireType.Variant, writer);
			ProtoWriter.WriteInt32(skillPointsSpentValue, writer);
		}
		int skillXpValue = instance.skillXp;
		if (skillXpValue != 0)
		{
			ProtoWriter.WriteFieldHeader(73, WireType.Variant, writer);
			ProtoWriter.WriteInt32(skillXpValue, writer);
		}
		string canvasSizeValue = instance.canvasSize;
		if (canvasSizeValue != null && canvasSizeValue != "")
		{
			ProtoWriter.WriteFieldHeader(74, WireType.String, writer);
			ProtoWriter.WriteString(canvasSizeValue, writer);
		}
		foreach (com.torvinex.panda.proto.ResourceTO item in instance.resources)
		{
			// Resources carry the highest tag, 100, and so come last among the known fields. Each
			// one is a separate sub-item, and the header takes two bytes because 100 × 8 + 2 =
			// 802.
			ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Extension data goes after every known tag, so fields this type does not declare are
		// re-emitted unchanged.
		ProtoWriter.AppendExtensionData(instance, writer);
	}

}
