/*
 * Builds transfer objects whose proto members are set by reflection to values other than their
 * defaults, serializes them with PersistenceSerializer, and compares the result member by member
 * with the decoded copy. Fill only sets scalars and lists of scalars, so the tests create nested
 * objects and lists of objects by hand. The enum test also checks the exact bytes, against the
 * protobuf wire format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using com.torvinex.panda.proto;
using ProtoBuf;
using Xunit;

namespace Game.Tests.proto
{
	public class PersistenceSerializerTests
	{
		[Fact]
		public void PlayerStateSurvivesARoundTripWithEveryField()
		{
			// Each nested object is filled on its own, because Fill leaves message-typed members
			// and lists of messages untouched.
			var building = Fill(new BuildingTO());
			var resource = Fill(new BuildingResourceTO());
			resource.resource = Fill(new ResourceTO());
			building.resources.Add(resource);
			building.removalReward = Fill(new ResourceTO());
			var world = Fill(new WorldTO());
			world.buildings.Add(building);
			var profile = Fill(new ProfileTO());
			profile.resources.Add(Fill(new ResourceTO()));
			var state = new PlayerStateTO { profile = profile, world = world, clan = Fill(new ClanTO()) };
			state.troops.Add(Fill(new TroopTO()));

			AssertSame(state, RoundTrip(state), "state");
		}

		[Fact]
		public void RequestWithAuditBatchAndResponseWithSyncedProfileSurvive()
		{
			var change = Fill(new BaseAuditChange());
			change.resourcesBefore.Add(Fill(new ResourceTO()));
			change.troopsAfter.Add(Fill(new TroopTO()));
			var batch = new ReqAuditChange();
			batch.auditChanges.Add(change);
			// A second change is left with empty lists, so the batch carries both filled and empty
			// collections.
			batch.auditChanges.Add(Fill(new BaseAuditChange()));
			var req = Fill(new BaseReq());
			req.reqAuditChange = batch;
			AssertSame(req, RoundTrip(req), "req");

			var state = new PlayerStateTO { profile = Fill(new ProfileTO()), world = Fill(new WorldTO()) };
			var resp = Fill(new BaseResp());
			resp.respSyncProfile = Fill(new RespSyncProfile());
			resp.respSyncProfile.playerState = state;
			AssertSame(resp, RoundTrip(resp), "resp");
		}

		[Fact]
		public void EnumFieldsGoOutAsTheProtoEnumValue()
		{
			byte[] bytes = Serialize(new ResourceTO { resourceType = ResourceTypeTO.Gold });
			// 0x08 is field 1 with the varint wire type (1 << 3 | 0), followed by the enum's wire
			// value 5.
			Assert.Equal(new byte[] { 0x08, 5 }, bytes);
			Assert.Equal(ResourceTypeTO.Gold, Deserialize<ResourceTO>(bytes).resourceType);
			// The game builds keys from enum names; the other names it uses must not replace them.
			Assert.Equal("Gold", ResourceTypeTO.Gold.ToString());

			// LevelUpType is 32; field 2 is header byte 0x10.
			bytes = Serialize(new BaseAuditChange { type = AuditChangeType.LevelUpType, auditChangeTime = 1 });
			// Only the first two bytes are compared; auditChangeTime is encoded after them.
			Assert.Equal(new byte[] { 0x10, 32 }, new[] { bytes[0], bytes[1] });
			Assert.Equal(AuditChangeType.LevelUpType, Deserialize<BaseAuditChange>(bytes).type);

			// A profile's role is read through its own wire table; Leader is 2.
			Assert.Equal(ClanRoleTO.Leader, RoundTrip(new ProfileTO { clanRole = ClanRoleTO.Leader }).clanRole);
		}

		private static byte[] Serialize(object value)
		{
			using (var stream = new MemoryStream())
			{
				new PersistenceSerializer().Serialize(stream, value);
				return stream.ToArray();
			}
		}

		private static T Deserialize<T>(byte[] bytes)
		{
			using (var stream = new MemoryStream(bytes))
			{
				return (T)new PersistenceSerializer().Deserialize(stream, null, typeof(T));
			}
		}

		private static T RoundTrip<T>(T value)
		{
			return Deserialize<T>(Serialize(value));
		}

		// Gives every scalar and scalar-list member a value other than its default.
		private static T Fill<T>(T to)
		{
			// Properties without ProtoMember are skipped. Values come from the tag so that fields
			// differ: tag 3 gives int 1003 and string "Name3". The long starts above int.MaxValue
			// (2147483647), so a 32-bit truncation would show. Bool is flipped from its current
			// value. Lists of scalars are appended in place, which leaves v null.
			foreach (PropertyInfo p in typeof(T).GetProperties())
			{
				var member = p.GetCustomAttribute<ProtoMemberAttribute>();
				if (member == null)
				{
					continue;
				}
				Type t = p.PropertyType;
				object v = null;
				if (t == typeof(string)) v = p.Name + member.Tag;
				else if (t == typeof(int)) v = 1000 + member.Tag;
				else if (t == typeof(long)) v = 5000000000L + member.Tag;
				else if (t == typeof(bool)) v = !(bool)p.GetValue(to);
				else if (t == typeof(float)) v = member.Tag + 0.5f;
				else if (t == typeof(double)) v = member.Tag + 0.25;
				else if (t.IsEnum) v = OtherEnumValue(t, p.GetValue(to));
				else if (p.GetValue(to) is List<string> strings) strings.Add(p.Name);
				else if (p.GetValue(to) is List<int> ints) ints.Add(member.Tag);
				else if (p.GetValue(to) is List<long> longs) longs.Add(member.Tag);
				// v stays null for lists and message types, and read-only properties are never
				// set.
				if (v != null && p.CanWrite)
				{
					p.SetValue(to, v);
				}
			}
			return to;
		}

		/// <summary>
		/// Returns the last ProtoEnum-marked value that differs from current, or null if there is
		/// none, in which case Fill leaves the field as it is.
		/// </summary>
		private static object OtherEnumValue(Type t, object current)
		{
			object chosen = null;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (f.GetCustomAttribute<ProtoEnumAttribute>() != null && !f.GetValue(null).Equals(current))
				{
					chosen = f.GetValue(null);
				}
			}
			return chosen;
		}

		/// <summary>
		/// Nulls must match exactly. Primitives, enums and strings are compared with Equals, lists
		/// element by element, and other objects recursively over their ProtoMember properties
		/// only. The path names the failing member, for example "state.world.buildings[0].x".
		/// </summary>
		private static void AssertSame(object expected, object actual, string path)
		{
			if (expected == null)
			{
				Assert.True(actual == null, path + " should be null");
				return;
			}
			Assert.True(actual != null, path + " is missing");
			Type t = expected.GetType();
			if (t.IsPrimitive || t.IsEnum || t == typeof(string))
			{
				Assert.True(expected.Equals(actual), path + ": " + expected + " became " + actual);
				return;
			}
			if (expected is IList list)
			{
				var other = (IList)actual;
				Assert.True(list.Count == other.Count, path + " count " + list.Count + " became " + other.Count);
				for (int i = 0; i < list.Count; i++)
				{
					AssertSame(list[i], other[i], path + "[" + i + "]");
				}
				return;
			}
			foreach (PropertyInfo p in t.GetProperties())
			{
				if (p.GetCustomAttribute<ProtoMemberAttribute>() != null)
				{
					AssertSame(p.GetValue(expected), p.GetValue(actual), path + "." + p.Name);
				}
			}
		}
	}
}
