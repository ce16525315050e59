/// <summary>
/// Highlight levels from Low to High, with Off last at 3.
/// </summary>
public enum TerritoryHighlightIntensity
{
	Low,
	Medium,
	High,
	Off
}
