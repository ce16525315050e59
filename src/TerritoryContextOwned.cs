using UnityEngine;

public class TerritoryContextOwned : MonoBehaviour
{
    public UILabel ClanNameLabel;
    public ClanFlagSymbol ClanFlag;

	/// <summary>
	/// clan must not be null; the name label dereferences it directly.
	/// </summary>
	public void SetOwner(Clan clan)
    {
        // Update the clan flag
        if ((bool)ClanFlag)
        {
            ClanFlag.SetClan(clan);
        }

        // Update the clan name
        if ((bool)ClanNameLabel)
        {
            ClanNameLabel.text = clan.GetName();
        }
    }
}
