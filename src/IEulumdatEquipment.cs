/*
 * One equipment entry's lamp, color and power values, all readable and settable.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public interface IEulumdatEquipment
{
	int NrLamps { get; set; }

	string LampType { get; set; }

	double TotalFlux { get; set; }

	string LampColor { get; set; }

	int ColorRenderingIndex { get; set; }

	double TotalPower { get; set; }
}
