/*
 * Equality comparer for the EntityTemplateTags enum. It compares values directly and hashes by the
 * underlying integer, shared through Instance.
 */
using System.Collections.Generic;

public class EntityTemplateTagsComparer : IEqualityComparer<EntityTemplateTags> {
	public static readonly EntityTemplateTagsComparer Instance = new EntityTemplateTagsComparer();
		
	public bool Equals (EntityTemplateTags x, EntityTemplateTags y)
	{
		return x == y;
	}

	public int GetHashCode (EntityTemplateTags obj)
	{
		return (int)obj;
	}

}
