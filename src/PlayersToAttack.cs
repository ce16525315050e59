/*
 * Requests a list of rival players to attack for a territory node. execute removes the player's
 * shield and then runs the base command. buildReq sends every available troop template with the
 * player's count of that troop type. HandleMocked fakes a reply with one rival instead of calling
 * the server.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

/// <summary>
/// Command class for making an RPC to get players to attack
/// </summary>
public class PlayersToAttack : AuthRequiredCommand
{
    string territory;

    public PlayersToAttack(string territoryNodeId)
    {
        territory = territoryNodeId;
    }

    public override void execute()
    {
        // The shield is removed before base.execute runs the request.
        GameManager.instance.profile.RemoveShield();
        base.execute();
    }

    public override BaseReq buildReq()
    {
        ReqPlayersToAttack reqPlayersToAttack = new ReqPlayersToAttack();

        List<TroopTemplate> availableTroops = GameManager.instance.profile.GetAvailableTroopTemplates(false);

        foreach (var troopTemplate in availableTroops)
        {
            TroopTO troop = new TroopTO();
            troop.type = troopTemplate.type;
            troop.level = troopTemplate.level;
            // Counts are looked up by type only, so level does not affect them. If two available
            // templates share a type, both carry the full count.
            troop.count = GameManager.instance.profile.GetTroopTypeCount(troop.type);

            reqPlayersToAttack.troops.Add(troop);
        }
        reqPlayersToAttack.territoryNodeId = territory;
        return new BaseReq()
        {
            type = ReqRepType.PLAYERS_TO_ATTACK,
            reqPlayersToAttack = reqPlayersToAttack
        };
    }

    /// <summary>
    /// Builds an OK response with one rival whose world holds a single building at tile (10, 10),
    /// and passes it straight to onResponseSuccess.
    /// </summary>
    protected override void HandleMocked()
    {
        BaseResp resp = new BaseResp();
        resp.status = ReqRepStatus.OK;
        RespPlayersToAttack respPlayersToAttack = new RespPlayersToAttack();
        PlayerStateTO playerState = new PlayerStateTO();

        playerState.profile = new ProfileTO();
        playerState.world = new WorldTO();

        BuildingTO townHallBuilding = new BuildingTO();
        townHallBuilding.id = 1;
        townHallBuilding.refID = "DEF_cannon_1";
        townHallBuilding.x = 10;
        townHallBuilding.y = 10;
        playerState.world.buildings.Add(townHallBuilding);

        PlayerRivalTO playerRival = new PlayerRivalTO();
        playerRival.playerState = playerState;

        respPlayersToAttack.otherPlayers.Add(playerRival);
        resp.respPlayersToAttack = respPlayersToAttack;
        onResponseSuccess(resp);
    }

    public override string analyticsTimer()
    {
        return "Perf.RPC.FindPlayerToAttack";
    }
}
