/*
 * Diagram kinds numbered 0 to 3, with AUTO as 0 and so the default value.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum PolarDiagType
{
	AUTO,
	DIRECT,
	DIRECT_INDIRECT,
	INDIRECT
}
