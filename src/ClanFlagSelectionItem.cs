/*
 * Displays one selectable clan flag option, either a symbol drawn through FlagSymbol or a color
 * swatch, with an on/off selection marker, and forwards clicks to whatever callback the owner
 * assigned.
 */
using UnityEngine;

public delegate void ClanFlagSelectionItemClick(ClanFlagSelectionItem selecteditem);

public class ClanFlagSelectionItem : MonoBehaviour  {
    public ClanFlagSymbol FlagSymbol;
    public UISprite ColorSprite;
    public GameObject SelectedGo;
    /// <summary>
    /// Called from OnClick with this item; if left null, clicks are ignored.
    /// </summary>
    public ClanFlagSelectionItemClick OnClickCallback;
    public com.torvinex.panda.proto.ClanFlagSprite FlagSprite
    {
        get;
        private set;
    }

    public com.torvinex.panda.proto.ClanFlagColor FlagColor
    {
        get; 
        private set;
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetFlagSprite(com.torvinex.panda.proto.ClanFlagSprite flagSprite, bool selected)
    {
        FlagSprite = flagSprite;

        // Builds fresh settings with only the flag symbol set, then draws them.
        FlagSettings flagSettings = new FlagSettings(null);
        flagSettings.flag = flagSprite.sprite;
        FlagSymbol.DrawUsingSettings(flagSettings);

        SetSelected(selected);
    }

    public void SetFlagColor(com.torvinex.panda.proto.ClanFlagColor flagColor)
    {
        FlagColor = flagColor;
        // The proto color string is parsed as hex to tint the swatch.
        ColorSprite.color = StringUtils.GetColorFromHexString(flagColor.color);
    }

    public void SetSelected(bool isSelected)
    {
        // Selection is shown only by toggling this marker object.
        SelectedGo.SetActive(isSelected);
    }

    private void OnClick()
    {
        if (OnClickCallback != null)
        {
            OnClickCallback(this);
        }
    }
}
