using System.Collections.Generic;

/// <summary>
/// Receives the friends' game profiles that FacebookHandler looked up.
/// </summary>
public delegate void FriendProfilesReceivedHandler(List<CombinedProfile> friends);
