/*
 * Holds profile data in public fields, plus a wrapper that groups several profiles into one list.
 */
using System.Collections.Generic;

public class CombinedProfile {
    public string clide;
    public string fbId;
    public string fullName;
    public string lastNode;
    public int honour;
    public string clanName;
    public int level;

    public CombinedProfile() { }

    /// <summary>
    /// Copies the friend's fields, mapping trophy to honour; fbId and fullName stay null.
    /// </summary>
    public CombinedProfile(com.torvinex.panda.proto.FriendProfileTO friend) {
        this.clide = friend.clide;
        this.lastNode = friend.lastActiveNodeId;
        this.honour = friend.trophy;
        this.level = friend.level;
        this.clanName = friend.clanName;
    }
}

public class CombinedProfileList {
    /// <summary>
    /// Stays null until assigned.
    /// </summary>
    public List<CombinedProfile> profiles;

    public CombinedProfileList() { }
}
