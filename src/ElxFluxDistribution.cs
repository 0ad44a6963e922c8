/*
 * Flux distribution kinds from Direct (1) to Indirect (5); 0 has no name.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public enum ElxFluxDistribution
{
	Direct = 1,
	SemiDirect,
	DirectIndirect,
	SemiIndirect,
	Indirect
}
