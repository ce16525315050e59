/// <summary>
/// Images of rewards.
/// </summary>
public static class RewardImageUtils
{
	/// <summary>
	/// Shows the resource's icon sprite.
	/// </summary>
	public static void PopulateImageForResourceType(UIImageWithPathSymbol image, ResourceTypes resourceType)
	{
		image.SetPath(ResourceTypesUtil.GetIconName(resourceType));
	}
}
