/*
 * Converts one enum and several message types between their in-memory objects and the protobuf
 * wire format, as static Read and Write overloads on a protobuf-net TypeModel subclass. Each Write
 * first rejects subclasses of the exact declared type. It then emits the known members in
 * ascending field-number order, skipping default values for optional members, and finally appends
 * any extension data kept from earlier reads. Each Read loops over field headers, creates its
 * target object lazily, overwrites the matching member and keeps unknown fields as extension data.
 * The stream carries only field numbers, not names, so each Write and its Read must agree on every
 * number and wire type.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PersistenceSerializer : TypeModel {
		/// <summary>
		/// Decodes a StateContext stored as a plain varint. The cases map explicit wire numbers to
		/// enum members and do not follow source order, so changing any case number would misread
		/// previously stored data. The incoming value argument plays no part in the result.
		/// </summary>
		private static com.torvinex.panda.proto.StateContext Read(com.torvinex.panda.proto.StateContext value, ProtoReader reader)
		{
			com.torvinex.panda.proto.StateContext obj = default(com.torvinex.panda.proto.StateContext);
			// Reads the raw 32-bit integer that the switch below translates; for an enum there is
			// no field loop, because the enclosing message has already consumed the field header.
			int num = reader.ReadInt32();
			// Every number from 1 through 32 has a case, so 0, negative numbers and anything above
			// 32 fall to the default branch.
			switch (num)
			{
			case 1:
				obj = com.torvinex.panda.proto.StateContext.unknown;
				break;
			case 2:
				obj = com.torvinex.panda.proto.StateContext.loadcanvas;
				break;
			case 3:
				obj = com.torvinex.panda.proto.StateContext.canvas;
				break;
			case 4:
				obj = com.torvinex.panda.proto.StateContext.worldmap;
				break;
			case 5:
				obj = com.torvinex.panda.proto.StateContext.pvpbattle;
				break;
			case 6:
				obj = com.torvinex.panda.proto.StateContext.pvebattle;
				break;
			// Wire number 19 is upgrade, while 7 further down is visiting; the numbering
			// interleaves, so look a member up by its number rather than by its position in this
			// list.
			case 19:
				obj = com.torvinex.panda.proto.StateContext.upgrade;
				break;
			case 8:
				obj = com.torvinex.panda.proto.StateContext.selected;
				break;
			case 9:
				obj = com.torvinex.panda.proto.StateContext.deployunitselected;
				break;
			case 17:
				obj = com.torvinex.panda.proto.StateContext.research;
				break;
			case 11:
				obj = com.torvinex.panda.proto.StateContext.notroopsleft;
				break;
			case 12:
				obj = com.torvinex.panda.proto.StateContext.deployedunit;
				break;
			case 13:
				obj = com.torvinex.panda.proto.StateContext.shop;
				break;
			case 14:
				obj = com.torvinex.panda.proto.StateContext.reqnotmet;
				break;
			case 15:
				obj = com.torvinex.panda.proto.StateContext.info;
				break;
			case 16:
				obj = com.torvinex.panda.proto.StateContext.train;
				break;
			// Number 7 sits out of sequence here; for example, an input of 7 yields visiting, not
			// pvebattle (6) or selected (8).
			case 7:
				obj = com.torvinex.panda.proto.StateContext.visiting;
				break;
			case 18:
				obj = com.torvinex.panda.proto.StateContext.dialog;
				break;
			case 10:
				obj = com.torvinex.panda.proto.StateContext.notroops;
				break;
			case 20:
				obj = com.torvinex.panda.proto.StateContext.history;
				break;
			case 21:
				obj = com.torvinex.panda.proto.StateContext.myarmy;
				break;
			case 22:
				obj = com.torvinex.panda.proto.StateContext.alliancetab;
				break;
			case 23:
				obj = com.torvinex.panda.proto.StateContext.battleresult;
				break;
			case 24:
				obj = com.torvinex.panda.proto.StateContext.constructbuilding;
				break;
			case 25:
				obj = com.torvinex.panda.proto.StateContext.sharedtrain;
				break;
			case 26:
				obj = com.torvinex.panda.proto.StateContext.variants;
				break;
			case 27:
				obj = com.torvinex.panda.proto.StateContext.variantupgrade;
				break;
			case 28:
				obj = com.torvinex.panda.proto.StateContext.upgradebusy;
				break;
			case 29:
				obj = com.torvinex.panda.proto.StateContext.homeland;
				break;
			case 30:
				obj = com.torvinex.panda.proto.StateContext.homelandconfirm;
				break;
			case 31:
				obj = com.torvinex.panda.proto.StateContext.editmode;
				break;
			case 32:
				obj = com.torvinex.panda.proto.StateContext.selectedvisiting;
				break;
			default:
				// Unrecognised numbers go through the reader's enum exception helper instead of
				// being mapped to a fallback member.
				reader.ThrowEnumException(typeof(com.torvinex.panda.proto.StateContext), num);
				break;
			}
			return obj;
		}

		/// <summary>
		/// Serialises a StreamedContentTemplate as fields 1 to 6. Strings are length-delimited and
		/// integers are varints; the trailing extension data keeps fields this code does not model.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.StreamedContentTemplate value, ProtoWriter writer)
		{
			// Only the exact type is accepted, because this method writes no subtype fields; a
			// derived instance would lose its extra data, so it throws instead.
			if ((object)value.GetType() != typeof(com.torvinex.panda.proto.StreamedContentTemplate))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.StreamedContentTemplate), value.GetType());
			}
			string id = value.id;
			// id is skipped only when null, so an empty id is still sent as a zero-length field 1,
			// unlike url, type and fallback below.
			if (id != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(id, writer);
			}
			int priority = value.priority;
			// Zero is treated as the default and omitted; a reader that sees no field 2 keeps
			// whatever priority its target object already holds.
			if (priority != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(priority, writer);
			}
			string url = value.url;
			// Both null and "" are omitted for url, so the two cannot be told apart after a round
			// trip.
			if (url != null && !(url == ""))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(url, writer);
			}
			string type = value.type;
			if (type != null && !(type == ""))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(type, writer);
			}
			string fallback = value.fallback;
			if (fallback != null && !(fallback == ""))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(fallback, writer);
			}
			// version follows the same rule as priority: a value of 0 writes nothing, while 5
			// writes header 6 and varint 5.
			int version = value.version;
			if (version != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(version, writer);
			}
			// Called last so that preserved unknown fields follow the known ones; Read stores such
			// fields through AppendExtensionData.
			ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Fills value, or a new StreamedContentTemplate when value is null, from the fields of the
		/// current message. When a target is passed in, fields absent from the stream leave that
		/// target's members unchanged, so the call acts as a merge.
		/// </summary>
		private static com.torvinex.panda.proto.StreamedContentTemplate Read(com.torvinex.panda.proto.StreamedContentTemplate value, ProtoReader reader)
		{
			int num;
			// ReadFieldHeader returns the next field number, and a result of 0 or less ends the
			// message.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				// Any field number other than 1 to 6 is not dropped but stored as extension data,
				// so it can be written back out by Write.
				default:
					// The object is created lazily in every branch, so a null target becomes a
					// fresh instance on the first field of any kind.
					if (value == null)
					{
						com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate = new com.torvinex.panda.proto.StreamedContentTemplate();
						// The new instance is registered with the reader as soon as it is built
						// and before any member is set, as protobuf-net expects for reference
						// tracking.
						ProtoReader.NoteObject(streamedContentTemplate, reader);
						value = streamedContentTemplate;
					}
					reader.AppendExtensionData(value);
					continue;
				case 1:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate2 = new com.torvinex.panda.proto.StreamedContentTemplate();
						ProtoReader.NoteObject(streamedContentTemplate2, reader);
						value = streamedContentTemplate2;
					}
					com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate3 = value;
					string text = reader.ReadString();
					// A null read leaves the existing id in place; otherwise a repeated field 1
					// simply overwrites, so the last occurrence wins.
					if (text != null)
					{
						streamedContentTemplate3.id = text;
					}
					continue;
				}
				case 2:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate4 = new com.torvinex.panda.proto.StreamedContentTemplate();
						ProtoReader.NoteObject(streamedContentTemplate4, reader);
						value = streamedContentTemplate4;
					}
					// Integer fields are assigned without a check; two field-2 entries carrying 3
					// and then 9 leave priority at 9.
					value.priority = reader.ReadInt32();
					continue;
				}
				case 3:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate5 = new com.torvinex.panda.proto.StreamedContentTemplate();
						ProtoReader.NoteObject(streamedContentTemplate5, reader);
						value = streamedContentTemplate5;
					}
					com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate6 = value;
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						streamedContentTemplate6.url = text2;
					}
					continue;
				}
				case 4:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate7 = new com.torvinex.panda.proto.StreamedContentTemplate();
						ProtoReader.NoteObject(streamedContentTemplate7, reader);
						value = streamedContentTemplate7;
					}
					com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate8 = value;
					string text3 = reader.ReadString();
					if (text3 != null)
					{
						streamedContentTemplate8.type = text3;
					}
					continue;
				}
				case 5:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate9 = new com.torvinex.panda.proto.StreamedContentTemplate();
						ProtoReader.NoteObject(streamedContentTemplate9, reader);
						value = streamedContentTemplate9;
					}
					com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate10 = value;
					string text4 = reader.ReadString();
					if (text4 != null)
					{
						streamedContentTemplate10.fallback = text4;
					}
					continue;
				}
				case 6:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate11 = new com.torvinex.panda.proto.StreamedContentTemplate();
						ProtoReader.NoteObject(streamedContentTemplate11, reader);
						value = streamedContentTemplate11;
					}
					value.version = reader.ReadInt32();
					continue;
				}
				}
			}
			// A message with no fields at all still yields a new, registered instance rather than
			// null.
			if (value == null)
			{
				com.torvinex.panda.proto.StreamedContentTemplate streamedContentTemplate12 = new com.torvinex.panda.proto.StreamedContentTemplate();
				ProtoReader.NoteObject(streamedContentTemplate12, reader);
				value = streamedContentTemplate12;
			}
			return value;
		}

		/// <summary>
		/// Serialises a SurveyTemplate as fields 1 to 11. Every string except id is omitted when
		/// null or empty, and the two integers, parameter and minLevel, are omitted when zero.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.SurveyTemplate value, ProtoWriter writer)
		{
			if ((object)value.GetType() != typeof(com.torvinex.panda.proto.SurveyTemplate))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SurveyTemplate), value.GetType());
			}
			string id = value.id;
			// As with the other templates, id alone is written even when empty, so only a null id
			// is absent from the stream.
			if (id != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(id, writer);
			}
			string triggerEvent = value.triggerEvent;
			if (triggerEvent != null && !(triggerEvent == ""))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(triggerEvent, writer);
			}
			int parameter = value.parameter;
			// parameter is field 3 as a varint; 0 writes nothing, so a reader cannot distinguish
			// an explicit 0 from an absent value.
			if (parameter != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(parameter, writer);
			}
			string textKey = value.textKey;
			if (textKey != null && !(textKey == ""))
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(textKey, writer);
			}
			string descTextKey = value.descTextKey;
			if (descTextKey != null && !(descTextKey == ""))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(descTextKey, writer);
			}
			string nowButtonKey = value.nowButtonKey;
			if (nowButtonKey != null && !(nowButtonKey == ""))
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(nowButtonKey, writer);
			}
			string laterButtonKey = value.laterButtonKey;
			if (laterButtonKey != null && !(laterButtonKey == ""))
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				ProtoWriter.WriteString(laterButtonKey, writer);
			}
			string neverButtonKey = value.neverButtonKey;
			if (neverButtonKey != null && !(neverButtonKey == ""))
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(neverButtonKey, writer);
			}
			string link = value.link;
			if (link != null && !(link == ""))
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(link, writer);
			}
			int minLevel = value.minLevel;
			// minLevel, field 10, uses the same zero-skipping rule as parameter.
			if (minLevel != 0)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteInt32(minLevel, writer);
			}
			string platforms = value.platforms;
			// platforms is the last known field, number 11; after it come only preserved extension
			// fields.
			if (platforms != null && !(platforms == ""))
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				ProtoWriter.WriteString(platforms, writer);
			}
			// Unknown fields captured by Read are re-emitted here, after field 11.
			ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Reads a SurveyTemplate using the same lazy-create, merge and last-wins rules as the
		/// StreamedContentTemplate reader, over field numbers 1 to 11.
		/// </summary>
		private static com.torvinex.panda.proto.SurveyTemplate Read(com.torvinex.panda.proto.SurveyTemplate value, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				// Numbers outside 1 to 11 are kept as extension data on the target rather than
				// skipped.
				default:
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate, reader);
						value = surveyTemplate;
					}
					reader.AppendExtensionData(value);
					continue;
				case 1:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate2 = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate2, reader);
						value = surveyTemplate2;
					}
					com.torvinex.panda.proto.SurveyTemplate surveyTemplate3 = value;
					string text = reader.ReadString();
					if (text != null)
					{
						surveyTemplate3.id = text;
					}
					continue;
				}
				case 2:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate4 = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate4, reader);
						value = surveyTemplate4;
					}
					com.torvinex.panda.proto.SurveyTemplate surveyTemplate5 = value;
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						surveyTemplate5.triggerEvent = text2;
					}
					continue;
				}
				case 3:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate6 = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate6, reader);
						value = surveyTemplate6;
					}
					// Field 3 is read as a signed 32-bit integer, which matches the WriteInt32
					// call used for parameter.
					value.parameter = reader.ReadInt32();
					continue;
				}
				case 4:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate7 = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate7, reader);
						value = surveyTemplate7;
					}
					com.torvinex.panda.proto.SurveyTemplate surveyTemplate8 = value;
					string text3 = reader.ReadString();
					if (text3 != null)
					{
						surveyTemplate8.textKey = text3;
					}
					continue;
				}
				case 5:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate9 = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate9, reader);
						value = surveyTemplate9;
					}
					com.torvinex.panda.proto.SurveyTemplate surveyTemplate10 = value;
					string text4 = reader.ReadString();
					if (text4 != null)
					{
						surveyTemplate10.descTextKey = text4;
					}
					continue;
				}
				case 6:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate11 = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate11, reader);
						value = surveyTemplate11;
					}
					com.torvinex.panda.proto.SurveyTemplate surveyTemplate12 = value;
					string text5 = reader.ReadString();
					if (text5 != null)
					{
						surveyTemplate12.nowButtonKey = text5;
					}
					continue;
				}
				case 7:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate13 = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate13, reader);
						value = surveyTemplate13;
					}
					com.torvinex.panda.proto.SurveyTemplate surveyTemplate14 = value;
					string text6 = reader.ReadString();
					if (text6 != null)
					{
						surveyTemplate14.laterButtonKey = text6;
					}
					continue;
				}
				case 8:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate15 = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate15, reader);
						value = surveyTemplate15;
					}
					com.torvinex.panda.proto.SurveyTemplate surveyTemplate16 = value;
					string text7 = reader.ReadString();
					if (text7 != null)
					{
						surveyTemplate16.neverButtonKey = text7;
					}
					continue;
				}
				case 9:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate17 = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate17, reader);
						value = surveyTemplate17;
					}
					com.torvinex.panda.proto.SurveyTemplate surveyTemplate18 = value;
					string text8 = reader.ReadString();
					if (text8 != null)
					{
						surveyTemplate18.link = text8;
					}
					continue;
				}
				case 10:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate19 = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate19, reader);
						value = surveyTemplate19;
					}
					// Field 10 is also read as a 32-bit integer; a later duplicate field
					// overwrites an earlier one.
					value.minLevel = reader.ReadInt32();
					continue;
				}
				case 11:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SurveyTemplate surveyTemplate20 = new com.torvinex.panda.proto.SurveyTemplate();
						ProtoReader.NoteObject(surveyTemplate20, reader);
						value = surveyTemplate20;
					}
					com.torvinex.panda.proto.SurveyTemplate surveyTemplate21 = value;
					string text9 = reader.ReadString();
					if (text9 != null)
					{
						surveyTemplate21.platforms = text9;
					}
					continue;
				}
				}
			}
			// Guarantees a non-null result even for an empty message, so callers need not check
			// for null.
			if (value == null)
			{
				com.torvinex.panda.proto.SurveyTemplate surveyTemplate22 = new com.torvinex.panda.proto.SurveyTemplate();
				ProtoReader.NoteObject(surveyTemplate22, reader);
				value = surveyTemplate22;
			}
			return value;
		}

		/// <summary>
		/// Serialises a SwitchBuildingVariantAuditChange as buildingId (field 1) and variantId
		/// (field 2).
		/// </summary>
		private static void Write(com.torvinex.panda.proto.SwitchBuildingVariantAuditChange value, ProtoWriter writer)
		{
			if ((object)value.GetType() != typeof(com.torvinex.panda.proto.SwitchBuildingVariantAuditChange))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SwitchBuildingVariantAuditChange), value.GetType());
			}
			int buildingId = value.buildingId;
			// buildingId is written unconditionally, so 0 is sent explicitly as header 1 followed
			// by varint 0, unlike the zero-skipping integers in the templates.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(buildingId, writer);
			string variantId = value.variantId;
			// variantId is omitted when null or empty.
			if (variantId != null && !(variantId == ""))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(variantId, writer);
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Reads a SwitchBuildingVariantAuditChange; field 1 sets buildingId, field 2 sets
		/// variantId only when the read string is non-null, and any other field is stored as
		/// extension data.
		/// </summary>
		private static com.torvinex.panda.proto.SwitchBuildingVariantAuditChange Read(com.torvinex.panda.proto.SwitchBuildingVariantAuditChange value, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				default:
					if (value == null)
					{
						com.torvinex.panda.proto.SwitchBuildingVariantAuditChange switchBuildingVariantAuditChange = new com.torvinex.panda.proto.SwitchBuildingVariantAuditChange();
						ProtoReader.NoteObject(switchBuildingVariantAuditChange, reader);
						value = switchBuildingVariantAuditChange;
					}
					reader.AppendExtensionData(value);
					continue;
				case 1:
					if (value == null)
					{
						com.torvinex.panda.proto.SwitchBuildingVariantAuditChange switchBuildingVariantAuditChange2 = new com.torvinex.panda.proto.SwitchBuildingVariantAuditChange();
						ProtoReader.NoteObject(switchBuildingVariantAuditChange2, reader);
						value = switchBuildingVariantAuditChange2;
					}
					// Because Write always emits field 1, a value produced by this serializer will
					// normally set buildingId even when it is 0.
					value.buildingId = reader.ReadInt32();
					continue;
				case 2:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SwitchBuildingVariantAuditChange switchBuildingVariantAuditChange3 = new com.torvinex.panda.proto.SwitchBuildingVariantAuditChange();
						ProtoReader.NoteObject(switchBuildingVariantAuditChange3, reader);
						value = switchBuildingVariantAuditChange3;
					}
					com.torvinex.panda.proto.SwitchBuildingVariantAuditChange switchBuildingVariantAuditChange4 = value;
					string text = reader.ReadString();
					if (text != null)
					{
						switchBuildingVariantAuditChange4.variantId = text;
					}
					continue;
				}
				}
			}
			// Returns a fresh, registered instance when the stream held no fields.
			if (value == null)
			{
				com.torvinex.panda.proto.SwitchBuildingVariantAuditChange switchBuildingVariantAuditChange5 = new com.torvinex.panda.proto.SwitchBuildingVariantAuditChange();
				ProtoReader.NoteObject(switchBuildingVariantAuditChange5, reader);
				value = switchBuildingVariantAuditChange5;
			}
			return value;
		}

		/// <summary>
		/// Serialises a SwitchTroopVariantAuditChange as troopType (field 1) and variantId (field
		/// 2), followed by extension data.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.SwitchTroopVariantAuditChange value, ProtoWriter writer)
		{
			if ((object)value.GetType() != typeof(com.torvinex.panda.proto.SwitchTroopVariantAuditChange))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.SwitchTroopVariantAuditChange), value.GetType());
			}
			string troopType = value.troopType;
			// troopType is checked only for null, so an empty string is written, while an empty
			// variantId below is not.
			if (troopType != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(troopType, writer);
			}
			string variantId = value.variantId;
			if (variantId != null && !(variantId == ""))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(variantId, writer);
			}
			ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Reads a SwitchTroopVariantAuditChange with the same two-string layout; unknown fields go
		/// to extension data and a null string read leaves the member unchanged.
		/// </summary>
		private static com.torvinex.panda.proto.SwitchTroopVariantAuditChange Read(com.torvinex.panda.proto.SwitchTroopVariantAuditChange value, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				default:
					if (value == null)
					{
						com.torvinex.panda.proto.SwitchTroopVariantAuditChange switchTroopVariantAuditChange = new com.torvinex.panda.proto.SwitchTroopVariantAuditChange();
						ProtoReader.NoteObject(switchTroopVariantAuditChange, reader);
						value = switchTroopVariantAuditChange;
					}
					reader.AppendExtensionData(value);
					continue;
				case 1:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SwitchTroopVariantAuditChange switchTroopVariantAuditChange2 = new com.torvinex.panda.proto.SwitchTroopVariantAuditChange();
						ProtoReader.NoteObject(switchTroopVariantAuditChange2, reader);
						value = switchTroopVariantAuditChange2;
					}
					com.torvinex.panda.proto.SwitchTroopVariantAuditChange switchTroopVariantAuditChange3 = value;
					string text = reader.ReadString();
					if (text != null)
					{
						switchTroopVariantAuditChange3.troopType = text;
					}
					continue;
				}
				case 2:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.SwitchTroopVariantAuditChange switchTroopVariantAuditChange4 = new com.torvinex.panda.proto.SwitchTroopVariantAuditChange();
						ProtoReader.NoteObject(switchTroopVariantAuditChange4, reader);
						value = switchTroopVariantAuditChange4;
					}
					com.torvinex.panda.proto.SwitchTroopVariantAuditChange switchTroopVariantAuditChange5 = value;
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						switchTroopVariantAuditChange5.variantId = text2;
					}
					continue;
				}
				}
			}
			// An empty message still produces a new instance.
			if (value == null)
			{
				com.torvinex.panda.proto.SwitchTroopVariantAuditChange switchTroopVariantAuditChange6 = new com.torvinex.panda.proto.SwitchTroopVariantAuditChange();
				ProtoReader.NoteObject(switchTroopVariantAuditChange6, reader);
				value = switchTroopVariantAuditChange6;
			}
			return value;
		}

		/// <summary>
		/// Serialises a TerritoryNodeClanChangeNotificationTO as clanId, nodeId, points and owned,
		/// in field order 1 to 4.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO value, ProtoWriter writer)
		{
			if ((object)value.GetType() != typeof(com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO), value.GetType());
			}
			string clanId = value.clanId;
			// The two string fields are skipped only when null; empty strings are sent.
			if (clanId != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(clanId, writer);
			}
			string nodeId = value.nodeId;
			if (nodeId != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(nodeId, writer);
			}
			int points = value.points;
			// points is always written, even when 0, so the reader always receives field 3 from
			// this writer.
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(points, writer);
			bool owned = value.owned;
			// owned is also always written, as a varint boolean under field 4, so false is sent
			// explicitly rather than left implied.
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(owned, writer);
			ProtoWriter.AppendExtensionData(value, writer);
		}

		/// <summary>
		/// Reads a TerritoryNodeClanChangeNotificationTO; fields 1 and 2 are strings, 3 is a 32-bit
		/// integer and 4 is a boolean, and anything else becomes extension data.
		/// </summary>
		private static com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO Read(com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO value, ProtoReader reader)
		{
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				default:
					if (value == null)
					{
						com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO territoryNodeClanChangeNotificationTO = new com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO();
						ProtoReader.NoteObject(territoryNodeClanChangeNotificationTO, reader);
						value = territoryNodeClanChangeNotificationTO;
					}
					reader.AppendExtensionData(value);
					continue;
				case 1:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO territoryNodeClanChangeNotificationTO2 = new com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO();
						ProtoReader.NoteObject(territoryNodeClanChangeNotificationTO2, reader);
						value = territoryNodeClanChangeNotificationTO2;
					}
					com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO territoryNodeClanChangeNotificationTO3 = value;
					string text = reader.ReadString();
					if (text != null)
					{
						territoryNodeClanChangeNotificationTO3.clanId = text;
					}
					continue;
				}
				case 2:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO territoryNodeClanChangeNotificationTO4 = new com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO();
						ProtoReader.NoteObject(territoryNodeClanChangeNotificationTO4, reader);
						value = territoryNodeClanChangeNotificationTO4;
					}
					com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO territoryNodeClanChangeNotificationTO5 = value;
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						territoryNodeClanChangeNotificationTO5.nodeId = text2;
					}
					continue;
				}
				case 3:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO territoryNodeClanChangeNotificationTO6 = new com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO();
						ProtoReader.NoteObject(territoryNodeClanChangeNotificationTO6, reader);
						value = territoryNodeClanChangeNotificationTO6;
					}
					value.points = reader.ReadInt32();
					continue;
				}
				case 4:
				{
					if (value == null)
					{
						com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO territoryNodeClanChangeNotificationTO7 = new com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO();
						ProtoReader.NoteObject(territoryNodeClanChangeNotificationTO7, reader);
						value = territoryNodeClanChangeNotificationTO7;
					}
					// ReadBoolean matches the WriteBoolean call used for field 4; a repeated field
					// 4 keeps the last value read.
					value.owned = reader.ReadBoolean();
					continue;
				}
				}
			}
			// Ensures a non-null return when no field was present.
			if (value == null)
			{
				com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO territoryNodeClanChangeNotificationTO8 = new com.torvinex.panda.proto.TerritoryNodeClanChangeNotificationTO();
				ProtoReader.NoteObject(territoryNodeClanChangeNotificationTO8, reader);
				value = territoryNodeClanChangeNotificationTO8;
			}
			return value;
		}

		/// <summary>
		/// Serialises a TerritoryNodeClanTO as clanId, points and the clides list, which is written
		/// as repeated field 3.
		/// </summary>
		private static void Write(com.torvinex.panda.proto.TerritoryNodeClanTO value, ProtoWriter writer)
		{
			if ((object)value.GetType() != typeof(com.torvinex.panda.proto.TerritoryNodeClanTO))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(com.torvinex.panda.proto.TerritoryNodeClanTO), value.GetType());
			}
			string clanId = value.clanId;
			// clanId is omitted only when null.
			if (clanId != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(clanId, writer);
			}
			int points = value.points;
			// points is always written as field 2, including a value of 0.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(points, writer);
			List<string> clides = value.clides;
			// A null list writes nothing, and an empty list also writes nothing because the loop
			// never runs; a reader therefore sees the same stream in both cases.
			if (clides != null)
			{
				// Elements are written in list order, each under its own field-3 header rather
				// than as one packed block; for example, ["a","b"] produces two field-3 entries,
				// "a" then "b".
				using (List<string>.Enumerator enumerator = clides.GetEnumerator())
				{
					while (true)
					{
						if (!enumerator.MoveNext())
						{
							break;
						}
						string current = enumerator.Current;
						ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
						ProtoWriter.WriteString(current, writer);
					}
				}
			}
			// Extension data is appended after the last list element, so preserved unknown fields
			// trail every known field.
			ProtoWriter.AppendExtensionData(value, writer);
		}
}
