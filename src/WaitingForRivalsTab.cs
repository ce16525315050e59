using UnityEngine;

public class WaitingForRivalsTab : MonoBehaviour
{
    // Token: 0x0600368A RID: 13962 RVA: 0x0019DFF8 File Offset: 0x0019C1F8
    private void Awake()
    {
    }

    // Token: 0x0600368B RID: 13963 RVA: 0x0019DFF8 File Offset: 0x0019C1F8
    private void Update()
    {
    }

    // Token: 0x0600368C RID: 13964 RVA: 0x0019E00C File Offset: 0x0019C20C
    public void Populate(ClanWar war)
    {
        // The war argument is unused; the texts are fixed no matter which war is waiting.
        this.headerLabel.text = Lang.GetString("WaitingForRivalsHeader", null, true);
        this.descLabel.text = Lang.GetString("TwWaitingForRivalsDesc", null, true);
    }

    // Token: 0x0400315D RID: 12637
    public UILabel headerLabel;

    // Token: 0x0400315E RID: 12638
    public UILabel descLabel;

    // Token: 0x04003165 RID: 12645
    public SimpleButtonSymbol button;
}
