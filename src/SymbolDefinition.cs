using UnityEngine;

public class SymbolDefinition : MonoBehaviour {

    [Symbol]
	public bool SymbolAttribute = true;
    
    /// <summary>
    /// Subclasses opt in to live editor updates; the base opts out.
    /// </summary>
    public virtual bool SupportsLiveEditorUpdate() { return false; }

    /// <summary>
    /// Only Transform and SymbolDefinition components count; all others are rejected.
    /// </summary>
    static public bool IsSymbolDefFriendly(Component obj)
    {
        return obj is Transform || obj is SymbolDefinition;
    }

}
    
/*
 * SymbolAttribute is used to mark serializable fields in SymbolDefinition classes.
 * 
 * It's a PropertyAttribute, so it doesn't affect runtime behavior (except in the editor).
 */
public class SymbolAttribute : PropertyAttribute
{
    public SymbolAttribute() : base() {}
}
