/*
 * Writes a TriggerTemplate to a protobuf-net ProtoWriter as protobuf wire data, emitting fields in
 * ascending tag order: id (1), the string fields 2 to 17 and the integer ordering (7), then the
 * repeated fields 25 to 28, and finally any extension data the object carries. Scalar fields other
 * than id are omitted when they hold their default (null or empty string, or zero), so a reader
 * sees them as absent. Repeated fields are written unpacked, one header per element. The only
 * state touched is the object being read and the dest writer, which the caller must supply
 * positioned where this message's fields belong.
 */
using System;
using System.Collections.Generic;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel
{
		/// <summary>
		/// Serializes one TriggerTemplate field by field; a reader gets back the same non-default
		/// values, and omitted fields fall back to their defaults.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.TriggerTemplate obj, ProtoBuf.ProtoWriter dest)
		{
			// Requires the exact runtime type, so a derived instance is rejected rather than
			// written with only the base fields; ThrowUnexpectedSubtype throws, so no field is
			// written in that case.
			if (obj.GetType() != typeof(com.torvinex.panda.proto.TriggerTemplate))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TriggerTemplate), obj.GetType());
			}
			string id = obj.id;
			// Unlike the other strings, id is skipped only when null, so an empty id still
			// produces field 1 with a zero-length payload.
			if (id != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(id, dest);
			}
			string setflags = obj.setflags;
			// Skipping both null and empty means a reader cannot distinguish the two; either way
			// setflags comes back as its default.
			if (setflags != null && setflags != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(setflags, dest);
			}
			string showprompt = obj.showprompt;
			if (showprompt != null && showprompt != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(showprompt, dest);
			}
			string macro = obj.macro;
			if (macro != null && macro != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(macro, dest);
			}
			string trigger = obj.trigger;
			if (trigger != null && trigger != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(trigger, dest);
			}
			string highlight = obj.highlight;
			if (highlight != null && highlight != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(highlight, dest);
			}
			// The integer field uses a varint, and zero is omitted as the default; for example
			// ordering 3 writes the header for field 7 followed by the single byte 3.
			int num = obj.ordering;
			if (num != 0)
			{
				// Under the protobuf encoding a negative ordering is sign-extended and takes ten
				// bytes, since WriteInt32 is not zigzag-encoded.
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			}
			string abGroups = obj.abGroups;
			if (abGroups != null && abGroups != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(abGroups, dest);
			}
			string contexts = obj.contexts;
			if (contexts != null && contexts != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(contexts, dest);
			}
			string contextValue = obj.contextValue;
			if (contextValue != null && contextValue != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(contextValue, dest);
			}
			string requiredFlags = obj.requiredFlags;
			if (requiredFlags != null && requiredFlags != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(requiredFlags, dest);
			}
			string notFlags = obj.notFlags;
			if (notFlags != null && notFlags != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(notFlags, dest);
			}
			string userLevel = obj.userLevel;
			if (userLevel != null && userLevel != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(userLevel, dest);
			}
			string buildingLevel = obj.buildingLevel;
			if (buildingLevel != null && buildingLevel != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(buildingLevel, dest);
			}
			string macroCondition = obj.macroCondition;
			if (macroCondition != null && macroCondition != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(macroCondition, dest);
			}
			string @event = obj.@event;
			if (@event != null && @event != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(@event, dest);
			}
			string battleNode = obj.battleNode;
			if (battleNode != null && battleNode != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(battleNode, dest);
			}
			// Tags jump from 17 to 25 here; a null list and an empty list both produce no output
			// for field 25.
			List<com.torvinex.panda.proto.StateContext> cachedContexts = obj.cachedContexts;
			if (cachedContexts != null)
			{
				List<com.torvinex.panda.proto.StateContext> list = cachedContexts;
				foreach (com.torvinex.panda.proto.StateContext stateContext in list)
				{
					// The header is written before the value is matched, once per element, so a
					// list of three contexts yields three separate field-25 entries rather than
					// one packed block.
					ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, dest);
					com.torvinex.panda.proto.StateContext stateContext2 = stateContext;
					// Each member is mapped to a fixed wire number by explicit comparison, so the
					// number on the wire comes from its position in this chain (unknown is 1,
					// worldmap is 4, selectedvisiting is 32) and not from a cast of the enum.
					if (stateContext2 == com.torvinex.panda.proto.StateContext.unknown)
					{
						ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.loadcanvas)
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.canvas)
					{
						ProtoBuf.ProtoWriter.WriteInt32(3, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.worldmap)
					{
						ProtoBuf.ProtoWriter.WriteInt32(4, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.pvpbattle)
					{
						ProtoBuf.ProtoWriter.WriteInt32(5, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.pvebattle)
					{
						ProtoBuf.ProtoWriter.WriteInt32(6, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.visiting)
					{
						ProtoBuf.ProtoWriter.WriteInt32(7, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.selected)
					{
						ProtoBuf.ProtoWriter.WriteInt32(8, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.deployunitselected)
					{
						ProtoBuf.ProtoWriter.WriteInt32(9, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.notroops)
					{
						ProtoBuf.ProtoWriter.WriteInt32(10, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.notroopsleft)
					{
						ProtoBuf.ProtoWriter.WriteInt32(11, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.deployedunit)
					{
						ProtoBuf.ProtoWriter.WriteInt32(12, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.shop)
					{
						ProtoBuf.ProtoWriter.WriteInt32(13, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.reqnotmet)
					{
						ProtoBuf.ProtoWriter.WriteInt32(14, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.info)
					{
						ProtoBuf.ProtoWriter.WriteInt32(15, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.train)
					{
						ProtoBuf.ProtoWriter.WriteInt32(16, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.research)
					{
						ProtoBuf.ProtoWriter.WriteInt32(17, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.dialog)
					{
						ProtoBuf.ProtoWriter.WriteInt32(18, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.upgrade)
					{
						ProtoBuf.ProtoWriter.WriteInt32(19, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.history)
					{
						ProtoBuf.ProtoWriter.WriteInt32(20, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.myarmy)
					{
						ProtoBuf.ProtoWriter.WriteInt32(21, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.alliancetab)
					{
						ProtoBuf.ProtoWriter.WriteInt32(22, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.battleresult)
					{
						ProtoBuf.ProtoWriter.WriteInt32(23, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.constructbuilding)
					{
						ProtoBuf.ProtoWriter.WriteInt32(24, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.sharedtrain)
					{
						ProtoBuf.ProtoWriter.WriteInt32(25, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.variants)
					{
						ProtoBuf.ProtoWriter.WriteInt32(26, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.variantupgrade)
					{
						ProtoBuf.ProtoWriter.WriteInt32(27, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.upgradebusy)
					{
						ProtoBuf.ProtoWriter.WriteInt32(28, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.homeland)
					{
						ProtoBuf.ProtoWriter.WriteInt32(29, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.homelandconfirm)
					{
						ProtoBuf.ProtoWriter.WriteInt32(30, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.editmode)
					{
						ProtoBuf.ProtoWriter.WriteInt32(31, dest);
					}
					else if (stateContext2 == com.torvinex.panda.proto.StateContext.selectedvisiting)
					{
						ProtoBuf.ProtoWriter.WriteInt32(32, dest);
					}
					else
					{
						// A value matching none of the 32 members, such as an integer cast to
						// StateContext, throws here; the field-25 header for that element and all
						// earlier fields have already gone to dest.
						ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)stateContext2);
					}
				}
			}
			// Field 26 repeats one length-delimited entry per list element, in list order; unlike
			// the scalar strings above, empty strings in the list are still written.
			List<string> cachedRequiredFlags = obj.cachedRequiredFlags;
			if (cachedRequiredFlags != null)
			{
				List<string> list2 = cachedRequiredFlags;
				foreach (string text in list2)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(text, dest);
				}
			}
			// Field 27 follows the same pattern as field 26: one header and string per element,
			// nothing written when the list is null.
			List<string> cachedNotFlags = obj.cachedNotFlags;
			if (cachedNotFlags != null)
			{
				List<string> list3 = cachedNotFlags;
				foreach (string text2 in list3)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(text2, dest);
				}
			}
			// Each int in cachedAbGroups becomes its own field-28 header plus varint, so two
			// values 1 and 2 produce four small writes rather than one packed run.
			List<int> cachedAbGroups = obj.cachedAbGroups;
			if (cachedAbGroups != null)
			{
				List<int> list4 = cachedAbGroups;
				foreach (int num2 in list4)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
				}
			}
			// Appending extension data last puts any fields this code does not know, kept on the
			// object from an earlier read, after the known fields, so they survive a read and
			// write round trip.
			ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
}
