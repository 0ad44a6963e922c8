/*
 * Plane choices C0C90 (0), C0C90MAX (1) and CUSTOM (2).
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum PlaneMode
{
	C0C90,
	C0C90MAX,
	CUSTOM
}
