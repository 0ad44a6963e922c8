/*
 * Panel and grid sizes numbered from 1 up to None at 8; 0 has no name.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum ElxDimensionalSuitability
{
	PanelM100 = 1,
	PanelM150,
	PanelM200,
	Grid300,
	Grid600,
	Grid625,
	Grid675,
	None
}
