/*
 * Extends IEulumdat with a HasEulumdat2Data flag and further settable descriptive properties, most
 * of them typed by the Elx enums. It also adds description and tender text, each kept per language
 * and keyed by an integer language id.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public interface IEulumdat2 : IEulumdat
{
	/// <summary>
	/// Marshalled as one byte, like the other booleans of these interfaces.
	/// </summary>
	bool HasEulumdat2Data
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	string Family { get; set; }

	string DrawingFilename { get; set; }

	string ImageFilename { get; set; }

	ElxLampType LampType { get; set; }

	string LampTypeIlcos { get; set; }

	int ControlGear { get; set; }

	int ElxNrLamps { get; set; }

	ElxMountingPositions MountingPosition { get; set; }

	ElxMountingModes MountingMode { get; set; }

	ElxReflectorType ReflectorType { get; set; }

	ElxLouvreType LouvreType { get; set; }

	ElxDiffuserType DiffuserType { get; set; }

	ElxMaintenanceFactorCategory MaintenanceFactorCategory { get; set; }

	int ElectricShockProtection { get; set; }

	int IngressProtection { get; set; }

	ElxTechnicalSafetyDefinitions TechnicalSafety { get; set; }

	int ShockProtectionEnergy { get; set; }

	int GlowWireTestTemperature { get; set; }

	ElxSymmetry ELXSymmetry { get; set; }

	ElxFluxDistribution FluxDistribution { get; set; }

	ElxLuminanceDistribution LuminanceDistribution { get; set; }

	ElxShape Shape { get; set; }

	ElxDimensionalSuitability DimensionalSuitability { get; set; }

	ElxSpecificSuitabilities SpecificSuitability { get; set; }

	/// <summary>
	/// Description text is reached through explicit get and set methods that take a language id,
	/// not through a property.
	/// </summary>
	string get_DescriptionText(int langid);

	void set_DescriptionText(int langid, string newVal);

	/// <summary>
	/// IndexerName makes this indexer appear in metadata as TenderText, so C# callers write
	/// obj[langid] while other languages see get_TenderText and set_TenderText.
	/// </summary>
	[IndexerName("TenderText")]
	string this[int langid]
	{
		get;
		set;
	}
}
