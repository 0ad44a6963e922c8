/*
 * Two modes: DEFAULT is 0, so an unset field reads DEFAULT, and CUSTOM is 1.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum GammaShowMode
{
	DEFAULT,
	CUSTOM
}
