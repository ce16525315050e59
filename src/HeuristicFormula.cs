/// <summary>
/// Path-finding distance heuristics numbered from 1: Manhattan is 1 through Custom1 at 6.
/// </summary>
public enum HeuristicFormula
{
	Manhattan = 1,
	MaxDXDY,
	DiagonalShortCut,
	Euclidean,
	EuclideanNoSQR,
	Custom1
}
