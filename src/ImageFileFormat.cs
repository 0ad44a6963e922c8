/*
 * Image formats where Unknown is -1, so Wmf takes 0 and Exr takes 9.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum ImageFileFormat
{
	Unknown = -1,
	Wmf,
	Bmp,
	Png,
	Jpg,
	Emf,
	Gif,
	Tif,
	Wmp,
	Svg,
	Exr
}
