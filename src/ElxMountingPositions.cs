/*
 * Mounting positions as combinable bits 0x1 to 0x40; Ceiling | Wall gives 3, and 0 has no name.
 */
using System;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

[Flags]
public enum ElxMountingPositions
{
	Ceiling = 1,
	Wall = 0x2,
	Floor = 0x4,
	Object = 0x8,
	Ground = 0x10,
	Pole = 0x20,
	Rope = 0x40
}
