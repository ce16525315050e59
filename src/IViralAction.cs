/*
 * Viral action contract: TryDoAction takes a ViralTemplate and returns a bool result.
 */
using com.torvinex.panda.proto;

public interface IViralAction
{
	bool TryDoAction(ViralTemplate viralTemplate);
}
