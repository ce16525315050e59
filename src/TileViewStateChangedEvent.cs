/*
 * Handler given the new tile entity state of a view.
 */
using UnityEngine;

public delegate void TileViewStateChangedEvent(TileEntityStateType state);
