/*
 * Handler given an entity with its old and new state.
 */
using UnityEngine;

public delegate void TileEntityStateChangeEvent(TileEntity entity, TileEntityStateType oldState, TileEntityStateType newState);
