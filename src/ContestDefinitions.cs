/// <summary>
/// Names a contest tab's lifecycle states and the kinds of reward a contest grants.
/// </summary>
public enum ContestTabState
{
  PreContest = 0,  
  PostContest = 1,  
  ReadyToEnroll = 2,  
  PendingReward = 3,  
  Active = 4,
}

public enum ContestRewardType
{
  Building = 0,  
  Currency = 1,  
  ContestUnlock = 2,  
  Unknown = 3,
}
