/*
 * Three line styles: COLORED is 0, DOTTED is 1 and SINGLE_COLORED is 2.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum LineType
{
	COLORED,
	DOTTED,
	SINGLE_COLORED
}
