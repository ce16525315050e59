/// <summary>
/// Adds no members; all behavior comes from SymbolDefinition.
/// </summary>
public class LoadingSymbol : SymbolDefinition
{
}
