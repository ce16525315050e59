/// <summary>
/// Owner sides valued 0 and 1; Owner_Count follows with 2.
/// </summary>
public enum OwnerType
{
	Owner_Defence,
	Owner_Offence,
	Owner_Count
}
