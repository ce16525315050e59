/*
 * Stores one cap per level, from 1 to 15, for an entity type, and returns a level's cap by reading
 * the matching field through reflection.
 */
using UnityEngine;

public class EntityCap
{
	public const int maxCap = 15;
	public string type;
	public int L1Cap, L2Cap, L3Cap, L4Cap, L5Cap,
	           L6Cap, L7Cap, L8Cap, L9Cap, L10Cap,
	           L11Cap, L12Cap, L13Cap, L14Cap, L15Cap;

	public EntityCap ()
	{
	}

	public int GetCapForLevel(int level)
	{
		if (level > 0 && level <= EntityCap.maxCap) {
			// Level 3 reads field L3Cap; levels outside 1 to 15 skip this and return 0.
			System.Reflection.FieldInfo field = GetType ().GetField ("L" + level + "Cap");
			return (int) field.GetValue(this);
		}
		return 0;
	}
}
