/*
 * Turns a report against a clan or player into an audit change for a customer-support agent. The
 * constructor stores who is reported, the reason and a chat timestamp.
 * executeAndPopulateAuditForRemote later logs the report and fills the BaseAuditChange it is
 * given. The reason string is matched against the four constants to pick a ReportType, and the
 * clan flag decides which id field gets the stored identifier.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class ReportCommand: AuditChangeCommand
{
	/// <summary>
	/// These are the only reason values the execute method maps to a ReportType, and the comparison
	/// is exact string equality, so callers must pass one of them unchanged.
	/// </summary>
	public const string OFFENSIVE_CLAN_NAME = "offensive_clan_name";
	public const string OFFENSIVE_CLAN_DESC = "offensive_clan_description";
	public const string OFFENSIVE_PLAYER_NAME = "offensive_player_name";
	public const string OFFENSIVE_PLAYER_CHAT = "offensive_chat_message";

	private string clide;
	private string name;
	private bool isClan;
	private string reason;
	private long timestamp;

	public ReportCommand(string reporteeClide, string reporteeName, bool clan, string reportReason, long chatTimestamp)
	{
		this.clide = reporteeClide;
		this.name = reporteeName;
		this.isClan = clan;
		this.reason = reportReason;
		this.timestamp = chatTimestamp;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        string clan_player = isClan ? "clan" : "player";
        Debug.Log("Reporting " + clan_player + " name : " + this.name + " clide: " + this.clide + " for reason: " + reason + " (timestamp: " + DateUtils.UnixTimeStampToDateTime(timestamp) + " )" );

        baseAuditChange.type = AuditChangeType.REPORT_TO_CS_AGENT;

        ReportToCSAgentAuditChange reportToCSAgentAuditChange = new ReportToCSAgentAuditChange();
        // A reason that matches none of the constants leaves reportType unset on the new audit
        // object.
        if (reason == OFFENSIVE_CLAN_DESC)
        {
            reportToCSAgentAuditChange.reportType = ReportType.CLAN_DESCRIPTION;
        }
        else if (reason == OFFENSIVE_CLAN_NAME)
        {
            reportToCSAgentAuditChange.reportType = ReportType.CLAN_NAME;
        }
        else if (reason == OFFENSIVE_PLAYER_CHAT)
        {
            reportToCSAgentAuditChange.reportType = ReportType.PLAYER_CHAT_MESSAGE;
        }
        else if (reason == OFFENSIVE_PLAYER_NAME)
        {
            reportToCSAgentAuditChange.reportType = ReportType.PLAYER_NAME;
        }

        // Only one of the two id fields is filled, so clide is treated as a clan id when isClan is
        // true and as a player id otherwise.
        if (isClan)
        {
            reportToCSAgentAuditChange.offensiveClanId = this.clide;
        }
        else
        {
            reportToCSAgentAuditChange.offensiveClide = this.clide;
        }

        // The timestamp is copied for every report type, not only chat reports.
        reportToCSAgentAuditChange.offensiveClanChatMessageTimestamp = timestamp;

        baseAuditChange.reportToCSAgent = reportToCSAgentAuditChange;
    }
}
