/*
 * Handler given an entity, a message type and an untyped payload object.
 */
using UnityEngine;

public delegate void TileEntityMessageEvent(TileEntity entity, TileEntityMessageType msg, object payload);
