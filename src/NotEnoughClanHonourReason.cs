/*
 * Describes an unmet clan-honour requirement. Its dialog has no cancel button, and its button
 * click neither succeeds nor breaks. The text shows the required value beside the clan's name and
 * current honour points.
 */
using System.Collections.Generic;

class NotEnoughClanHonourReason : RequirementFailedReason {
  
  int req;
  Clan clan;
  
  /// <summary>
  /// req is only shown in the text and is never compared with the clan's honour here.
  /// </summary>
  public NotEnoughClanHonourReason(Clan clan, int req) {
    this.clan = clan;
    this.req = req;
  }

  public override void OnButtonClicked(int index, out bool shouldBreak, out bool shouldSucceed) {
    shouldBreak = false;
    shouldSucceed = false;
  }

  public override bool ShouldHaveCancelButton() {
    return false;
  }

  public override string GetLangPrefix() {
    return "NotEnoughClanHonour";
  }

  public override Dictionary<string, string> GetReplacements() {
    return new Dictionary<string, string>() {
      { "required", ""+req },
      { "clan", clan.GetName() },
      { "honour", ""+clan.GetClanHonourPoints() }
    };
  }

  public override bool OverwritesButtonText() {
    return false;
  }
}
