/*
 * Louvre materials numbered from 1; Without is 7 and 0 has no name.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum ElxLouvreType
{
	PlasticWhite = 1,
	PlasticMetallicMat,
	PlasticMetallicGlossy,
	MetalWhite,
	MetalMat,
	MetalGlossy,
	Without
}
