/*
 * Body shapes numbered 1 to 5; 0 has no name.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum ElxShape
{
	Sphere = 1,
	VerticalCylinder,
	Box,
	HorizontalTube,
	QuadraticColumn
}
