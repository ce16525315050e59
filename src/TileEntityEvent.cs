/*
 * General handler receiving a single tile entity.
 */
using UnityEngine;

public delegate void TileEntityEvent(TileEntity entity);
