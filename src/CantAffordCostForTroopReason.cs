/*
 * Builds the dialog shown when a troop's resource cost can't be paid, offering three tiers of 1,
 * 10 or 50 times that cost. Each tier is capped at how many units the player's resource cap can
 * hold, and GetCostForIndex scales the unit cost by that capped quantity. The resulting tier costs
 * feed the text replacements, the premium prices on the buttons, the tier images and the
 * buy-resource panel opened on a click. Clicking a tier never buys anything here and always
 * reports no success.
 */
using System.Collections.Generic;

class CantAffordCostForTroopReason : RequirementFailedReason {
  
  const int NUM0 = 1;
  const int NUM1 = 10;
  const int NUM2 = 50;
  
  /// <summary>
  /// Per-unit troop cost; every tier amount is a whole multiple of it.
  /// </summary>
  Cost cost;
  UserProfile profile;
  TroopTemplate troop;
  PurchaseAnalyticContext context;
  string item;

  public CantAffordCostForTroopReason(Cost cost, UserProfile profile, TroopTemplate troop, PurchaseAnalyticContext context,
                                      string item) {
    this.profile = profile;
    this.cost = cost;
    this.troop = troop;
    this.context = context;
    this.item = item;
  }

  /// <summary>
  /// Uses the capped quantity, so with a cap of 1000 and a unit cost of 30, index 2 gives 33 × 30 =
  /// 990, not 50 × 30.
  /// </summary>
  Cost GetCostForIndex(int index) {
    return new Cost(GetQuantityForIndex(index)*cost.amount,cost.resource);
  }
  
  /// <summary>
  /// Index 0 maps to 1 and index 1 to 10; any other index, including negatives, maps to 50. The
  /// result is then lowered to what the resource cap allows.
  /// </summary>
  int GetQuantityForIndex(int index) {
    int ret = 0;
    if(index == 0) {
      ret = NUM0;
    }else if(index == 1) {
      ret = NUM1;
    }else{
      ret = NUM2;
    }
    int maxBuildable = GetMaxBuildable();
    if(ret > maxBuildable) {
      ret = maxBuildable;
    }
    return ret;
  }
  
  /// <summary>
  /// Integer division, so a cap of 1000 at 30 each gives 33. A zero cost.amount throws
  /// DivideByZeroException, so the cost must be positive.
  /// </summary>
  int GetMaxBuildable() {
    int resourceCap = profile.GetResourceCap( cost.resource );
    int costOfBuilding = cost.amount;
    return resourceCap/costOfBuilding;
  }
  
  public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed) {
    var cost = GetCostForIndex(index);
    shouldBreak = false;
    // The premium price for the panel comes from BuyResourceAlgorithm, while the labels and
    // GetButtonCost use RequirementsHelper.GetCostToBuyExactResource.
    int costToBuyResource = BuyResourceAlgorithm.GetCostToBuyResource(cost.resource,cost.amount);
    BuyResourcePanel.AddToRootUI(cost,new Cost(costToBuyResource,ResourceTypes.Premium),context,item);
    // The purchase is left to the opened panel, so this reason reports no success on its own.
    shouldSucceed = false;
  }

  /// <summary>
  /// Tier 0 always shows. Tiers 1 and 2 show only when the cap strictly exceeds their quantity, so
  /// a cap of exactly 10 units hides tier 1.
  /// </summary>
  public override bool ShouldHaveOkButton(int index) {
    if( index == 0 )
      return true;
    else if( index == 1 ){
      int maxBuildable = GetMaxBuildable();
      return maxBuildable > NUM1;
      }
    else {
      int maxBuildable = GetMaxBuildable();
      return maxBuildable > NUM2;
    }
  }

  public override string GetLangPrefix() {
    return "CantAffordTroop";
  }

  public override string GetPrefabName() {
    return "UI/CantAffordTroop";
  }

  public override Dictionary<string, string> GetReplacements() {
    int currentResource = profile.GetResource(cost.resource);
    // The shortfall against the player's current stock of the resource.
    int needed = (cost.amount - currentResource);
    Cost neededCost = new Cost(needed,cost.resource);
    Cost currentResourceCost = new Cost(currentResource, cost.resource);
    return new Dictionary<string, string>() {
      { "resource", ResourceTypesUtil.GetLocalizedResourceName( cost.resource ) },
      { "cost"    , cost.GetLocalString() },
      { "needed"  , neededCost.GetLocalString() },
      { "have"    , currentResourceCost.GetLocalString() },
      { "quantity0", string.Empty+GetQuantityForIndex(0) },
      { "quantity1", string.Empty+GetQuantityForIndex(1) },
      { "quantity2", string.Empty+GetQuantityForIndex(2) },
      { "cost0", string.Empty+GetCostForIndex(0).GetLocalString() } ,
      { "cost1", string.Empty+GetCostForIndex(1).GetLocalString() } ,
      { "cost2", string.Empty+GetCostForIndex(2).GetLocalString() } ,
      { "premium0", new Cost(RequirementsHelper.GetCostToBuyExactResource(GetCostForIndex(0)),ResourceTypes.Premium).GetLocalString()} ,
      { "premium1", new Cost(RequirementsHelper.GetCostToBuyExactResource(GetCostForIndex(1)),ResourceTypes.Premium).GetLocalString()} ,
      { "premium2", new Cost(RequirementsHelper.GetCostToBuyExactResource(GetCostForIndex(2)),ResourceTypes.Premium).GetLocalString()} ,
      { "troop"   , troop.GetLocalName()}
    };
  }

  public override bool OverwritesButtonText() {
    return false;
  }

  public override Cost GetButtonCost(int index) {
     return new Cost(RequirementsHelper.GetCostToBuyExactResource(GetCostForIndex(index)),ResourceTypes.Premium);
  }

  public override string GetImagePath(int index) {
    var cost = GetCostForIndex(index);
    // Premium costs get no image. Any other resource that isn't Liquid falls back to Solid, e.g.
    // index 2 of a solid cost gives "jpgs/Store/FillSolid2".
    if(cost.resource == ResourceTypes.Premium) {
      return null;
    }
    string res = cost.resource == ResourceTypes.Liquid ? "Liquid" : "Solid";
    return "jpgs/Store/Fill" + res + index;
  }

  public override bool IsCostRelated() {
    return true;
  }
  
}
