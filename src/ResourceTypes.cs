/// <summary>
/// The first five values index UserProfile.resourceByType and the TileEntity resource components, so their order must stay. ResourceTypes_Count names the same value as COUNT ("all types" in change events).
/// </summary>
public enum ResourceTypes
{
	Solid,
	Liquid,
	Premium,
	Gas,
	Gold,
	COUNT,
	ResourceTypes_Count = COUNT,
	Torches,
	Coins
}
