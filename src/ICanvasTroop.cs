/// <summary>
/// Troop contract covering donation state, portal travel, current target, parent entity and
/// immediate removal.
/// </summary>
internal interface ICanvasTroop
{
	bool IsDonation();

	void SetDonation();

	bool CanBeDonated();

	void HeadToPortalForDonation();

	ITileEntityTarget CurrentTarget
	{
		get;
	}

	TileEntity GetParent();

	void RemoveNow();
}
