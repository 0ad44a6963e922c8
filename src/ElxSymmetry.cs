/*
 * Symmetry kinds numbered 0 to 4, with the same names and numbers as LdtSymmetry.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum ElxSymmetry
{
	None,
	Rotation,
	C0C180,
	C90C270,
	C0C90
}
