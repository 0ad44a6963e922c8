/*
 * Symmetry kinds numbered 0 to 4, used by the Symmetry properties of the photometric interfaces.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum LdtSymmetry
{
	None,
	Rotation,
	C0C180,
	C90C270,
	C0C90
}
