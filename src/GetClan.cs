/*
 * Fetches a clan by id, with buildReq putting the id into a get-clan request. Mocked mode replies
 * at once with a fixed fake clan from GenerateFakeClanTO. GenerateFakeClan turns the same fake
 * data into a Clan model through InitFromTO, so a mocked response and a ready model share one set
 * of values.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class GetClan : RpcCommand
{
    public string clanId;

    public GetClan(string clanId)
    {
        this.clanId = clanId;
    }

    protected override void HandleMocked()
    {
        BaseResp faceMeshList = new BaseResp();
        faceMeshList.respGetClan = GenerateFakeClanTO();
        onResponseSuccess(faceMeshList);
    }

    public override BaseReq buildReq()
    {
        ReqGetClan reqGetClan = new ReqGetClan();
        reqGetClan.clanId = clanId;

        BaseReq baseReq = new BaseReq { @type = ReqRepType.REQ_GET_CLAN };
        baseReq.reqGetClan = reqGetClan;
        return baseReq;
    }

    public static RespGetClan GenerateFakeClanTO()
    {
        RespGetClan to = new RespGetClan();
        ClanTO clan = to.clan = new ClanTO();
        List<ClanMemberTO> members = new List<ClanMemberTO>();
        clan.name = "Fake Clan";
        clan.trophies = 1000;
        clan.level = 3;
        clan.xp = 11;
        ClanSettingsTO clanSettings = new ClanSettingsTO();
        clanSettings.clanDescription = "Fake Description";
        clanSettings.clanMotD = "A message of the day";
        clanSettings.clanType = ClanTypeTO.CLAN_TYPE_INVITE_ONLY;
        clanSettings.clanWebsite = "www.clan-site.example";
        clanSettings.flagSetting = new ClanFlagSettingTO();
        clanSettings.flagSetting.flag = "FlagBasic01";
        clanSettings.flagSetting.flagColor = "red";
        clanSettings.flagSetting.flagIcon = "EmblemSword";
        clanSettings.flagSetting.flagIconColor = "blue";

        clan.clanSettings = clanSettings;

        members = new List<ClanMemberTO>();
        // Builds ten members, "Member 0" to "Member 9", each with clide equal to its name;
        // trophies and xp contribution grow with the index, e.g. member 3 gets 300 trophies and 45
        // xp.
        for (int ii = 0; ii < 10; ii++)
        {
            var member = new ClanMemberTO();
            member.clide = member.name = "Member " + ii;
            member.trophies = 100 * ii;
            member.xpContribution = 15 * ii;
            members.Add(member);
        }

        to.clan.members.AddRange(members);

        return to;
    }

    public static Clan GenerateFakeClan()
    {
        Clan clan = new Clan();
        RespGetClan clanTO = GenerateFakeClanTO();
        // The clan and its member list are passed as separate arguments, both taken from the fake
        // response.
        clan.InitFromTO(clanTO.clan, clanTO.clan.members, null, null, true);
        return clan;
    }
}
