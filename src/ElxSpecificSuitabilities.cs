/*
 * Suitabilities as combinable bits; None is its own bit 0x10, so it differs from the empty value
 * 0.
 */
using System;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

[Flags]
public enum ElxSpecificSuitabilities
{
	Emergency = 1,
	AirHandling = 0x2,
	ContinuousRun = 0x4,
	Configuration = 0x8,
	None = 0x10
}
