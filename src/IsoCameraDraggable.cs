/*
 * Parameterless predicate telling whether the isometric camera may be dragged.
 */
using UnityEngine;

public delegate bool IsoCameraDraggable();
