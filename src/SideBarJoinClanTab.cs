using UnityEngine;

/// <summary>
/// The alliance side bar's content while the player has no clan: buttons to create a clan (the clan
/// settings panel in its creation mode) and to find one (suggested clans and search).
/// </summary>
public class SideBarJoinClanTab : MonoBehaviour
{
	public void OnCreateClicked()
	{
		ClanSettingsPanel.Show(null);
	}

	public void OnFindClicked()
	{
		FindClanPanel3.AddToRootUI();
	}
}
