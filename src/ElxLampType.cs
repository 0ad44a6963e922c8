/*
 * Lamp kinds with explicit numbers 0 to 9; None is 0, so an unset field reads None.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum ElxLampType
{
	None = 0,
	Incandescent = 1,
	TungstenHalogen = 2,
	CompactFluorescent = 3,
	Fluorescent = 4,
	HighPressureSodium = 5,
	LowPressureSodium = 6,
	HighPressureMercury = 7,
	MetalHalide = 8,
	Special = 9
}
