/*
 * Three kinds numbered 1 to 3; 0 has no name, so a default field holds no listed value.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum LdtType
{
	PointShapeRotSym = 1,
	LineShape,
	PointShapeNoRotSym
}
