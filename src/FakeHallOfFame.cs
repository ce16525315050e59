/*
 * Builds four sample contest results when the object wakes and appends them to the player
 * profile's ContestResults. Three clan results all point to the same flag settings object and have
 * no player fields. One player result has a player name and id but no clan or flag. Each one has
 * the score 90000. Every object carrying this component adds all four again.
 */
using UnityEngine;

public class FakeHallOfFame : MonoBehaviour {
	void Awake() {

		// A single flag instance is shared by all three clan results, so changing it later changes
		// all of them.
		com.torvinex.panda.proto.ClanFlagSettingTO flag = new com.torvinex.panda.proto.ClanFlagSettingTO();
		flag.flag = "FlagBasic01";
		flag.flagColor = "red";
		flag.flagIcon = "EmblemMachine";
		flag.flagIconColor = "green";

		Debug.Log("Fake hall of fame");

        com.torvinex.panda.proto.ContestResultTO war1 = new com.torvinex.panda.proto.ContestResultTO();
        war1.contestId = "AVE1";
        war1.score = 90000;
        war1.clanId = "ae34w3rwererfwerwerf";
        war1.clanName = "World Rockers";
        war1.flag = flag;

        com.torvinex.panda.proto.ContestResultTO war2 = new com.torvinex.panda.proto.ContestResultTO();
        war2.contestId = "WB1";
        war2.score = 90000;
        war2.clanId = "ae3434w3rwererfwerwerf";
        war2.clanName = "Camels";
        war2.flag = flag;

		com.torvinex.panda.proto.ContestResultTO war3 = new com.torvinex.panda.proto.ContestResultTO();
		war3.contestId = "WB2";
		war3.score = 90000;
		war3.clanId = "13ae34w3rwererfwerwerf";
		war3.clanName = "Party";
		war3.flag = flag;

		// This player result leaves the flag unset, unlike the clan results above.
		com.torvinex.panda.proto.ContestResultTO battle1 = new com.torvinex.panda.proto.ContestResultTO();
		battle1.contestId = "PT1_GOLD";
		battle1.score = 90000;
        battle1.playerName = "Test Player";
		battle1.clide = "testplayer1";

        GameManager.instance.profile.ContestResults.Add(war1);
        GameManager.instance.profile.ContestResults.Add(war2);
		GameManager.instance.profile.ContestResults.Add(war3);
		GameManager.instance.profile.ContestResults.Add(battle1);
	}
}
