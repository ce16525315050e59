/*
 * Contest helper built from a template that always reports contest contribution in use.
 */
using com.torvinex.panda.proto;

public class AvEContestHelper : ContestHelper {

    public AvEContestHelper(ContestTemplate template) : base(template) {
    }

    public override bool UsesContestContribution() {
        return true;
    }
}
