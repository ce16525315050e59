/*
 * Fills a battle node's info panel: it looks up the player's saved progress for the node's
 * template, shows the earned stars and a victory or battle caption, and shows the solid and liquid
 * resources still left, which are the template totals minus what progress records as stolen.
 */
using UnityEngine;
using com.torvinex.panda.proto;

[RequireComponent(typeof(StarsEarnedViewComp))]
public class BattleNodeInfoView : MonoBehaviour {
    
	public UILabel label;
	public CurrencyLabelSymbol SolidAmountLabel;
	public CurrencyLabelSymbol LiquidAmountLabel;

	public void SetNode (BattleNode node)
	{
		StarsEarnedViewComp stars = this.GetComponent<StarsEarnedViewComp> ();
		NodeTemplate template = node.nodeTemplate;

		int liquidStolen = 0;
		int solidStolen = 0;
		
		NodeProgress progress = GameManager.instance.profile.NodeProgression.GetNodeProgress (template.id);
		
		if (progress != null) {
			liquidStolen = progress.liquidStolen;
			solidStolen = progress.solidStolen;

			stars.SetStars (progress.stars);
			
			if (progress.stars >= 3) {
				label.text = Lang.GetString ("BattleNodeEpicVictory");
			} else {
				label.text = Lang.GetString ("BattleNodeVictory");
			}
		} else {
			stars.SetStars (0);
			label.text = Lang.GetString ("BattleNodeBattle");
		}
		
		// With no progress, both stolen amounts stay 0 and the full template amounts show; for
		// example, 500 solid with 200 stolen shows 300.
		SolidAmountLabel.SetCost (new Cost (template.battleResourcesSolid - solidStolen, ResourceTypes.Solid));
		LiquidAmountLabel.SetCost (new Cost (template.battleResourcesLiquid - liquidStolen, ResourceTypes.Liquid));
	}
}
