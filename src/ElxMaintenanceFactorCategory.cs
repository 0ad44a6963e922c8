/*
 * Categories numbered 0 to 5, then NotApplicable at 7, which leaves 6 without a name.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum ElxMaintenanceFactorCategory
{
	BareBatten = 0,
	OpenTopHousing,
	ClosedTopHousing,
	EnclosedIP2X,
	DustProofIP5X,
	IndirectUplight,
	NotApplicable = 7
}
