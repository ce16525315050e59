/*
 * Decides whether a trigger's battle-node requirement holds, judged only by the battle loaded in
 * GameManager's active world; the profile argument is not consulted.
 */
using System;
using com.torvinex.panda.proto;

public class BattleNodeCondition : Condition
{
    public BattleNodeCondition()
    {
    }

    public override bool IsConditionMet(TriggerTemplate template, UserProfile profile)
    {
        // An empty requirement always passes.
        if (String.IsNullOrEmpty(template.battleNode))
        {
            return true;
        }

        string[] requiredNodes = StringUtils.SplitByComma(template.battleNode);

        bool battleNodeMatches = false;

        GameWorld world = GameManager.instance.activeWorld;
        // With no active world or no battle node loaded, any non-empty requirement fails.
        if (world != null && world.battleNode != null)
        {
            string currentNodeName = world.battleNode.nodeTemplate.id;

            if (Array.IndexOf(requiredNodes, currentNodeName) >= 0)
            {
                battleNodeMatches = true;
            }
        }

        return battleNodeMatches;
    }
}
