/*
 * Wraps a global chat message that the player reports as offensive into an audit change for the
 * server. The constructor stores the chat object, and executeAndPopulateAuditForRemote places that
 * object unchanged into a ReportOffensiveGlobalChatAuditChange and tags the supplied
 * BaseAuditChange with the matching type.
 */
using com.torvinex.panda.proto;
using Pathfinding.Serialization.JsonFx;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Net.Sockets;

public class ReportOffensiveGlobalChatCommand : AuditChangeCommand{	
	private com.torvinex.panda.proto.GlobalChatTO offensiveChat;
	
	public ReportOffensiveGlobalChatCommand(com.torvinex.panda.proto.GlobalChatTO offensiveChat)
	{
		this.offensiveChat = offensiveChat;
	}

	public override void executeAndPopulateAuditForRemote(com.torvinex.panda.proto.BaseAuditChange baseAuditChange)
	{		
		com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange reportOffensiveGlobalChat = new com.torvinex.panda.proto.ReportOffensiveGlobalChatAuditChange();
		reportOffensiveGlobalChat.offensiveChat = offensiveChat;
		
		baseAuditChange.type = com.torvinex.panda.proto.AuditChangeType.REPORT_OFFENSIVE_GLOBAL_CHAT;
		baseAuditChange.reportOffensiveGlobalChat = reportOffensiveGlobalChat;
	}
}
