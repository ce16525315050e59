/// <summary>
/// Names status effect kinds, from none through poison, numbered sequentially.
/// </summary>
public enum BuffStatusFlags {
  none = 0,
  freeze = 1,
  stun = 2,
  knockdown = 3,
  slowingFrost = 4,
  poison = 5,
}
