public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
	
	private static void Write(com.torvinex.panda.proto.AddUnitTO obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(com.torvinex.panda.proto.AddUnitTO)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.AddUnitTO), obj.GetType());
		}
		int num = obj.frameNumber;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.x;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		int num3 = obj.y;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		string unitID = obj.unitID;
		if(unitID != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(unitID, writer);
		}
		bool freeUnit = obj.freeUnit;
		if(freeUnit) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(freeUnit, writer);
		}
		int num4 = obj.directionX;
		if(num4 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		}
		int num5 = obj.directionY;
		if(num5 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
		}
		string text = obj.variationId;
		if(text != null && !("" == text)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	private static com.torvinex.panda.proto.AddUnitTO Read(com.torvinex.panda.proto.AddUnitTO obj, ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:
					if(obj == null) {
						com.torvinex.panda.proto.AddUnitTO addUnitTO = new com.torvinex.panda.proto.AddUnitTO();
						ProtoBuf.ProtoReader.NoteObject(addUnitTO, reader);
						obj = addUnitTO;
					}
					obj.frameNumber = reader.ReadInt32();
					break;
				case 2:
					if(obj == null) {
						com.torvinex.panda.proto.AddUnitTO addUnitTO2 = new com.torvinex.panda.proto.AddUnitTO();
						ProtoBuf.ProtoReader.NoteObject(addUnitTO2, reader);
						obj = addUnitTO2;
					}
					obj.x = reader.ReadInt32();
					break;
				case 3:
					if(obj == null) {
						com.torvinex.panda.proto.AddUnitTO addUnitTO3 = new com.torvinex.panda.proto.AddUnitTO();
						ProtoBuf.ProtoReader.NoteObject(addUnitTO3, reader);
						obj = addUnitTO3;
					}
					obj.y = reader.ReadInt32();
					break;
				case 4:
					if(obj == null) {
						com.torvinex.panda.proto.AddUnitTO addUnitTO4 = new com.torvinex.panda.proto.AddUnitTO();
						ProtoBuf.ProtoReader.NoteObject(addUnitTO4, reader);
						obj = addUnitTO4;
					}
					{
						com.torvinex.panda.proto.AddUnitTO addUnitTO5 = obj;
						string text = reader.ReadString();
						if(text != null) {
							addUnitTO5.unitID = text;
						}
					}
					break;
				case 5:
					if(obj == null) {
						com.torvinex.panda.proto.AddUnitTO addUnitTO6 = new com.torvinex.panda.proto.AddUnitTO();
						ProtoBuf.ProtoReader.NoteObject(addUnitTO6, reader);
						obj = addUnitTO6;
					}
					obj.freeUnit = reader.ReadBoolean();
					break;
				case 6:
					if(obj == null) {
						com.torvinex.panda.proto.AddUnitTO addUnitTO7 = new com.torvinex.panda.proto.AddUnitTO();
						ProtoBuf.ProtoReader.NoteObject(addUnitTO7, reader);
						obj = addUnitTO7;
					}
					obj.directionX = reader.ReadInt32();
					break;
				case 7:
					if(obj == null) {
						com.torvinex.panda.proto.AddUnitTO addUnitTO8 = new com.torvinex.panda.proto.AddUnitTO();
						ProtoBuf.ProtoReader.NoteObject(addUnitTO8, reader);
						obj = addUnitTO8;
					}
					obj.directionY = reader.ReadInt32();
					break;
				case 8:
					if(obj == null) {
						com.torvinex.panda.proto.AddUnitTO addUnitTO9 = new com.torvinex.panda.proto.AddUnitTO();
						ProtoBuf.ProtoReader.NoteObject(addUnitTO9, reader);
						obj = addUnitTO9;
					}
					{
						com.torvinex.panda.proto.AddUnitTO addUnitTO10 = obj;
						string text2 = reader.ReadString();
						if(text2 != null) {
							addUnitTO10.variationId = text2;
						}
					}
					break;
				default:
					if(obj == null) {
						com.torvinex.panda.proto.AddUnitTO addUnitTO11 = new com.torvinex.panda.proto.AddUnitTO();
						ProtoBuf.ProtoReader.NoteObject(addUnitTO11, reader);
						obj = addUnitTO11;
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) {
			com.torvinex.panda.proto.AddUnitTO addUnitTO12 = new com.torvinex.panda.proto.AddUnitTO();
			ProtoBuf.ProtoReader.NoteObject(addUnitTO12, reader);
			obj = addUnitTO12;
		}
		return obj;
	}

	private static void Write(com.torvinex.panda.proto.AdminRespecNotificationTO obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(com.torvinex.panda.proto.AdminRespecNotificationTO)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.AdminRespecNotificationTO), obj.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	private static com.torvinex.panda.proto.AdminRespecNotificationTO Read(com.torvinex.panda.proto.AdminRespecNotificationTO obj, ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0) {
			if(obj == null) {
				com.torvinex.panda.proto.AdminRespecNotificationTO adminRespecNotificationTO = new com.torvinex.panda.proto.AdminRespecNotificationTO();
				ProtoBuf.ProtoReader.NoteObject(adminRespecNotificationTO, reader);
				obj = adminRespecNotificationTO;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if(obj == null) {
			com.torvinex.panda.proto.AdminRespecNotificationTO adminRespecNotificationTO2 = new com.torvinex.panda.proto.AdminRespecNotificationTO();
			ProtoBuf.ProtoReader.NoteObject(adminRespecNotificationTO2, reader);
			obj = adminRespecNotificationTO2;
		}
		return obj;
	}

	private static void Write(com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO), obj.GetType());
		}
		int num = obj.amount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	private static com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO Read(com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO obj, ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:
					if(obj == null) {
						com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO adminSkillPointsAdjustNotificationTO = new com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO();
						ProtoBuf.ProtoReader.NoteObject(adminSkillPointsAdjustNotificationTO, reader);
						obj = adminSkillPointsAdjustNotificationTO;
					}
					obj.amount = reader.ReadInt32();
					break;
				default:
					if(obj == null) {
						com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO adminSkillPointsAdjustNotificationTO2 = new com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO();
						ProtoBuf.ProtoReader.NoteObject(adminSkillPointsAdjustNotificationTO2, reader);
						obj = adminSkillPointsAdjustNotificationTO2;
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) {
			com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO adminSkillPointsAdjustNotificationTO3 = new com.torvinex.panda.proto.AdminSkillPointsAdjustNotificationTO();
			ProtoBuf.ProtoReader.NoteObject(adminSkillPointsAdjustNotificationTO3, reader);
			obj = adminSkillPointsAdjustNotificationTO3;
		}
		return obj;
	}

	private static void Write(com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO), obj.GetType());
		}
		int num = obj.trophies;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	private static com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO Read(com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO obj, ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:
					if(obj == null) {
						com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO adminTrophyAdjustNotificationTO = new com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO();
						ProtoBuf.ProtoReader.NoteObject(adminTrophyAdjustNotificationTO, reader);
						obj = adminTrophyAdjustNotificationTO;
					}
					obj.trophies = reader.ReadInt32();
					break;
				default:
					if(obj == null) {
						com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO adminTrophyAdjustNotificationTO2 = new com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO();
						ProtoBuf.ProtoReader.NoteObject(adminTrophyAdjustNotificationTO2, reader);
						obj = adminTrophyAdjustNotificationTO2;
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) {
			com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO adminTrophyAdjustNotificationTO3 = new com.torvinex.panda.proto.AdminTrophyAdjustNotificationTO();
			ProtoBuf.ProtoReader.NoteObject(adminTrophyAdjustNotificationTO3, reader);
			obj = adminTrophyAdjustNotificationTO3;
		}
		return obj;
	}

	private static void Write(com.torvinex.panda.proto.ApproveJoinClan obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(com.torvinex.panda.proto.ApproveJoinClan)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ApproveJoinClan), obj.GetType());
		}
		string targetClide = obj.targetClide;
		if(targetClide != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(targetClide, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	private static com.torvinex.panda.proto.ApproveJoinClan Read(com.torvinex.panda.proto.ApproveJoinClan obj, ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:
					if(obj == null) {
						com.torvinex.panda.proto.ApproveJoinClan approveJoinClan = new com.torvinex.panda.proto.ApproveJoinClan();
						ProtoBuf.ProtoReader.NoteObject(approveJoinClan, reader);
						obj = approveJoinClan;
					}
					{
						com.torvinex.panda.proto.ApproveJoinClan approveJoinClan2 = obj;
						string text = reader.ReadString();
						if(text != null) {
							approveJoinClan2.targetClide = text;
						}
					}
					break;
				default:
					if(obj == null) {
						com.torvinex.panda.proto.ApproveJoinClan approveJoinClan3 = new com.torvinex.panda.proto.ApproveJoinClan();
						ProtoBuf.ProtoReader.NoteObject(approveJoinClan3, reader);
						obj = approveJoinClan3;
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) {
			com.torvinex.panda.proto.ApproveJoinClan approveJoinClan4 = new com.torvinex.panda.proto.ApproveJoinClan();
			ProtoBuf.ProtoReader.NoteObject(approveJoinClan4, reader);
			obj = approveJoinClan4;
		}
		return obj;
	}

	private static void Write(com.torvinex.panda.proto.ArmisticeTemplate obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(com.torvinex.panda.proto.ArmisticeTemplate)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.ArmisticeTemplate), obj.GetType());
		}
		string id = obj.id;
		if(id != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(id, writer);
		}
		long num = obj.startTime;
		if(num != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(num, writer);
		}
		long num2 = obj.endTime;
		if(num2 != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(num2, writer);
		}
		string text = obj.sideBarImage;
		if(text != null && !("" == text)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		string text2 = obj.sideBarTextKey;
		if(text2 != null && !("" == text2)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text2, writer);
		}
		string text3 = obj.headerTextKey;
		if(text3 != null && !("" == text3)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text3, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	private static com.torvinex.panda.proto.ArmisticeTemplate Read(com.torvinex.panda.proto.ArmisticeTemplate obj, ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:
					if(obj == null) {
						com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate = new com.torvinex.panda.proto.ArmisticeTemplate();
						ProtoBuf.ProtoReader.NoteObject(armisticeTemplate, reader);
						obj = armisticeTemplate;
					}
					{
						com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate2 = obj;
						string text = reader.ReadString();
						if(text != null) {
							armisticeTemplate2.id = text;
						}
					}
					break;
				case 2:
					if(obj == null) {
						com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate3 = new com.torvinex.panda.proto.ArmisticeTemplate();
						ProtoBuf.ProtoReader.NoteObject(armisticeTemplate3, reader);
						obj = armisticeTemplate3;
					}
					obj.startTime = reader.ReadInt64();
					break;
				case 3:
					if(obj == null) {
						com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate4 = new com.torvinex.panda.proto.ArmisticeTemplate();
						ProtoBuf.ProtoReader.NoteObject(armisticeTemplate4, reader);
						obj = armisticeTemplate4;
					}
					obj.endTime = reader.ReadInt64();
					break;
				case 4:
					if(obj == null) {
						com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate5 = new com.torvinex.panda.proto.ArmisticeTemplate();
						ProtoBuf.ProtoReader.NoteObject(armisticeTemplate5, reader);
						obj = armisticeTemplate5;
					}
					{
						com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate6 = obj;
						string text2 = reader.ReadString();
						if(text2 != null) {
							armisticeTemplate6.sideBarImage = text2;
						}
					}
					break;
				case 5:
					if(obj == null) {
						com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate7 = new com.torvinex.panda.proto.ArmisticeTemplate();
						ProtoBuf.ProtoReader.NoteObject(armisticeTemplate7, reader);
						obj = armisticeTemplate7;
					}
					{
						com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate8 = obj;
						string text3 = reader.ReadString();
						if(text3 != null) {
							armisticeTemplate8.sideBarTextKey = text3;
						}
					}
					break;
				case 6:
					if(obj == null) {
						com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate9 = new com.torvinex.panda.proto.ArmisticeTemplate();
						ProtoBuf.ProtoReader.NoteObject(armisticeTemplate9, reader);
						obj = armisticeTemplate9;
					}
					{
						com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate10 = obj;
						string text4 = reader.ReadString();
						if(text4 != null) {
							armisticeTemplate10.headerTextKey = text4;
						}
					}
					break;
				default:
					if(obj == null) {
						com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate11 = new com.torvinex.panda.proto.ArmisticeTemplate();
						ProtoBuf.ProtoReader.NoteObject(armisticeTemplate11, reader);
						obj = armisticeTemplate11;
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) {
			com.torvinex.panda.proto.ArmisticeTemplate armisticeTemplate12 = new com.torvinex.panda.proto.ArmisticeTemplate();
			ProtoBuf.ProtoReader.NoteObject(armisticeTemplate12, reader);
			obj = armisticeTemplate12;
		}
		return obj;
	}

	private static void Write(com.torvinex.panda.proto.AttackCostTemplate obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(com.torvinex.panda.proto.AttackCostTemplate)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.AttackCostTemplate), obj.GetType());
		}
		string text = obj.key;
		if(text != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		int num = obj.PVPAttackCost;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}

	private static com.torvinex.panda.proto.AttackCostTemplate Read(com.torvinex.panda.proto.AttackCostTemplate obj, ProtoBuf.ProtoReader reader) {
		int num;
		while((num = reader.ReadFieldHeader()) > 0) {
			switch(num) {
				case 1:
					if(obj == null) {
						com.torvinex.panda.proto.AttackCostTemplate attackCostTemplate = new com.torvinex.panda.proto.AttackCostTemplate();
						ProtoBuf.ProtoReader.NoteObject(attackCostTemplate, reader);
						obj = attackCostTemplate;
					}
					{
						com.torvinex.panda.proto.AttackCostTemplate attackCostTemplate2 = obj;
						string text = reader.ReadString();
						if(text != null) {
							attackCostTemplate2.key = text;
						}
					}
					break;
				case 2:
					if(obj == null) {
						com.torvinex.panda.proto.AttackCostTemplate attackCostTemplate3 = new com.torvinex.panda.proto.AttackCostTemplate();
						ProtoBuf.ProtoReader.NoteObject(attackCostTemplate3, reader);
						obj = attackCostTemplate3;
					}
					obj.PVPAttackCost = reader.ReadInt32();
					break;
				default:
					if(obj == null) {
						com.torvinex.panda.proto.AttackCostTemplate attackCostTemplate4 = new com.torvinex.panda.proto.AttackCostTemplate();
						ProtoBuf.ProtoReader.NoteObject(attackCostTemplate4, reader);
						obj = attackCostTemplate4;
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
					break;
			}
		}
		if(obj == null) {
			com.torvinex.panda.proto.AttackCostTemplate attackCostTemplate5 = new com.torvinex.panda.proto.AttackCostTemplate();
			ProtoBuf.ProtoReader.NoteObject(attackCostTemplate5, reader);
			obj = attackCostTemplate5;
		}
		return obj;
	}

	private static void Write(com.torvinex.panda.proto.AttackLogTO obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(com.torvinex.panda.proto.AttackLogTO)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.AttackLogTO), obj.GetType());
		}
		string attackerClide = obj.attackerClide;
		if(attackerClide != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(attackerClide, writer);
		}
		string text = obj.sequenceTime;
		if(text != null && !("" == text)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		long num = obj.attackTime;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(num, writer);
		string defenderClide = obj.defenderClide;
		if(defenderClide != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(defenderClide, writer);
		}
		string defenderName = obj.defenderName;
		if(defenderName != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(defenderName, writer);
		}
		int num2 = obj.damagePercent;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		int num3 = obj.attackTrophiesEarned;
		if(num3 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		}
		int num4 = obj.defendTrophiesEarned;
		if(num4 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		}
		long num5 = obj.stolenSolid;
		if(num5 != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(num5, writer);
		}
		long num6 = obj.stolenLiquid;
		if(num6 != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(num6, writer);
		}
		string text2 = obj.replayID;
		if(text2 != null && !("" == text2)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text2, writer);
		}
		string text3 = obj.contentVersion;
		if(text3 != null && !("" == text3)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text3, writer);
		}
		string text4 = obj.clientVersion;
		if(text4 != null && !("" == text4)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text4, writer);
		}
		long num7 = obj.contentTime;
		if(num7 != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(num7, writer);
		}
		bool ghostVillage = obj.ghostVillage;
		if(ghostVillage) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(ghostVillage, writer);
		}
		int num8 = obj.numStars;
		if(num8 != -1) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num8, writer);
		}
		int num9 = obj.attackWarPointsEarned;
		if(num9 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num9, writer);
		}
		int num10 = obj.defendWarPointsEarned;
		if(num10 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num10, writer);
		}
		int num11 = obj.attackSkillsPointsEarned;
		if(num11 != -1) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num11, writer);
		}
		int num12 = obj.attackerTrophiesBalanceAfter;
		if(num12 != -1) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num12, writer);
		}
		int num13 = obj.attackerSolidBalanceAfter;
		if(num13 != -1) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num13, writer);
		}
		int num14 = obj.attackerLiquidBalanceAfter;
		if(num14 != -1) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num14, writer);
		}
		int num15 = obj.attackerSkillXpAfter;
		if(num15 != -1) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num15, writer);
		}
		int num16 = obj.attackerSkillPointsTotalAfter;
		if(num16 != -1) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num16, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
}
