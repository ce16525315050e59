/*
 * Holds a symbol name and a Linked flag; runs in edit mode too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SymbolReference : MonoBehaviour 
{
    public string SymbolName = null;
    public bool Linked = true;
}
