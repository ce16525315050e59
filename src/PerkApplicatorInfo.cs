/// <summary>
/// What a personal perk lookup is for: the perks whose refId is Id, whose refType is Type, and
/// (when Group is set) whose group is Group or empty. Identity names the asker in the log.
/// </summary>
public class PerkApplicatorInfo
{
	public string Identity;
	public string Group;
	public string Type;
	public string Id;

	public PerkApplicatorInfo(string identity, string group, string type, string id)
	{
		Identity = identity;
		Group = group;
		Type = type;
		Id = id;
	}
}
