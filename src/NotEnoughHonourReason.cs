/*
 * Reports that the player lacks the honour needed for an entity. The message shows the required
 * honour and the entity's name.
 */
using System.Collections.Generic;

internal class NotEnoughHonourReason : RequirementFailedReason
{
	private EntityTemplate temp;

	private UserProfile prof;

	public NotEnoughHonourReason(EntityTemplate template, int req, UserProfile profile)
	{
		this.prof = profile;
		this.temp = template;
		this.honourRequired = req;
	}

	public int honourRequired { get; private set; }

	public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed)
	{
		// A click ends the flow without success.
		shouldBreak = true;
		shouldSucceed = false;
	}

	public override void DoAction(int index)
	{
		// Starts a battle search for the stored profile, passing null for all the other arguments.
		BattleHelper.StartFindBattle(this.prof, null, null, null, null, null);
	}

	public override Dictionary<string, string> GetReplacements()
	{
		return new Dictionary<string, string>
		{
			{
				"honourRequired",
				string.Empty + this.honourRequired
			},
			{
				"entity",
				this.temp.GetLocalName()
			}
		};
	}

	public override string GetLangPrefix()
	{
		return "NotEnoughHonour";
	}
}
