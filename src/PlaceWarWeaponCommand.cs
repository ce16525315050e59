/// <summary>
/// An RPC command that asks the server to place a war weapon on a territory node within a given
/// war. The three ids are stored at construction and copied into a ReqPlaceWarWeapon, which is
/// wrapped in a BaseReq of type PLACE_STRONGHOLD.
/// </summary>
public class PlaceWarWeaponCommand : RpcCommand
{
    string weaponId;
    string territoryNodeId;
    string territoryWarId;

    public PlaceWarWeaponCommand(string weapon, string node, string war)
    {
        weaponId = weapon;
        territoryNodeId = node;
        territoryWarId = war;
    }

    public override global::com.torvinex.panda.proto.BaseReq buildReq()
    {
        global::com.torvinex.panda.proto.ReqPlaceWarWeapon req = new global::com.torvinex.panda.proto.ReqPlaceWarWeapon();
        req.weaponId = weaponId;
        req.territoryWarId = territoryWarId;
        req.territoryNodeId = territoryNodeId;

        return new global::com.torvinex.panda.proto.BaseReq()
        {
            type = global::com.torvinex.panda.proto.ReqRepType.PLACE_STRONGHOLD,
            reqPlaceWarWeapon = req
        };
    }
}
