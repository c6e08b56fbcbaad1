/*
 * Bit flags for mirroring a sprite; both may combine into 0x03.
 */
using System;

[Flags]
public enum dfSpriteFlip : int
{

	None = 0x00,
	FlipHorizontal = 0x01,
	FlipVertical = 0x02

}
