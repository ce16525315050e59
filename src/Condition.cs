/*
 * Base trigger condition; subclasses override IsConditionMet, and this default always passes.
 */
using com.torvinex.panda.proto;

public class Condition
{
    public Condition()
    {
    }

    public virtual bool IsConditionMet(TriggerTemplate template, UserProfile profile)
    {
        return true;
    }

}
