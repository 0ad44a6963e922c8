/*
 * Presents a fixed sample luminaire through IEulumdat2, with three C-planes by four gamma angles
 * of intensities and a few classification defaults. NrCPlanes and NrGAngles are computed from the
 * array lengths, so replacing CPlanes or GAngles changes them with no further step. The other
 * members are plain stored properties, apart from the language-keyed text accessors, which keep
 * nothing.
 */
using System.Collections.Generic;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools.Example;

/// <summary>
/// The caller's luminaire: a recessed metal halide downlight measured in three C-planes.
/// </summary>
public class Luminaire : IEulumdat2
{
	public LdtSymmetry Symmetry { get; set; } = LdtSymmetry.C0C180;
	public bool IsAbsolutePhotometry { get; set; }
	public double TotalFlux { get; set; } = 6600;
	public float[] CPlanes { get; set; } = { 0, 90, 180 };
	public float[] GAngles { get; set; } = { 0, 30, 60, 90 };
	/// <summary>
	/// Stored plane by plane, so entry c * NrGAngles + g is plane c at angle g. For example, C90 at
	/// 30 degrees is index 1 * 4 + 1 = 5, which is 330. The array must hold NrCPlanes × NrGAngles
	/// values, 12 here.
	/// </summary>
	public float[] IValues { get; set; } = { 410, 350, 120, 0, 410, 330, 100, 0, 410, 350, 120, 0 };
	public double LumLength { get; set; }
	public double LumWidth { get; set; }
	public double LumHeightC0 { get; set; }
	public double LumHeightC90 { get; set; }
	public double LumHeightC180 { get; set; }
	public double LumHeightC270 { get; set; }
	public string Manufacturer { get; set; }
	public LdtType Type { get; set; }
	/// <summary>
	/// Derived on every read, so after CPlanes is replaced, IValues has to be resized to match.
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
	public int NrStdEquipments { get; set; }
	/// <summary>
	/// A new empty sequence is returned on every read, whatever NrStdEquipments holds.
	/// </summary>
	public IEnumerable<IEulumdatEquipment> StdEquipments => new IEulumdatEquipment[0];
	public float[] Drr { get; set; }
	public bool IsEquidistant { get; set; }
	public bool HasEulumdat2Data { get; set; } = true;
	public string Family { get; set; }
	public string DrawingFilename { get; set; }
	public string ImageFilename { get; set; }
	public ElxLampType LampType { get; set; } = ElxLampType.MetalHalide;
	public string LampTypeIlcos { get; set; }
	public int ControlGear { get; set; }
	public int ElxNrLamps { get; set; } = 1;
	/// <summary>
	/// A flag set of two positions, which passes to the native side as one combined int.
	/// </summary>
	public ElxMountingPositions MountingPosition { get; set; } = ElxMountingPositions.Ceiling | ElxMountingPositions.Wall;
	public ElxMountingModes MountingMode { get; set; } = ElxMountingModes.Recessed;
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
	/// Returns null for every language id, and the setter below discards its value, so description
	/// texts written here cannot be read back.
	/// </summary>
	public string get_DescriptionText(int langid) => null;

	public void set_DescriptionText(int langid, string newVal)
	{
	}

	/// <summary>
	/// Like the description accessors above, this get yields null for every id and the set stores
	/// nothing.
	/// </summary>
	public string this[int langid]
	{
		get => null;
		set { }
	}
}
