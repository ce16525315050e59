/*
 * Applies a clan role change from a notification: Process updates the clan's role record, and when
 * the changed member's clide matches the profile's, it also updates the profile's own role.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class ClanRoleChangedItem : BaseFeedItem
{
	ClanRoleChangeTO roleTO = null;
	
	public ClanRoleChangedItem ()
	{
	}
	
	public override bool Process (bool isHistoric)
	{
		UserProfile profile = GameManager.instance.profile;
		if (profile == null || this.roleTO == null) 
		{
			return false;
		}
		
		Clan clan = profile.GetClan();
		if (clan != null)
		{
			clan.UpdateClanRole(this.roleTO);
		}
		
		if (this.roleTO.clide == profile.clide)
		{
			profile.SetClanRole(this.roleTO.clanRole);
		}
		
		return false;
	}
	
	public static ClanRoleChangedItem CreateFromNotification (NotificationTO to)
	{
		ClanRoleChangedItem item = new ClanRoleChangedItem();
		item.roleTO = to.clanRolesChanged;
		return item;
	}
}
