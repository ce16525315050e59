/*
 * One leaderboard row that has two variants. Only one is active at a time, and the highlighted one
 * is used for the player's own clan.
 */
using UnityEngine;

public class ClanTournamentLeaderboardItem : MonoBehaviour
{
    #region Editor

    public ClanTournamentLeaderboardSubItem highlightItem;
    public ClanTournamentLeaderboardSubItem regularItem;

    #endregion

    #region Unity LifeCycle

    // Use this for initialization
    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {

    }

    #endregion

    /// <summary>
    /// The rank is passed to the active variant unchanged; the inactive one is hidden but not
    /// updated.
    /// </summary>
    public void SetClan(com.torvinex.panda.proto.ClanLeaderboardTO clan, int rank, bool isPlayer)
    {
        if (isPlayer)
        {
            highlightItem.gameObject.SetActive(true);
            regularItem.gameObject.SetActive(false);
            highlightItem.SetClan(clan, rank);
        }
        else
        {
            regularItem.gameObject.SetActive(true);
            highlightItem.gameObject.SetActive(false);
            regularItem.SetClan(clan, rank);
        }
    }
}
