/*
 * Builds a plain-text clan report with one entry per line, key and value split by a comma or a
 * tab, and sends it to the clipboard or to a new email. Report writes through static fields shared
 * with the private Add helpers, so only one report can be built at a time. The builder exists only
 * while Report runs, and Add does nothing when it is null.
 */
using com.torvinex.panda.proto;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;

public class ClanReporter
{
	public enum Format
	{
		CSV,
		Tab
	}

	/// <summary>
	/// Non-null only while Report runs; it is reset to null at the end.
	/// </summary>
	private static StringBuilder stringBuilder;

	private static Format _format;

	/// <summary>
	/// Writes sections for the summary, war record, honor, donations, the last ended war and
	/// contributions; it returns an empty string for a null clan or a null member list.
	/// </summary>
	public static string Report(Clan clan, Format format)
	{
		if (clan == null)
		{
			return string.Empty;
		}
		_format = format;
		stringBuilder = new StringBuilder();
		Add(clan.GetName());
		Add(ServerTime.GetInstance().GetCurrentTime().ToString());
		Add("Level", clan.Level);
		Add("Honor", clan.GetClanHonourPoints());
		Add();
		Add("Wars");
		Add("Won", clan.WarsWon);
		Add("Fought", clan.WarsFought);
		Add("Streak", clan.WarStreak);
		Add("Best streak", clan.WarBestStreak);
		Add();
		List<ClanMember> members = clan.GetMembers();
		if (members == null)
		{
			return string.Empty;
		}
		// Sorts a copy, so the clan's own member list keeps its order.
		members = new List<ClanMember>(members);
		members.Sort((ClanMember a, ClanMember b) => a.username.CompareTo(b.username));
		int totalHonor = 0;
		// Each total is summed before its per-member lines so it is written as the section's first
		// line.
		members.ForEach(delegate(ClanMember m)
		{
			totalHonor += m.honourPoints;
		});
		Add("Members Honor", totalHonor);
		members.ForEach(delegate(ClanMember m)
		{
			Add(m.username, m.honourPoints);
		});
		Add();
		int totalDonation = 0;
		members.ForEach(delegate(ClanMember m)
		{
			totalDonation += m.troopsDonated;
		});
		Add("Donations", totalDonation);
		members.ForEach(delegate(ClanMember m)
		{
			Add(m.username, m.troopsDonated);
		});
		Add();
		// The recent war section appears only for wars that have ended, including ones ended by a
		// rival disconnect.
		if (clan.ClanWar != null && (clan.ClanWar.Status == ClanWarStatusTO.ENDED || clan.ClanWar.Status == ClanWarStatusTO.ENDED_WITH_RIVAL_DISCONNECT))
		{
			ClanWar clanWar = clan.ClanWar;
			Add("Recent war");
			Add("Start", clanWar.StartTime.ToString());
			Add("End", clanWar.EndTime.ToString());
			foreach (ClanWarRivalTO rival in clanWar.Rivals)
			{
				Add(rival.clanName, rival.warPoints);
			}
		}
		Add();
		int totalContributions = 0;
		members.ForEach(delegate(ClanMember m)
		{
			totalContributions += m.contributionPoints;
		});
		Add("Contributions", totalContributions);
		members.ForEach(delegate(ClanMember m)
		{
			Add(m.username, m.contributionPoints);
		});
		string result = stringBuilder.ToString();
		stringBuilder = null;
		return result;
	}

	public static void CopyClipboard(Clan clan, Format format)
	{
		string report = Report(clan, format);
		Type guiUtilityType = typeof(GUIUtility);
		// Sets the clipboard through the public static GUIUtility.systemCopyBuffer property,
		// looked up by reflection.
		PropertyInfo property = guiUtilityType.GetProperty("systemCopyBuffer", BindingFlags.Static | BindingFlags.Public);
		property.SetValue(null, report, null);
	}

	public static void Email(Clan clan, Format format)
	{
		string report = Report(clan, format);
		Application.OpenURL("mailto:?subject=AllianceReport" + URLPart("&body=", report));
	}

	private static void Add(string key, int value)
	{
		Add(key, value.ToString(), true);
	}

	/// <summary>
	/// Both parts have their double quotes removed; the key is quoted, and the value comes after
	/// the separator, quoted unless numeric. For example, Add("Level", 5) in CSV writes "Level",5.
	/// With both parts empty, it writes a blank line.
	/// </summary>
	private static void Add(string key = "", string value = "", bool isValueNum = false)
	{
		if (stringBuilder != null)
		{
			if (!string.IsNullOrEmpty(key))
			{
				stringBuilder.Append("\"");
				stringBuilder.Append(key.Replace("\"", string.Empty));
				stringBuilder.Append("\"");
			}
			if (!string.IsNullOrEmpty(value))
			{
				if (_format == Format.CSV)
				{
					stringBuilder.Append(",");
				}
				else
				{
					stringBuilder.Append("\t");
				}
				if (!isValueNum)
				{
					stringBuilder.Append("\"");
				}
				stringBuilder.Append(value.Replace("\"", string.Empty));
				if (!isValueNum)
				{
					stringBuilder.Append("\"");
				}
			}
			stringBuilder.Append("\n");
		}
	}

	private static string URLPart(string prefix, string body)
	{
		if (string.IsNullOrEmpty(body))
		{
			return string.Empty;
		}
		// EscapeURL turns spaces into plus signs, so these are changed to %20 to keep spaces
		// readable in the mail body.
		return prefix + WWW.EscapeURL(body).Replace("+", "%20");
	}
}
