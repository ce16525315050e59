/// <summary>
/// Which figure an icon label shows: honor, donations or war points.
/// </summary>
public enum LabelWithIconType
{
	Honor,
	Donations,
	WarPoints
}
