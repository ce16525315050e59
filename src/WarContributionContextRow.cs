using UnityEngine;

// Token: 0x020005BD RID: 1469
public class WarContributionContextRow : MonoBehaviour
{
    // Token: 0x060031BF RID: 12735 RVA: 0x0017CA58 File Offset: 0x0017AC58
    public void Set(int pos, string name, int points, bool isSelf)
    {
        // The position is shown as given, so any 0 or 1 base comes from the caller.
        this.PositionLabel.text = pos.ToString();
        this.NameLabel.text = name;
        this.PointsLabel.text = StringUtils.AddCommasToNumber(points);
        // Colours change only for the player's own row; a reused row keeps its highlight if isSelf
        // later turns false.
        if (isSelf)
        {
            this.PositionLabel.color = this.SelfHighlightColor;
            this.NameLabel.color = this.SelfHighlightColor;
            this.PointsLabel.color = this.SelfHighlightColor;
        }
    }

    // Token: 0x04002A8E RID: 10894
    public UILabel PositionLabel;

    // Token: 0x04002A8F RID: 10895
    public UILabel NameLabel;

    // Token: 0x04002A90 RID: 10896
    public UILabel PointsLabel;

    // Token: 0x04002A97 RID: 10903
    public Color SelfHighlightColor = Color.red;
}
