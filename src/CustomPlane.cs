/*
 * Pairs a float angle with an integer color value for one plane.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public struct CustomPlane
{
	public float Angle;

	public int Color;
}
