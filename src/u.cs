namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// The native LDT record: a luminaire's LDT data, its equipment records and the caller's
/// IEulumdat as its COM IUnknown pointer.
/// </summary>
internal unsafe struct u
{
	internal std.o m_DescriptionText;

	internal std.o m_FileName;

	internal std.o m_LuminaireName;

	internal std.o m_LuminaireNumber;

	internal std.o m_FileName2;

	internal std.o m_Date;

	internal LuminairePutInGraphs.LDTType m_Type;

	internal LuminairePutInGraphs.LDTSymmetry m_Symmetry;

	internal std.bp m_CPlanes;

	internal std.bp m_GAngles;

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

	internal std.v m_DirectRatios;

	internal bool m_bDefault;

	internal bool m_bWorking;

	internal void* mp_pIEulumdat;
}
