/*
 * Builds the generic "can't afford" dialog for a resource cost, offering 1, 5 or 10 times that
 * cost. When includeExtras is false, each tier's amount is reduced by what the player already
 * holds, so tier 0 is exactly the shortfall. In that mode only tier 0 is shown. Clicking a tier
 * buys that exact amount through RequirementsHelper.BuyExactResource and passes the result back as
 * shouldSucceed.
 */
using System.Collections.Generic;

class CantAffordCostReason : RequirementFailedReason {

  const int NUM0 = 1;
  const int NUM1 = 5;
  const int NUM2 = 10;
  
  Cost cost;
  UserProfile profile;
  /// <summary>
  /// Selects between offering full multiples of the cost (true) and offering only the missing
  /// amount (false).
  /// </summary>
  bool includeExtras;
  PurchaseAnalyticContext context;
  string item;

  public CantAffordCostReason(Cost cost, UserProfile profile, bool includeExtras, PurchaseAnalyticContext context,
                              string item) {
    this.profile = profile;
    this.cost = cost;
    this.includeExtras = includeExtras;
    this.context = context;
    this.item = item;
  }

  /// <summary>
  /// Example with a cost of 200 and 150 held, without extras: index 0 gives 200 − 150 = 50, and
  /// index 1 gives 1000 − 150 = 850. With extras the results are 200 and 1000.
  /// </summary>
  Cost GetCostForIndex(int index) {
    Cost cost =
      new Cost(GetQuantityForIndex(index)*this.cost.amount,this.cost.resource);
    if( !includeExtras ) {
      cost.amount -= profile.GetResource(this.cost.resource);
    }
    return cost;
  }
  
  /// <summary>
  /// Unlike the troop variant, these quantities are not capped by the resource cap. Any index above
  /// 1 or below 0 gives 10.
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
    return ret;
  }
  
  /// <summary>
  /// Integer division of the resource cap by the unit cost; a zero cost.amount throws.
  /// </summary>
  int GetMaxBuildable() {
    int resourceCap = profile.GetResourceCap( cost.resource );
    int costOfBuilding = cost.amount;
    return resourceCap/costOfBuilding;
  }
  
  public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed) {
    var cost = GetCostForIndex(index); 
    // The purchase happens right away, and its result decides whether the requirement counts as
    // met.
    bool succeeded = RequirementsHelper.BuyExactResource(cost,profile,context,item);
    shouldBreak = false;
    shouldSucceed = succeeded;
  }

  /// <summary>
  /// Tiers 1 and 2 need includeExtras and a cap strictly above 5 or 10 units respectively. Tier 0
  /// is always offered.
  /// </summary>
  public override bool ShouldHaveOkButton(int index) {
    if( index == 0 )
      return true;
    else if( index == 1 ){
      int maxBuildable = GetMaxBuildable();
      return (maxBuildable > 5) && includeExtras;
      }
    else {
      int maxBuildable = GetMaxBuildable();
      return maxBuildable > NUM2 && includeExtras;
    }
  }

  public override string GetLangPrefix() {
    return "CantAfford";
  }

  public override string GetPrefabName() {
    return "UI/CantAffordPanel";
  }

  public override Dictionary<string, string> GetReplacements() {
    int currentResource = profile.GetResource(cost.resource);
    int needed = (cost.amount - currentResource);
    Cost neededCost = new Cost(needed,cost.resource);
    Cost currentResourceCost = new Cost(currentResource, cost.resource);
    return new Dictionary<string, string>() {
      { "resource", ResourceTypesUtil.GetLocalizedResourceName( cost.resource ) },
      { "cost"    , cost.GetLocalString() },
      { "needed"  , neededCost.GetLocalString() },
      { "have"    , currentResourceCost.GetLocalString() },
      { "quantity0", StringUtils.AddCommasToNumber(GetQuantityForIndex(0)) },
      { "quantity1", StringUtils.AddCommasToNumber(GetQuantityForIndex(1)) },
      { "quantity2", StringUtils.AddCommasToNumber(GetQuantityForIndex(2)) },
      { "cost0", string.Empty+GetCostForIndex(0).GetLocalString() } ,
      { "cost1", string.Empty+GetCostForIndex(1).GetLocalString() } ,
      { "cost2", string.Empty+GetCostForIndex(2).GetLocalString() } ,
      { "premium0", new Cost(RequirementsHelper.GetCostToBuyExactResource(GetCostForIndex(0)),ResourceTypes.Premium).GetLocalString()} ,
      { "premium1", new Cost(RequirementsHelper.GetCostToBuyExactResource(GetCostForIndex(1)),ResourceTypes.Premium).GetLocalString()} ,
      { "premium2", new Cost(RequirementsHelper.GetCostToBuyExactResource(GetCostForIndex(2)),ResourceTypes.Premium).GetLocalString()}  ,
      { "costName", cost.GetLocalResourceName()},
      { "neededName", neededCost.GetLocalResourceName()},
      { "haveName", currentResourceCost.GetLocalResourceName()},
      { "costAmount", cost.GetAmountString() },
      { "neededAmount", neededCost.GetAmountString() },
      { "haveAmount", currentResourceCost.GetAmountString()}
    };
  }

  public override bool OverwritesButtonText() {
    return false;
  }

  public override Cost GetButtonCost(int index) {
     return new Cost(RequirementsHelper.GetCostToBuyExactResource(GetCostForIndex(index)),ResourceTypes.Premium);
  }

  public override bool IsCostRelated() {
    return true;
  }
}
