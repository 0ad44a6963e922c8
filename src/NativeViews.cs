namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// Native view of a caller's IBasicLightDistribution, held as its COM IUnknown pointer.
/// </summary>
internal unsafe struct p
{
	internal void* mp_pIBasicLightDistribution;
}

/// <summary>
/// Native view of a caller's IBasicLightDistribution, held as its COM IUnknown pointer.
/// </summary>
internal unsafe struct bc
{
	internal void* mp_pIBasicLightDistribution;
}

/// <summary>
/// Native view of a caller's IBasicLightDistribution, held as its COM IUnknown pointer.
/// </summary>
internal unsafe struct bd
{
	internal void* mp_pIBasicLightDistribution;
}

/// <summary>
/// Native view of a caller's IBasicPhotometricData, held as its COM IUnknown pointer.
/// </summary>
internal unsafe struct q
{
	internal void* mp_pIBasicPhotometricData;
}

/// <summary>
/// Native view of a caller's IBasicPhotometricData, held as its COM IUnknown pointer.
/// </summary>
internal unsafe struct be
{
	internal void* mp_pIBasicPhotometricData;
}
