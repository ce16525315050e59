/// <summary>
/// Holds a reward amount of one resource type and the space available for it; lossAmount is the
/// part that won't fit, so a reward of 500 with 300 space gives 200.
/// </summary>
public class ResourceOverflowWarning
{
	public readonly ResourceTypes type;
	public readonly int space;
	public readonly int rewardAmount;


	public ResourceOverflowWarning(ResourceTypes type, int space, int rewardAmount) {
		this.type = type;
		this.space = space;
		this.rewardAmount = rewardAmount;
	}

	public int lossAmount {
		get {
			return rewardAmount - space;
		}
	}
}
