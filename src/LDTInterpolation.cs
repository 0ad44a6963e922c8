/*
 * Two interpolation choices: linear is 0 and quadratic is 1.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum LDTInterpolation
{
	LDTINTERPOL_LINEAR,
	LDTINTERPOL_QUADRATIC
}
