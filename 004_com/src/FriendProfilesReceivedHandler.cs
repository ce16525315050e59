using System.Collections.Generic;

/// <summary>
/// The profiles of the player's friends.
/// </summary>
public delegate void FriendProfilesReceivedHandler(List<CombinedProfile> friends);
