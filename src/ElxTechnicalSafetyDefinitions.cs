/*
 * Safety marks as combinable bits 0x1 to 0x40; None is its own bit, 0x40, not 0.
 */
using System;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

[Flags]
public enum ElxTechnicalSafetyDefinitions
{
	F = 1,
	MM = 0x2,
	EX = 0x4,
	BallImpactProtected = 0x8,
	ShockProtected = 0x10,
	GlowWire = 0x20,
	None = 0x40
}
