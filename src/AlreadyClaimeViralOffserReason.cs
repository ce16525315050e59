/// <summary>
/// Failure reason for an already claimed viral offer, shown with a one-button prefab; a click sets
/// both outcome flags to false.
/// </summary>
internal class AlreadyClaimeViralOffserReason : RequirementFailedReason
{
    public AlreadyClaimeViralOffserReason()
    {

    }

    public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
    {
        shouldBreak = false;
        shouldSucceed = false;
    }

    public override string GetPrefabName()
    {
        return "UI/ReqNotMetOneButton";
    }

    public override string GetLangPrefix()
    {
        return "AlreadyClaimedViralOffer";
    }
}
