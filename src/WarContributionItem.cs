/*
 * Fills one member row of the war contribution list with the position, name, contribution points,
 * level and role, each only when its widget is assigned.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class WarContributionItem : MonoBehaviour
{	
	public UILabel Position;           // Text containing the clan's position
	public UILabel Name;               // Text containing the name of the clan
	public MoreInfoButtonSymbol InfoButton;         // Button to view clan details
	public UILabel RoleName;
	public PlayerLevelSymbol level;
	public LabelWithIconSymbol LabelSymbol;
	
	public void SetMember(ClanMember member, int pos)
	{
		if (this.Position)
		{
			Position.text = ""+pos;
		}
		
		if (this.Name)
		{
			Name.text = member.username;
		}
		
		if ( LabelSymbol ) {
			LabelSymbol.Set( LabelWithIconType.WarPoints, member.contributionPoints );
		}

		if (level)
		{
			level.SetXpLevel(member.level);
		}

		if (RoleName)
		{
            RoleName.text = member.GetClanRoleName();
		}

		if (this.InfoButton)
		{
			// The player's own row hides the info button. Other rows get a left-aligned popup for
			// that member.
			if (member.clide == GameManager.instance.profile.clide)
			{
                UIUtils.SetActiveIfExists(InfoButton, false);
			}
			else
			{
				InfoButton.popupHandle.leftAligned = true;
				InfoButton.SetUser(member.clide, member.username);
			}
		}
	}
}
