/*
 * Diffuser kinds numbered from 1, so Without is 6 and 0 has no name.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum ElxDiffuserType
{
	GlassClear = 1,
	GlassOpal,
	PlasticClear,
	PlasticPrismatic,
	PlasticOpal,
	Without
}
