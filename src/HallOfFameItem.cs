/*
 * Fills one hall-of-fame row. SetContestResult finds the contest template by id and builds a
 * ContestHelper from it. The helper supplies the winner name, contest name and header image, and
 * the date comes from the template's registration end. The clan flag is shown when a flag symbol
 * is assigned.
 */
using System.Collections.Generic;
using UnityEngine;

public class HallOfFameItem : MonoBehaviour
{
    public UILabel winnerLabel;
    public UILabel contestNameLabel;
    public UILabel contestDateLabel;

    public ClanFlagSymbol flag;

    public UIImageWithPathSymbol contestHeaderImage;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetContestResult(com.torvinex.panda.proto.ContestResultTO contestResult)
    {
        // The template must exist, since registrationEnd is read from it below.
        com.torvinex.panda.proto.ContestTemplate contestTemplate = GameManager.instance.gameConfig.FindContestById(contestResult.contestId);
        ContestHelper helper = ContestHelper.Create(contestTemplate);
        string name = helper.GetWinnerName(contestResult);

        winnerLabel.text = Lang.GetString("halloffame_winner", new Dictionary<string, string> { { "name", name } });
        contestNameLabel.text = helper.GetContestName();
        // registrationEnd is a Unix timestamp, shown as a short date in the current culture.
        contestDateLabel.text = DateUtils.UnixTimeStampToDateTime(contestTemplate.registrationEnd).ToShortDateString();

        ContestHelper.SetLeaderboardImage(contestHeaderImage, helper);

        if (flag)
        {
            flag.gameObject.SetActive(true);
            flag.SetClanSettingsAndId(contestResult.clanId, contestResult.flag);
        }
    }
}
