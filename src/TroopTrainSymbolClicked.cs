/// <summary>
/// Handler given the troop train symbol that was clicked.
/// </summary>
public delegate void TroopTrainSymbolClicked(TroopTrainSymbol item);
