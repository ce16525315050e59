/// <summary>
/// Takes a default pan limit as a float and returns a float limit.
/// </summary>
public delegate float GetPanBarrierHandler(float defaultLimit);
