/*
 * Combinable tile flag bits: FlipX is bit 24, FlipY bit 25, Rot90 bit 26.
 */
using System;

[Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 16777216,
	FlipY = 33554432,
	Rot90 = 67108864
}
