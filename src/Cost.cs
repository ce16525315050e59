/// <summary>
/// A class for keeping track of a cost in a typed variable instead of a string
/// </summary>
public class Cost
{
	/// <summary>
	/// Default constructor leaves amount 0 and resource at the enum's default.
	/// </summary>
	public int amount;
	public ResourceTypes resource;

	public Cost() {}

	public Cost(int amount, ResourceTypes resource)
	{
		this.amount = amount;
		this.resource = resource;
	}

	public string GetLocalString()
	{
		// e.g. amount 1500 renders as "1,500" followed by the localized resource name.
		return StringUtils.AddCommasToNumber(amount) + " " + ResourceTypesUtil.GetLocalizedResourceName(resource);
	}
	
	public string GetLocalResourceName()
	{
		return ResourceTypesUtil.GetLocalizedResourceName(resource);
	}

	public string GetAmountString()
	{
		return StringUtils.AddCommasToNumber(amount);
	}

	public com.torvinex.panda.proto.ResourceTO ToResourceTransferObject() 
	{
		com.torvinex.panda.proto.ResourceTO res = new com.torvinex.panda.proto.ResourceTO ();
		res.resourceType = ResourceTypesUtil.ToTransferObject(resource);
		res.amount = amount;
		return res;
	}
}
