/*
 * Reflector materials numbered from 1; Without is 8 and 0 has no name.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum ElxReflectorType
{
	Glass = 1,
	PlasticWhite,
	PlasticMetallicMat,
	PlasticMetallicGlossy,
	MetalWhite,
	MetalMat,
	MetalGlossy,
	Without
}
