/// <summary>
/// Contest helper that reports itself as both a war contest and war-dependent.
/// </summary>
public class WarBlitzContestHelper : ContestHelper
{

	public WarBlitzContestHelper(com.torvinex.panda.proto.ContestTemplate template) : base(template)
	{
	}

	public override bool IsWarContest()
	{
		return true;
	}

	public override bool IsWarDependentContest()
	{
		return true;
	}

}
