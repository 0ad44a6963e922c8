/*
 * Holds a width, a height and an IsPixel flag as plain public fields.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public struct FrameSize
{
	public float Width;

	public float Height;

	public bool IsPixel;
}
