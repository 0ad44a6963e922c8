/*
 * Luminance distribution classes numbered 1 to 6, with NotApplicable at 7.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum ElxLuminanceDistribution
{
	C0C9050 = 1,
	AllC55,
	C0C9060,
	AllC65,
	C0C9070,
	AllC75,
	NotApplicable
}
