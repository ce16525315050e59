// The server stand-in's account rules, asked directly (no socket): village names by the game's length rule and
// the config's maximum, locales the config lists, the news feed by version, a changed config answered with a
// reload except to logins and the sync, and the gateway's maintenance, which no client flag passes.
using System.IO;
using com.torvinex.network.proto;
using com.torvinex.panda.proto;
using Server;
using Xunit;

public class AccountServerTests
{
	static BaseResp Ask(Answers answers, string ticket, BaseReq req, ServerClientMessageHeader reply = null)
	{
		ClientServerMessageHeader header = new ClientServerMessageHeader { authentication = ticket, version = "1.0.0" };
		return answers.Gate(header, req, reply ?? new ServerClientMessageHeader()) ?? answers.Answer(header, req);
	}

	[Fact]
	public void NamesLocalesNewsAndConfigVersionsFollowTheGamesRules()
	{
		Answers answers = new Answers();
		string ticket = Ask(answers, null, new BaseReq { reqAllInOneLogin = new ReqAllInOneLogin { deviceId = "device-a" } }).respAllInOneLogin.authenticationTicket;

		// At least 2 characters, a Japanese one counting 3; at most maxLengthOfVillageName (16).
		foreach (string name in new[] { "", "A", new string('x', 17) })
		{
			Assert.Equal(ReqRepStatus.ERROR, Ask(answers, ticket, new BaseReq { reqSaveFullName = new ReqSaveFullName { name = name } }).status);
		}
		foreach (string name in new[] { "Ab", "日", new string('x', 16) })
		{
			Assert.Equal(ReqRepStatus.OK, Ask(answers, ticket, new BaseReq { reqSaveFullName = new ReqSaveFullName { name = name } }).status);
		}

		BaseResp german = Ask(answers, ticket, new BaseReq { reqSetLocaleConfig = new ReqSetLocaleConfig { localeKey = "de" } });
		Assert.Equal("1", german.respSetLocaleConfig.localeConfig.version);
		Assert.Contains(german.respSetLocaleConfig.localeConfig.lang, t => t.key == "ContactSupport" && t.text == "Support kontaktieren");
		Assert.Equal(ReqRepStatus.NOT_FOUND, Ask(answers, ticket, new BaseReq { reqSetLocaleConfig = new ReqSetLocaleConfig { localeKey = "fr" } }).status);
		Assert.Equal("en", Ask(answers, ticket, new BaseReq { reqSetLocaleConfig = new ReqSetLocaleConfig { localeKey = "en" } }).respSetLocaleConfig.localeConfig.localeKey);

		RespGetNewsFeed news = Ask(answers, ticket, new BaseReq { reqGetNewsFeed = new ReqGetNewsFeed { currentVersion = 0 } }).respGetNewsFeed;
		Assert.True(news.newNewsFeedExists);
		Assert.Equal(2, ((NewsFeedTO)new PersistenceSerializer().Deserialize(new MemoryStream(news.newsFeed), null, typeof(NewsFeedTO))).stories.Count);
		Assert.False(Ask(answers, ticket, new BaseReq { reqGetNewsFeed = new ReqGetNewsFeed { currentVersion = 1 } }).respGetNewsFeed.newNewsFeedExists);

		// A client holding another config than the server's is told to reload, but its login and sync are answered.
		Assert.Equal(ReqRepStatus.CONTENT_VERSION_RELOAD, Ask(answers, ticket, new BaseReq { contentVersion = "0", reqGetNewsFeed = new ReqGetNewsFeed() }).status);
		Assert.NotNull(Ask(answers, ticket, new BaseReq { contentVersion = "0", reqSyncProfile = new ReqSyncProfile() }).respSyncProfile);
		Assert.NotNull(Ask(answers, null, new BaseReq { contentVersion = "0", reqAllInOneLogin = new ReqAllInOneLogin { deviceId = "device-a" } }).respAllInOneLogin);

		// Maintenance holds for everyone, an admin asking to ignore it too; the request changes nothing.
		answers.Settings.maintenance = true;
		answers.Settings.admins.Add("player-1");
		ServerClientMessageHeader reply = new ServerClientMessageHeader();
		ClientServerMessageHeader admin = new ClientServerMessageHeader { authentication = ticket, ignoreMaintenance = true };
		Assert.NotNull(answers.Gate(admin, new BaseReq { reqSaveFullName = new ReqSaveFullName { name = "Renamed" } }, reply));
		Assert.Equal(GatewayStatus.MAINTENANCE, reply.status);
		Assert.Contains("maintenance", reply.messages[0].text);
		Assert.Equal("https://example.invalid/game/upgrade", reply.newversion.androidUpgradeUrl);
		answers.Settings.maintenance = false;
		Assert.Equal(new string('x', 16), Ask(answers, ticket, new BaseReq { reqGetProfile = new ReqGetProfile { clide = "player-1" } }).respGetProfile.playerState.profile.username);
	}
}
