namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// Native view of a caller's IBasicLightDistribution, held as its COM IUnknown pointer.
/// </summary>
internal unsafe struct LightDistributionViewA
{
	internal void* mp_pIBasicLightDistribution;
}

/// <summary>
/// Native view of a caller's IBasicLightDistribution, held as its COM IUnknown pointer.
/// </summary>
internal unsafe struct LightDistributionViewB
{
	internal void* mp_pIBasicLightDistribution;
}

/// <summary>
/// Native view of a caller's IBasicLightDistribution, held as its COM IUnknown pointer.
/// </summary>
internal unsafe struct LightDistributionViewC
{
	internal void* mp_pIBasicLightDistribution;
}

/// <summary>
/// Native view of a caller's IBasicPhotometricData, held as its COM IUnknown pointer.
/// </summary>
internal unsafe struct PhotometricDataViewA
{
	internal void* mp_pIBasicPhotometricData;
}

/// <summary>
/// Native view of a caller's IBasicPhotometricData, held as its COM IUnknown pointer.
/// </summary>
internal unsafe struct PhotometricDataViewB
{
	internal void* mp_pIBasicPhotometricData;
}
