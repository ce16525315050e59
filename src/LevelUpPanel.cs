/*
 * Shows a badge change on level-up. ShowForLevel looks up the badges for the previous and new
 * levels and queues the panel only when both exist and differ; SetBadges then fills the message
 * and images and starts a crossfade. Update drains radialFill at 2 per second, so the old badge's
 * fill falls while the new badge's rises. If SetBadges has not run by Start, the panel falls back
 * to the first two configured badges.
 */
using System;
using com.torvinex.panda.proto;
using UnityEngine;

public class LevelUpPanel : MonoBehaviour
{

    public UILabel messageLabel;

    public UIImageWithPathSymbol NewLevel;
    public UIImageWithPathSymbol OldLevel;

    public UISprite OldLevelRadial;
    public UISprite NewLevelRadial;
    private float radialFill;

    private bool badgesSet;

    // Use this for initialization
    void Start()
    {
        if (!badgesSet && GameManager.instance.gameConfig.badges.Count > 1)
        {
            BadgeTemplate prevBadge = GameManager.instance.gameConfig.badges[0];
            BadgeTemplate newBadge = GameManager.instance.gameConfig.badges[1];

            SetBadges(prevBadge, newBadge);
        }
    }

    private void SetBadges(BadgeTemplate prevBadge, BadgeTemplate newBadge)
    {
        this.badgesSet = true;

        if (!String.IsNullOrEmpty(newBadge.descKey))
        {
            this.messageLabel.text = Lang.GetString(newBadge.descKey);
        }
        else
        {
            this.messageLabel.text = String.Empty;
        }

        if (NewLevel)
        {
            NewLevel.SetPath(newBadge.uiImage);
        }

        if (OldLevel)
        {
            OldLevel.SetPath(prevBadge.uiImage);
        }

        // Update subtracts 2 per second, so 2.2 reaches 1 after 0.6 seconds and 0 after 1.1
        // seconds.
        this.radialFill = 2.2f;
    }
    // Update is called once per frame
    void Update()
    {
        // The last frame can take the value slightly below zero, after which it stops decreasing.
        if (this.radialFill > 0)
        {
            this.radialFill -= Time.deltaTime * 2.0f;
        }

        if (OldLevelRadial != null)
        {
            OldLevelRadial.fillAmount = this.radialFill;
        }

        if (NewLevelRadial != null)
        {
            NewLevelRadial.fillAmount = 1 - this.radialFill;
        }
    }

    public void Close()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    public static void ShowForLevel(int level)
    {
        // Level 1 looks up level 0 as its previous badge. When two levels share one badge object,
        // no panel is shown.
        int previousLevel = level - 1;


        BadgeTemplate prevBadge = GameManager.instance.gameConfig.FindBadgeForXpLevel(previousLevel);
        BadgeTemplate newBadge = GameManager.instance.gameConfig.FindBadgeForXpLevel(level);

        if (prevBadge != null && newBadge != null && prevBadge != newBadge)
        {
            GameUiPanel panel = RootUI.QueuePanelOnRoot("UI/LevelUpPanel", null);
            LevelUpPanel newPanel = panel.GetComponent<LevelUpPanel>();
            newPanel.SetBadges(prevBadge, newBadge);
        }
    }
}
