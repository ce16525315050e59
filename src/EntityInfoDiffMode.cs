/// <summary>
/// Names how entity info differences are shown: automatic, forced or disabled.
/// </summary>
public enum EntityInfoDiffMode
{
  Auto = 0,
  Forced = 1,
  Disabled = 2,
}
