/// <summary>
/// Draw callback given a width and height, with scale defaulting to 1.
/// </summary>
public delegate void JBCDrawBodyHandler(float width, float height, float scale = 1f);
