/*
 * Mounting modes as single bits from 0x1 to 0x80 that combine, so Recessed | Surface is 3.
 */
using System;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

[Flags]
public enum ElxMountingModes
{
	Recessed = 1,
	Surface = 0x2,
	Distant = 0x4,
	Track = 0x8,
	Aimable = 0x10,
	PoleTop = 0x20,
	PoleSide = 0x40,
	RopeHanging = 0x80
}
