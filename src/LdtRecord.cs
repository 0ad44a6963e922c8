/*
 * Lays out the native LDT record in declaration order, so field order and types must match the
 * native side. Its strings and lists are the WideString and First/Rep/Last vector forms that
 * Module1's helpers work on.
 */
namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// The native LDT record: a luminaire's LDT data, its equipment records and the caller's
/// IEulumdat as its COM IUnknown pointer.
/// </summary>
internal unsafe struct LdtRecord
{
	internal std.WideString m_DescriptionText;

	internal std.WideString m_FileName;

	internal std.WideString m_LuminaireName;

	internal std.WideString m_LuminaireNumber;

	internal std.WideString m_FileName2;

	internal std.WideString m_Date;

	internal LuminairePutInGraphs.LDTType m_Type;

	internal LuminairePutInGraphs.LDTSymmetry m_Symmetry;

	/// <summary>
	/// Values in use run from First to Rep: with 24 planes, Rep sits 96 bytes past First.
	/// </summary>
	internal std.FloatVector m_CPlanes;

	internal std.FloatVector m_GAngles;

	internal float m_CSymX;

	internal float m_CSymY;

	internal double m_TestLoad;

	internal double m_ExtFlux;

	internal double m_LampFlux;

	internal double m_DFF;

	internal double m_DLOR;

	internal double m_ULOR;

	internal double m_Length;

	internal double m_Width;

	internal double m_Height;

	internal double m_Extent;

	internal double m_LampPower;

	internal double m_LumSkyX;

	internal double m_LumSkyY;

	/// <summary>
	/// Each record takes 80 bytes, so three records put Rep 240 bytes past First.
	/// </summary>
	internal std.EquipmentVector m_DirectRatios;

	internal bool m_bDefault;

	internal bool m_bWorking;

	internal void* mp_pIEulumdat;
}
