/*
 * Luminaire implements IEulumdat2 with plain settable properties, so a test can pass it as a COM
 * object and the library reads back exactly what the test put in. NrCPlanes and NrGAngles are
 * derived from the array lengths. StdEquipments exposes the Equipments list. Language-indexed
 * texts are kept in dictionaries keyed by language id. Equipment is a plain data holder for one
 * equipment entry.
 */
using System.Collections.Generic;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools.Tests;

/// <summary>
/// The caller's luminaire that the tests hand in, as the library's caller does.
/// </summary>
public class Luminaire : IEulumdat2
{
	/// <summary>
	/// Description texts keyed by language id; reading an id that was never set throws
	/// KeyNotFoundException.
	/// </summary>
	public readonly Dictionary<int, string> Descriptions = new Dictionary<int, string>();

	/// <summary>
	/// Backs the default indexer, with the same missing-key behaviour as Descriptions.
	/// </summary>
	public readonly Dictionary<int, string> TenderTexts = new Dictionary<int, string>();

	/// <summary>
	/// StdEquipments returns this same list, so the library sees the objects the test added, in the
	/// order they were added.
	/// </summary>
	public readonly List<IEulumdatEquipment> Equipments = new List<IEulumdatEquipment>();

	public LdtSymmetry Symmetry { get; set; }
	public bool IsAbsolutePhotometry { get; set; }
	public double TotalFlux { get; set; }
	public float[] CPlanes { get; set; }
	public float[] GAngles { get; set; }
	public float[] IValues { get; set; }
	public double LumLength { get; set; }
	public double LumWidth { get; set; }
	public double LumHeightC0 { get; set; }
	public double LumHeightC90 { get; set; }
	public double LumHeightC180 { get; set; }
	public double LumHeightC270 { get; set; }
	public string Manufacturer { get; set; }
	public LdtType Type { get; set; }
	/// <summary>
	/// Reads CPlanes.Length, so it throws if CPlanes was never set, and it always matches the array
	/// the views return.
	/// </summary>
	public int NrCPlanes => CPlanes.Length;
	public float DeltaC { get; set; }
	public int NrGAngles => GAngles.Length;
	public float DeltaG { get; set; }
	public string MeasureProtocol { get; set; }
	public string LumName { get; set; }
	public string LumNr { get; set; }
	public string Filename { get; set; }
	public string DateOperator { get; set; }
	public double Length { get; set; }
	public double Width { get; set; }
	public double Height { get; set; }
	public double EtaBelow { get; set; }
	public double Eta { get; set; }
	public double OBFactor { get; set; }
	public double MeasureTilt { get; set; }
	/// <summary>
	/// Set on its own; nothing here keeps it in step with the size of Equipments.
	/// </summary>
	public int NrStdEquipments { get; set; }
	public IEnumerable<IEulumdatEquipment> StdEquipments => Equipments;
	public float[] Drr { get; set; }
	public bool IsEquidistant { get; set; }
	public bool HasEulumdat2Data { get; set; }
	public string Family { get; set; }
	public string DrawingFilename { get; set; }
	public string ImageFilename { get; set; }
	public ElxLampType LampType { get; set; }
	public string LampTypeIlcos { get; set; }
	public int ControlGear { get; set; }
	public int ElxNrLamps { get; set; }
	public ElxMountingPositions MountingPosition { get; set; }
	public ElxMountingModes MountingMode { get; set; }
	public ElxReflectorType ReflectorType { get; set; }
	public ElxLouvreType LouvreType { get; set; }
	public ElxDiffuserType DiffuserType { get; set; }
	public ElxMaintenanceFactorCategory MaintenanceFactorCategory { get; set; }
	public int ElectricShockProtection { get; set; }
	public int IngressProtection { get; set; }
	public ElxTechnicalSafetyDefinitions TechnicalSafety { get; set; }
	public int ShockProtectionEnergy { get; set; }
	public int GlowWireTestTemperature { get; set; }
	public ElxSymmetry ELXSymmetry { get; set; }
	public ElxFluxDistribution FluxDistribution { get; set; }
	public ElxLuminanceDistribution LuminanceDistribution { get; set; }
	public ElxShape Shape { get; set; }
	public ElxDimensionalSuitability DimensionalSuitability { get; set; }
	public ElxSpecificSuitabilities SpecificSuitability { get; set; }

	/// <summary>
	/// COM-style accessor pair for the indexed DescriptionText, stored in Descriptions.
	/// </summary>
	public string get_DescriptionText(int langid) => Descriptions[langid];

	public void set_DescriptionText(int langid, string newVal) => Descriptions[langid] = newVal;

	/// <summary>
	/// Default indexer over TenderTexts keyed by language id.
	/// </summary>
	public string this[int langid]
	{
		get => TenderTexts[langid];
		set => TenderTexts[langid] = value;
	}
}

/// <summary>
/// One equipment of the caller's luminaire.
/// </summary>
public class Equipment : IEulumdatEquipment
{
	public int NrLamps { get; set; }
	public string LampType { get; set; }
	public double TotalFlux { get; set; }
	public string LampColor { get; set; }
	public int ColorRenderingIndex { get; set; }
	public double TotalPower { get; set; }
}
