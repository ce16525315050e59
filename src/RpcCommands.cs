/*
 * Defines small command objects that turn a few identifiers into protocol messages for the server.
 * The RpcCommand subclasses build a new BaseReq, setting its type tag and the matching payload
 * field together. The AuditChangeCommand subclasses instead fill in a BaseAuditChange that the
 * caller supplies. Constructors only store their arguments, and the message is built when buildReq
 * or executeAndPopulateAuditForRemote runs. GetProfileCommand also answers locally through
 * HandleMocked.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using com.torvinex.panda.proto;

public class GetFriendsCommand : RpcCommand
{
  public List<string> clides;

  public GetFriendsCommand(List<string> clides)
  {
    this.clides = clides;
  }

  public override BaseReq buildReq()
  {
    var reqGetFriends = new ReqGetFriends();
    // Each call builds a fresh request from the list's contents at that moment.
    reqGetFriends.clides.AddRange(clides);
    // The type tag must name the same payload that is populated, here reqGetFriends.
    return new BaseReq() {
      type = ReqRepType.REQ_GET_FRIENDS,
      reqGetFriends = reqGetFriends
    };
  }
}

public class GetFriendClansCommand : RpcCommand
{
  public List<string> clides;

  public GetFriendClansCommand(List<string> clides)
  {
    this.clides = clides;
  }

  public override BaseReq buildReq()
  {
    var reqGetFriendClans = new ReqGetFriendClans();
    reqGetFriendClans.clides.AddRange(clides);
    return new BaseReq() {
      type = ReqRepType.REQ_GET_FRIEND_CLANS,
      reqGetFriendClans = reqGetFriendClans
    };
  }
}

public class GetProfileCommand : RpcCommand
{
  public string clide;

  public GetProfileCommand(string clide)
  {
    this.clide = clide;
  }

  public override BaseReq buildReq()
  {
    return new BaseReq() {
      type = ReqRepType.REQ_GET_PROFILE,
      reqGetProfile = new ReqGetProfile {
        clide = clide
      }
    };
  }

  /// <summary>
  /// Loads player state from progress.dat under the persistent data path. If the file is absent, a
  /// default offline profile with an empty world is used instead, and it is delivered through
  /// onSuccess like a server reply.
  /// </summary>
  protected override void HandleMocked () {
    var dataPath = Application.persistentDataPath;
    var file = Path.Combine(dataPath, "progress.dat");
    PlayerStateTO playerState = null;
    if (File.Exists (file)) {
      using (var stream = File.OpenRead (file)) {
        // The "as" cast yields null if the result is not a PlayerStateTO, which the fallback below
        // then covers.
        playerState = serializer.Deserialize(stream, null, typeof(PlayerStateTO)) as PlayerStateTO;
      }
    }
    // Reached, for example, on a first launch before any progress.dat exists.
    if (playerState == null) {
      var profile = new ProfileTO ();
      profile.username = "offlineuser";
      profile.clide = "offlineuserclide";
      playerState = new PlayerStateTO ();
      playerState.world = new WorldTO();
      playerState.profile = profile;
    }
    var resp = new RespGetProfile ();
    resp.playerState = playerState;
    var baseResp = new BaseResp ();
    // Status is SUCCESS whether the state came from disk or from the fallback.
    baseResp.status = ReqRepStatus.SUCCESS;
    baseResp.respGetProfile = resp;
    onSuccess (baseResp);
  }
}

public class GiveUpPickedDefenderCommand : AuditChangeCommand
{
  string defenderClide;

  public GiveUpPickedDefenderCommand(string defenderClide)
  {
    this.defenderClide = defenderClide;
  }

  /// <summary>
  /// Returns nothing; the result is written into the caller's object, with type and payload set as
  /// a pair.
  /// </summary>
  public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
  {
    var data = new GiveUpPickedDefenderAuditChange();
    data.defenderClide = defenderClide;

    baseAuditChange.type = AuditChangeType.GIVE_UP_PICKED_DEFENDER;
    baseAuditChange.giveUpPickedDefender = data;
  }
}

public class InviteToJoinClanCommand : AuditChangeCommand
{
  string targetClide;
  public InviteToJoinClanCommand(string targetClide)
  {
    this.targetClide = targetClide;
  }

  public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
  {
    var data = new InviteToJoinClan();
    data.targetClide = targetClide;
    baseAuditChange.type = AuditChangeType.INVITE_TO_JOIN_CLAN;
    baseAuditChange.inviteToJoinClan = data;
  }
}

public class KickFromClanCommand : AuditChangeCommand
{
  string targetClide;

  public KickFromClanCommand(string targetClide)
  {
    this.targetClide = targetClide;
  }

  public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
  {
    var kickFronmClan = new KickFromClan();
    kickFronmClan.targetClide = targetClide;
    baseAuditChange.type = AuditChangeType.KICK_FROM_CLAN;
    baseAuditChange.kickFronmClan = kickFronmClan;
  }
}

/// <summary>
/// Sends the clan id rather than a player id.
/// </summary>
public class LeaveClan : RpcCommand
{
  public string clanId;

  public LeaveClan(string clanId)
  {
    this.clanId = clanId;
  }

  public override BaseReq buildReq()
  {
    return new BaseReq() {
      type = ReqRepType.REQ_LEAVE_CLAN,
      reqLeaveClan = new ReqLeaveClan {
        clanId = clanId
      }    
    };
  }
}
