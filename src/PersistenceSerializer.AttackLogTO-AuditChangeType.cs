/*
 * Decodes and encodes two protobuf types through static members of the PersistenceSerializer
 * partial class, which derives from protobuf-net's TypeModel. Read pulls field headers off a
 * ProtoReader one at a time and stores each numbered field (1 to 24) into the matching AttackLogTO
 * member. It creates the object only when it is first needed, and it keeps unrecognised fields as
 * extension data. Write encodes one AuditChangeType as a varint under field number 1. It maps each
 * listed enum member to a fixed wire number, and the numbers are not consecutive. Any value that
 * matches none of the listed members ends in an enum exception.
 */
using ProtoBuf.Meta;
public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Returns the decoded object. When the caller passes an existing instance, fields read from
	/// the stream overwrite its members, and members that are absent from the stream keep their
	/// current values. When the caller passes null, a new AttackLogTO is built. The result is
	/// non-null in both cases.
	/// </summary>
	private static com.torvinex.panda.proto.AttackLogTO Read(com.torvinex.panda.proto.AttackLogTO instance, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader yields 0 once the current message or stream has no more fields, so the
		// loop ends there. Every positive field number goes through the switch, or to the
		// extension-data fallback below it.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				case 1:
				{
					// The instance is created only when a field actually arrives, and this happens
					// at most once, because every later case sees a non-null instance. NoteObject
					// tells the reader about the object it has just created.
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Strings are assigned only when the reader returns non-null. A null read
					// therefore leaves any value already on a passed-in instance untouched.
					string attackerClide = source.ReadString();
					if (attackerClide != null)
					{
						instance.attackerClide = attackerClide;
					}
					// Continue restarts the loop at the next header, so a known field never
					// reaches the extension-data fallback after the switch.
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					string sequenceTime = source.ReadString();
					if (sequenceTime != null)
					{
						instance.sequenceTime = sequenceTime;
					}
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Field 3 is read as a 64-bit integer. The reader decodes it according to the
					// wire type recorded in the header it just consumed.
					instance.attackTime = source.ReadInt64();
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					string defenderClide = source.ReadString();
					if (defenderClide != null)
					{
						instance.defenderClide = defenderClide;
					}
					continue;
				}
				case 5:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					string defenderName = source.ReadString();
					if (defenderName != null)
					{
						instance.defenderName = defenderName;
					}
					continue;
				}
				case 6:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Fields 6, 7 and 8 are read as 32-bit integers straight into their members,
					// with no range checks. A repeated field number simply overwrites the earlier
					// value.
					instance.damagePercent = source.ReadInt32();
					continue;
				}
				case 7:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					instance.attackTrophiesEarned = source.ReadInt32();
					continue;
				}
				case 8:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					instance.defendTrophiesEarned = source.ReadInt32();
					continue;
				}
				case 9:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Fields 9 and 10 are read as 64-bit integers.
					instance.stolenSolid = source.ReadInt64();
					continue;
				}
				case 10:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					instance.stolenLiquid = source.ReadInt64();
					continue;
				}
				case 11:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Field 11 follows the same non-null string rule as the other string fields
					// (1, 2, 4, 5, 12 and 13).
					string replayID = source.ReadString();
					if (replayID != null)
					{
						instance.replayID = replayID;
					}
					continue;
				}
				case 12:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					string contentVersion = source.ReadString();
					if (contentVersion != null)
					{
						instance.contentVersion = contentVersion;
					}
					continue;
				}
				case 13:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					string clientVersion = source.ReadString();
					if (clientVersion != null)
					{
						instance.clientVersion = clientVersion;
					}
					continue;
				}
				case 14:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Field 14 is another 64-bit read. Fields 3, 9, 10 and 14 are the only ones in
					// this method read with ReadInt64.
					instance.contentTime = source.ReadInt64();
					continue;
				}
				case 15:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Field 15 is the only boolean in the message.
					instance.ghostVillage = source.ReadBoolean();
					continue;
				}
				case 16:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Fields 16 through 24 are all plain 32-bit reads. Field 16 comes first, and
					// the rest follow the same pattern down to the last case.
					instance.numStars = source.ReadInt32();
					continue;
				}
				case 17:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					instance.attackWarPointsEarned = source.ReadInt32();
					continue;
				}
				case 18:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					instance.defendWarPointsEarned = source.ReadInt32();
					continue;
				}
				case 19:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					instance.attackSkillsPointsEarned = source.ReadInt32();
					continue;
				}
				case 20:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					instance.attackerTrophiesBalanceAfter = source.ReadInt32();
					continue;
				}
				case 21:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Field 21 is read with ReadInt32. Changing it to a 64-bit read would alter
					// how existing data for this field is decoded.
					instance.attackerSolidBalanceAfter = source.ReadInt32();
					continue;
				}
				case 22:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					instance.attackerLiquidBalanceAfter = source.ReadInt32();
					continue;
				}
				case 23:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					instance.attackerSkillXpAfter = source.ReadInt32();
					continue;
				}
				case 24:
				{
					if (instance == null)
					{
						instance = new com.torvinex.panda.proto.AttackLogTO();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Field 24 is the highest number this switch recognises. Any field number
					// above it, or any gap number, falls through to the code after the switch.
					instance.attackerSkillPointsTotalAfter = source.ReadInt32();
					continue;
				}
			}
			// The code reaches this point only for a field number that matched no case, for
			// example 25. The instance must exist first, because the extension data is attached to
			// it.
			if (instance == null)
			{
				instance = new com.torvinex.panda.proto.AttackLogTO();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			// The unrecognised field is kept on the instance's extension data instead of being
			// skipped. It stays attached to the object for later use rather than being lost.
			source.AppendExtensionData(instance);
		}
		// This covers a message with no fields at all, such as zero-length input. A null caller
		// argument still yields a fresh default AttackLogTO. A non-null argument comes back
		// unchanged.
		if (instance == null)
		{
			instance = new com.torvinex.panda.proto.AttackLogTO();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// The enum is written as a one-field message: header 1 with a varint wire type, followed by
	/// the mapped number. The comparisons run in order, and each match writes its number and
	/// returns at once, so exactly one number follows the header.
	/// </summary>
	private static void Write(com.torvinex.panda.proto.AuditChangeType value, ProtoBuf.ProtoWriter dest)
	{
		// The header is written before the value is examined, so each branch below only has to
		// supply the number.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// UnknownAuditType maps to 0, and that 0 is written explicitly instead of being left out
		// of the stream.
		if (value == com.torvinex.panda.proto.AuditChangeType.UnknownAuditType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			return;
		}
		// The wire numbers start at 11, not 1. SaveProgressType is written as 11 and
		// SaveBattleType as 12, so nothing in this chain writes the numbers 1 to 10.
		if (value == com.torvinex.panda.proto.AuditChangeType.SaveProgressType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(11, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SaveBattleType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(12, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.BuyBuildingType)
		{
			// This branch jumps from 12 to 14. No member in the chain writes 13.
			ProtoBuf.ProtoWriter.WriteInt32(14, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.UpgradeBuilding)
		{
			ProtoBuf.ProtoWriter.WriteInt32(15, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.UpdateActiveTime)
		{
			ProtoBuf.ProtoWriter.WriteInt32(16, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.RequestTroops)
		{
			ProtoBuf.ProtoWriter.WriteInt32(17, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.PayToSkipBuilding)
		{
			ProtoBuf.ProtoWriter.WriteInt32(18, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.RequestJoinClanType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(19, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ApproveJoinClanType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(20, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ResourceCollect)
		{
			ProtoBuf.ProtoWriter.WriteInt32(21, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.DeclineJoinClanType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(22, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.KickFromnClanType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(23, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.InviteToJoinClanType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(24, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.StartUpgradingTroopType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(25, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.MoveBuildingsAuditChangeType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(26, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.FinishUpgradeBuildingType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(27, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.FinishUpgradeTroopType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(28, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.PayToSkipProductionQueueType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(29, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.StartTrainingTroopType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(30, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.FinishTrainingTroopType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(31, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.LevelUpType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(32, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.DestroyBuildingType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(33, dest);
			return;
		}
		// This branch jumps from 33 to 35. No member writes 34.
		if (value == com.torvinex.panda.proto.AuditChangeType.ClaimCollectionRewardType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(35, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.PayForBattleType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(36, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.UnqueueNextProductionItemType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(37, dest);
			return;
		}
		// This branch jumps from 37 to 39. No member writes 38.
		if (value == com.torvinex.panda.proto.AuditChangeType.CompleteNodeType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(39, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.RefillTrapType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(40, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.BuyResourceType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(41, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.DeclareWarType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(42, dest);
			return;
		}
		// This branch jumps from 42 to 44. No member writes 43. From here the numbers run without
		// gaps up to 99.
		if (value == com.torvinex.panda.proto.AuditChangeType.SendChatType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(44, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.RegisterForPushType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(45, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.DonateTroopType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(46, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.RemoveItemFromProductionQueueType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(47, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SaveOnboardingFlagsType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(48, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.PromoteToElderType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(49, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.DemoteFromElderType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(50, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.UpdateClanSettingsType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(51, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.RemoveObstacle)
		{
			ProtoBuf.ProtoWriter.WriteInt32(52, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.StartRemovingObstacle)
		{
			ProtoBuf.ProtoWriter.WriteInt32(53, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.RefreshNodeRewardsType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(54, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ReportToCSAgentType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(55, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.BattleStartType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(56, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.BattleUpdateType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(57, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.GiveUpPickedDefenderType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(58, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.TopUpTroopsType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(59, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.StartRecruitmentType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(60, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ShareLastBattleType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(61, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ChangeRoleType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(62, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SellBuildingType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(63, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ValidateEndOfWarType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(64, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SkipTroopRequestType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(65, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.BuyShieldType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(66, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ValidateEndOfContestType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(67, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SwitchBuildingVariantType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(68, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.UpdateProfileSettingType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(69, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SwitchTroopVariantType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(70, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.UnlockStarterPackType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(71, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ClaimViralType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(72, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ValidateEndOfTournamentType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(73, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ChangeHomelandType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(74, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.PayToSkipSharedProductionQueueType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(75, dest);
			return;
		}
		// RallyTheAlliance, BoostBuildingType and the members after them keep the one-step
		// increments. For example, FinaliseTerritoryNodeType writes 77 and BoostBuildingType
		// writes 78.
		if (value == com.torvinex.panda.proto.AuditChangeType.RallyTheAlliance)
		{
			ProtoBuf.ProtoWriter.WriteInt32(76, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.FinaliseTerritoryNodeType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(77, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.BoostBuildingType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(78, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.RechargeEnergyType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(79, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.BuyRewardTokenType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(80, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.EnrollLeagueType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(81, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.UnlockBadgeType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(82, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SelectBadgeType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(83, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ValidateEndOfLeagueType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(84, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SelectHeroType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(85, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SkipHeroRechargeType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(86, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.StartUpgradingHeroType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(87, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SkipUpgradingHeroType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(88, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.FinishUpgradingHeroType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(89, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SetHeroDefenceEnabledType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(90, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.StartConversionType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(91, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ClaimConversionType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(92, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SkipConversionType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(93, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SendGlobalChatType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(94, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SetPackLastPopUpTimeType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(95, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.SkipCampCooldownType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(96, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ReportOffensiveGlobalChatType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(97, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.GainPerkType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(98, dest);
			return;
		}
		// UpgradeCanvasSize writes 99, the last number of the consecutive run.
		if (value == com.torvinex.panda.proto.AuditChangeType.UpgradeCanvasSize)
		{
			ProtoBuf.ProtoWriter.WriteInt32(99, dest);
			return;
		}
		// After 99 the numbers jump to 401 and 402 for the two notification members. These two
		// values need two varint bytes on the wire, while every earlier number fits in one.
		if (value == com.torvinex.panda.proto.AuditChangeType.ProcessQueuedNotificationType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(401, dest);
			return;
		}
		if (value == com.torvinex.panda.proto.AuditChangeType.ProcessClanRelatedNotificationType)
		{
			ProtoBuf.ProtoWriter.WriteInt32(402, dest);
			return;
		}
		// Control reaches here only when the value equals none of the members compared above, for
		// example an integer cast to AuditChangeType that has no branch. ThrowEnumException raises
		// the error through the writer, and by this point the field header has already been
		// written.
		ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
	}
}
