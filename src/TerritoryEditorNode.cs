/*
 * Editor-side node holding an id and links to neighbouring nodes.
 */
using System.Collections.Generic;
using UnityEngine;

public class TerritoryEditorNode : MonoBehaviour
{
    public string NodeId;
    public List<TerritoryEditorNode> Neighbours;
}
