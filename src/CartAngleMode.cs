/*
 * Two angle modes with default numbering: AUTO is 0 and FIXED is 1.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum CartAngleMode
{
	AUTO,
	FIXED
}
