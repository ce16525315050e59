/// <summary>
/// Classifies a product type string by looking it up at level 1: a troop match is checked first, so
/// a type found as both counts as Troop, and a type found by neither is Unknown.
/// </summary>
public class TroopProductionUtils{

    public enum ProductKind{
        Troop,
        Variation,
        Unknown
    }
    public static ProductKind DecideProductKind(string productType){
        var result = ProductKind.Unknown;
        
        if (GameManager.instance.gameConfig.FindTroopByTypeAndLevel(productType, 1) != null) {
            result = ProductKind.Troop;
        } else if (GameManager.instance.gameConfig.FindTroopVariationByTypeAndLevel(productType, 1) != null) {
            result = ProductKind.Variation;
        }
        
        return result;
    }
}
