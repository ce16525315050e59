/*
 * Passes a trigger only when the current navigation context is among the template's contexts and
 * the context-value requirement also holds.
 */
using System;
using System.Linq;
using com.torvinex.panda.proto;

public class ContextCondition : Condition
{
    public ContextCondition()
    {
    }

    public override bool IsConditionMet(TriggerTemplate template, UserProfile profile)
    {
        return GameConfigHelper.GetContexts(template).Contains(GameManager.instance.navigation.Context) &&
                ContextValueMatches(template.contextValue);
    }

    /// <summary>
    /// An empty value matches anything. A leading '!' negates, so '!shop' passes for any current
    /// value except 'shop'. Any other value must match exactly.
    /// </summary>
    private bool ContextValueMatches(string contextValue)
    {
        if (!String.IsNullOrEmpty(contextValue) && contextValue.StartsWith("!"))
        {
            string notContext = contextValue.Substring(1);
            return notContext != GameManager.instance.navigation.ContextValue;
        }
        return String.IsNullOrEmpty(contextValue) || contextValue == GameManager.instance.navigation.ContextValue;
    }
}
