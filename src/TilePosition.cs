/*
 * Holds an integer grid coordinate as a value type with component-wise addition and subtraction,
 * field-by-field equality, a hash for use as a dictionary key, and conversion to a Unity Vector2.
 */
using UnityEngine;

public struct TilePosition
{
    public int x;
    public int y;
    
    public TilePosition(int pX, int pY) {x = pX; y = pY;}

    public static TilePosition operator +(TilePosition t1, TilePosition t2)
    {
        return new TilePosition(t1.x + t2.x, t1.y + t2.y);
    }

    public static TilePosition operator -(TilePosition t1, TilePosition t2)
    {
        return new TilePosition(t1.x - t2.x, t1.y - t2.y);
    }

    public static bool operator ==(TilePosition t1, TilePosition t2)
    {
        return t1.x == t2.x && t1.y == t2.y;
    }

    public static bool operator !=(TilePosition t1, TilePosition t2)
    {
        return !(t1 == t2);
    }

    public bool Equals(TilePosition other)
    {
        return x == other.x && y == other.y;
    }

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        return obj is TilePosition && Equals((TilePosition) obj);
    }

    /// <summary>
    /// Overflow wraps silently inside unchecked; for example, (1, 2) hashes to (1 * 397) ^ 2 = 399.
    /// </summary>
    public override int GetHashCode()
    {
        unchecked
        {
            return (x * 397) ^ y;
        }
    }

    public Vector2 ToVector2()
    {
        return new Vector2(x, y);
    }

    public override string ToString()
    {
        return "[" + x + ", " + y + "]";
    }

    /// <summary>
    /// The squared length is computed in integer math and then widened to float; for example, (3,
    /// 4) gives 25.
    /// </summary>
    public float GetSqrMagnitude()
    {
        return x * x + y * y;
    }
}
