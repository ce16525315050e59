/// <summary>
/// Names the three stages of a conversion, from idle through ready-to-collect.
/// </summary>
public enum ConversionState
{
  notConverting = 0,  
  conversionInProgress = 1,  
  readyToCollect = 2,
}
