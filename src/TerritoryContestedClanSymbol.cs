/*
 * Shows one clan's standing on a contested territory node: its flag, its name, its points and a
 * progress bar. SetClan does all the work. A null clan hides the whole object. Otherwise each
 * widget is filled only if it is assigned. The bar shows either the exact points fraction or, when
 * UseText is set, one of four fixed fill levels.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class TerritoryContestedClanSymbol : SymbolDefinition
{
    public ClanFlagSymbol ClanFlag;
    public UILabel ClanName;
    public UILabel PointsGained;
    public UISlider ProgressBar;
    public ProgressBarViewComp ProgressBarView;
    public bool UseText;

    public void SetClan(TerritoryNodeClan clanNode, TerritoryNode node)
    {
        if (clanNode != null)
        {
            this.gameObject.SetActive(true);
            Clan clan = ClanHandler.GetInstance().FindClan(clanNode.ClanId);
            ClanFlagSettingTO settings = TerritoryWarHelper.GetFlagSettingsForClanId(clanNode.ClanId);

            if (ClanFlag)
            {
                // The territory state's flag settings win over the clan's own flag. If neither is
                // found, the flag is left as it was.
                if (settings != null)
                {
                    ClanFlag.SetClanSettingsAndId(clanNode.ClanId, settings);
                }
                else if (clan != null)
                {
                    ClanFlag.SetClan(clan);
                }
            }

            if (clan != null)
            {
                if (ClanName)
                {
                    ClanName.text = clan.GetName();
                }
            }

            int points = clanNode.Points;
            int pointsRequired = node.GetPointsRequired();
            if (PointsGained)
            {
                // In text mode the points label is hidden, but its text is still updated.
                UIUtils.SetActiveIfExists(PointsGained, !UseText);
                PointsGained.text = StringUtils.AddCommasToNumber(points);
            }

            if (ProgressBar)
            {
                if (UseText)
                {
                    // Example: 300 of 1000 points gives 0.3, which falls in the second bucket
                    // (15), so the slider is set to 15/40 = 0.375.
                    float amount = (float)points / (float)pointsRequired;
                    float value;
                    if (amount < Mathf.Epsilon)
                    {
                        value = 5;
                    }
                    else if (amount < 0.5f)
                    {
                        value = 15;
                    }
                    else if (amount < 0.8f)
                    {
                        value = 25;
                    }
                    else
                    {
                        value = 35;
                    }

                    ProgressBar.sliderValue = value / 40f;
                }
                else
                {
                    ProgressBar.sliderValue = (float)points / (float)pointsRequired;
                }
            }

            if (ProgressBarView != null)
            {
                // The list is cleared on every call so a reused symbol keeps no ranges from an
                // earlier clan. The player's own clan ends up with an empty list.
                ProgressBarView.TextInsteadOfNumbersRanges.Clear();
                if (clanNode.ClanId != GameManager.instance.profile.GetClanId())
                {
                    // These bounds match the slider buckets above (epsilon, 0.5, 0.8). The last
                    // range reaches 1.1, so a fraction of exactly 1.0 still falls inside a range.
                    ProgressBarView.TextInsteadOfNumbersRanges.Add(new ProgressBarViewComp.TextInsteadOfNumbersRange(-Mathf.Epsilon, Mathf.Epsilon, "TerritoryWarProgressNone", 0));
                    ProgressBarView.TextInsteadOfNumbersRanges.Add(new ProgressBarViewComp.TextInsteadOfNumbersRange(Mathf.Epsilon, 0.5, "TerritoryWarProgressSieging", 0.25));
                    ProgressBarView.TextInsteadOfNumbersRanges.Add(new ProgressBarViewComp.TextInsteadOfNumbersRange(0.5, 0.8, "TerritoryWarProgressHeavilySieging", 0.5));
                    ProgressBarView.TextInsteadOfNumbersRanges.Add(new ProgressBarViewComp.TextInsteadOfNumbersRange(0.8, 1.1, "TerritoryWarProgressFinalPush", 0.75));
                }
                ProgressBarView.SetValue(points, pointsRequired, false);
            }
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }
}
