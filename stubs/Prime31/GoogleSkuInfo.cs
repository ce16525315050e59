// Stand-in for Prime31's Google in-app billing plugin (GoogleSkuInfo): a store product's details as the store sends them.
public class GoogleSkuInfo
{
	public string price;
}
