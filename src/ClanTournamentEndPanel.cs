/*
 * Shows the end-of-tournament panel for a clan. AddToRootUI queues the panel prefab, gives it the
 * feed and the reward symbol prefab, then fills the title, the rank subtitle and the reward
 * symbols. Each tournament reward (five currencies, buildings, tokens) is turned into a generated
 * ContestRewardTemplate, so the shared ContestRewardDisplaySymbol can show it. The number of
 * symbols added drives the prize subtitle. Closing processes the queued notification for the feed
 * and then destroys the panel.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using com.torvinex.panda.proto;


public class ClanTournamentEndPanel : GameUiPanel
{
    #region editor variables

    public UILabel TitleLabel = null;

    public UILabel SubTitleRankLabel = null;
    public UILabel SubTitlePrizesLabel = null;

    public UIGrid RewardGrid = null;
    public GameObject RewardPrefab = null;

    #endregion

    #region member variables
    FeedClanTournamentEnded feed;

    #endregion

    #region static
    public static ClanTournamentEndPanel AddToRootUI(FeedClanTournamentEnded ctEndFeed)
    {
        // The panel is queued on the root UI. If its prefab lacks this component, null is returned
        // and nothing is filled in.
        GameObject panelObj = RootUI.QueuePanelOnRoot("UI/AllianceTournamentWonPanel", null).gameObject;
        ClanTournamentEndPanel panelScript = panelObj.GetComponent<ClanTournamentEndPanel>();

        if(panelScript != null)
        {
            panelScript.feed = ctEndFeed;
            // The reward symbol prefab always comes from Resources, replacing any value set in the
            // editor, and it must be set before Populate.
            panelScript.RewardPrefab = Resources.Load("UI/Symbols/AllianceTournamentRewardSymbol") as GameObject;
            panelScript.Populate();
        }

        return panelScript;
    }
    #endregion

    #region Private Methods
    private void Populate()
    {
        if(feed != null)
        {
            // A null reward template makes CreateRewardSymbols add nothing, so the prize subtitle
            // shows the "none" text.
            ClanTournamentRewardTemplate rewardTemplate = feed.GetClanTournamentRewardTemplate();
            SetTitle();
            SetFinalPosition();
            CreateRewardSymbols(rewardTemplate);
        }
    }

    private void SetTitle()
    {
        if(TitleLabel != null)
        {
            // With a template the header names the tournament through its localized name key;
            // without one it falls back to a generic title.
            ClanTournamentTemplate ctTemplate = feed.GetClanTournamentTemplate();
            if(ctTemplate != null)
            {
                TitleLabel.text = Lang.GetString("ClanTournamentOverHeader", new Dictionary<string, string>() { { "tournamentname", Lang.GetString(ctTemplate.nameKey) } });
            }
            else
            {
                TitleLabel.text = Lang.GetString("clanTournamentEndedTitle");
            }
        }
    }

    private void SetFinalPosition()
    {
        if(SubTitleRankLabel != null)
        {
            String idString = "clanTournamentFinishedPosition";
            // Picks the localization key for the ordinal suffix from the last digit of the
            // position. Example: position 21 gives remainder 1 and the key
            // "clanTournamentFinishedPosition1", while position 4 keeps the base key.
            int lastDigitPosition = feed.GetClanTournamentPosition() % 10;
            switch (lastDigitPosition)
            {
                case 1:
                case 2:
                case 3:
                    idString += lastDigitPosition;
                    break;
                default:
                    break;
            }

            Dictionary<string, string> placeholders = new Dictionary<string, string>()
            {
                { "clanname", feed.GetClanName() },
                { "position",  "" + feed.GetClanTournamentPosition()},
            };


            SubTitleRankLabel.text = Lang.GetString(idString, placeholders);
        }
    }

    /// <summary>
    /// Zero, one and more prizes use three different strings, and only the plural one gets the
    /// count.
    /// </summary>
    private void SetPrizeLabel(int prizeCount)
    {
        if(SubTitlePrizesLabel != null)
        {
            if(prizeCount == 0)
            {
                SubTitlePrizesLabel.text = Lang.GetString("ContestOverSubtitleNone");
            }
            else if(prizeCount == 1)
            {
                SubTitlePrizesLabel.text = Lang.GetString("ContestOverSubtitleSingle");
            }
            else
            {
                SubTitlePrizesLabel.text = Lang.GetString("ContestOverSubtitle", new Dictionary<string, string>() { { "num", prizeCount.ToString() } });
            }
        }
    }

    /// <summary>
    /// Copies only the shared fields from the tournament reward and prefixes its id, so generated
    /// ids do not clash with real contest reward ids. Callers set the type, object and quantity.
    /// </summary>
    private ContestRewardTemplate CreateBasicFakeContestReward(ClanTournamentRewardTemplate reward)
    {
        ContestRewardTemplate fakeTemplate = null;

        fakeTemplate = new ContestRewardTemplate()
        {
            id = "Generated_CTRT_" + reward.id,
            contestId = reward.clanTournamentId,
            leaderboardPositionRange = reward.leaderboardPositionRange,
            rewardImage = reward.rewardImage
        };

        return fakeTemplate;
    }

    private void AddResourceReward(ClanTournamentRewardTemplate reward, ResourceTypes resourceType, int quantity, ref int itemCount)
    {
        // A zero or negative quantity adds no symbol. The reward object is the lowercased enum
        // name, e.g. Gold becomes "gold".
        if(quantity > 0)
        {   
            ContestRewardTemplate fakeTemplate = CreateBasicFakeContestReward(reward);
            
            fakeTemplate.rewardType = "currency";
            fakeTemplate.rewardObject = resourceType.ToString().ToLower();
            fakeTemplate.rewardQuantity = quantity;

            this.AddReward(fakeTemplate, ref itemCount);
        }
    }

    private void AddReward(ContestRewardTemplate fakeTemplate, ref int itemCount)
    {
        if(fakeTemplate != null)
        {
            // The symbol is counted only if it has the display component. Otherwise it is
            // destroyed, so itemCount matches the symbols actually shown.
            GameObject symbol = NGUITools.AddChild(RewardGrid.gameObject, RewardPrefab);
            if(symbol != null)
            {
                ContestRewardDisplaySymbol script = symbol.GetComponent<ContestRewardDisplaySymbol>();
                if(script != null)
                {
                    script.SetReward(fakeTemplate, ContestRewardDisplaySymbol.RewardState.Won);
                    itemCount += 1;
                }
                else
                {
                    DestroyObject(symbol);
                }
            }
        }
    }

    /// <summary>
    /// Symbols are added in a fixed order: the five currencies, then buildings, then tokens.
    /// itemCount is passed by reference through every helper.
    /// </summary>
    private void CreateRewardSymbols(ClanTournamentRewardTemplate reward)
    {
        int itemCount = 0;
        if(reward != null && RewardPrefab != null && RewardGrid != null)
        {

            AddResourceReward(reward, ResourceTypes.Solid,   reward.rewardSolid, ref itemCount);
            AddResourceReward(reward, ResourceTypes.Liquid,  reward.rewardLiquid, ref itemCount);
            AddResourceReward(reward, ResourceTypes.Gas,     reward.rewardGas, ref itemCount);
            AddResourceReward(reward, ResourceTypes.Gold,    reward.rewardGold, ref itemCount);
            AddResourceReward(reward, ResourceTypes.Premium, reward.rewardPremium, ref itemCount);

            if(!string.IsNullOrEmpty(reward.buildingIds))
            {
                // Splits on commas and ignores whitespace around them, e.g. "a, b ,c" gives "a",
                // "b" and "c". Each id becomes one symbol with quantity 1.
                string[] buildings = System.Text.RegularExpressions.Regex.Split(reward.buildingIds, @"\s*,\s*");
                foreach(string buildingId in buildings)
                {
                    ContestRewardTemplate fakeTemplate = CreateBasicFakeContestReward(reward);
                    fakeTemplate.rewardType = "building";
                    fakeTemplate.rewardObject = buildingId;
                    fakeTemplate.rewardQuantity = 1;

                    this.AddReward(fakeTemplate, ref itemCount);
                }
            }

            if(!string.IsNullOrEmpty(reward.tokenIds))
            {
                string[] tokens = System.Text.RegularExpressions.Regex.Split(reward.tokenIds, @"\s*,\s*");
                foreach (string tokenId in tokens)
                {
                    ContestRewardTemplate fakeTemplate = CreateBasicFakeContestReward(reward);
                    fakeTemplate.rewardType = "contestUnlock";
                    fakeTemplate.rewardObject = tokenId;
                    fakeTemplate.rewardQuantity = 1;

                    this.AddReward(fakeTemplate, ref itemCount);
                }
            }


            // Centres the row of symbols by shifting the grid left by half of (count - 1) cell
            // widths. Example: 3 items at cellWidth 100 shift by -100. With 0 items the shift is
            // +50, but the grid is empty.
            RewardGrid.Reposition();
            Vector3 position = RewardGrid.transform.localPosition;
            position.x -= RewardGrid.cellWidth * (itemCount - 1) * 0.5f;
            RewardGrid.transform.localPosition = position;
        }

        // Runs even when the guard above fails, in which case the count is 0.
        SetPrizeLabel(itemCount);
    }


    private void RankingClicked()
    {
        if (feed != null)
        {
            // Opens the finished leaderboard for this tournament; does nothing if the feed or
            // template is missing.
            ClanTournamentTemplate ctTemplate = feed.GetClanTournamentTemplate();
            if (ctTemplate != null)
            {
                ClanTournamentFinishedLeaderboardPanel.Show(ctTemplate.id);
            }
        }

    }

    private void ContinueClicked()
    {
        Close();
    }

    private void Close()
    {
        // The notification is claimed before the panel is destroyed, so closing always processes
        // the feed.
        ClaimNotification();

        Destroy(gameObject);
    }

    private void ClaimNotification()
    {
        if(feed != null)
        {
            ProcessQueuedNotificationCommand command = new ProcessQueuedNotificationCommand(feed);
            command.execute();
        }
    }

    #endregion
}
