/*
 * Two values with default numbering: Shr025 is 0 and Shr100 is 1.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum UgrShrType
{
	Shr025,
	Shr100
}
