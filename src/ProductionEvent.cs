/// <summary>
/// The production queue changed; the item is the one just produced, if any.
/// </summary>
public delegate void ProductionEvent(ProductionItem itemJustProduced);
