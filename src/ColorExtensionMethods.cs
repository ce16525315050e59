/*
 * Scales a Color's red, green and blue from 0–255 to 0–1 and leaves alpha unchanged; for example,
 * 255 becomes 1.
 */
using UnityEngine;

public static class ColorExtensionMethods
{
    public static Color RgbToColor(this Color c) {
        c.r /= 255.0f;
        c.g /= 255.0f;
        c.b /= 255.0f;
        return c;
    }
}
