/*
 * Declares three nested contracts for photometric data. The base contract gives read-only access
 * to symmetry, total flux and the arrays of C-plane angles, gamma angles and intensity values. The
 * next adds the luminous dimensions. IEulumdat redeclares several inherited members with new so
 * that they gain setters, and adds header text, overall sizes, counts and equipment entries. Every
 * boolean is marshalled as a one-byte value.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

public interface IBasicLightDistribution
{
	LdtSymmetry Symmetry { get; }

	bool IsAbsolutePhotometry
	{
		// U1 makes the bool cross an interop boundary as one byte rather than the default four.
		[return: MarshalAs(UnmanagedType.U1)]
		get;
	}

	double TotalFlux { get; }

	float[] CPlanes { get; }

	float[] GAngles { get; }

	float[] IValues { get; }
}
public interface IBasicPhotometricData : IBasicLightDistribution
{
	double LumLength { get; }

	double LumWidth { get; }

	double LumHeightC0 { get; }

	double LumHeightC90 { get; }

	double LumHeightC180 { get; }

	double LumHeightC270 { get; }
}
public interface IEulumdat : IBasicPhotometricData
{
	string Manufacturer { get; set; }

	LdtType Type { get; set; }

	/// <summary>
	/// The new redeclaration adds a setter; callers that hold only the base interface still see the
	/// getter alone.
	/// </summary>
	new LdtSymmetry Symmetry { get; set; }

	/// <summary>
	/// The interface offers no setter for the plane or angle counts, while the arrays themselves
	/// can be set.
	/// </summary>
	int NrCPlanes { get; }

	float DeltaC { get; set; }

	int NrGAngles { get; }

	float DeltaG { get; set; }

	string MeasureProtocol { get; set; }

	string LumName { get; set; }

	string LumNr { get; set; }

	string Filename { get; set; }

	string DateOperator { get; set; }

	double Length { get; set; }

	double Width { get; set; }

	double Height { get; set; }

	new double LumLength { get; set; }

	new double LumWidth { get; set; }

	new double LumHeightC0 { get; set; }

	new double LumHeightC90 { get; set; }

	new double LumHeightC180 { get; set; }

	new double LumHeightC270 { get; set; }

	double EtaBelow { get; set; }

	double Eta { get; set; }

	double OBFactor { get; set; }

	double MeasureTilt { get; set; }

	int NrStdEquipments { get; set; }

	IEnumerable<IEulumdatEquipment> StdEquipments { get; }

	float[] Drr { get; set; }

	new float[] CPlanes { get; set; }

	new float[] GAngles { get; set; }

	new bool IsAbsolutePhotometry
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}

	new float[] IValues { get; set; }

	bool IsEquidistant
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
		[param: MarshalAs(UnmanagedType.U1)]
		set;
	}
}
