namespace Dial.Ralneren.LuminairePutInGraphs;

/// <summary>
/// The native engine's light distribution, opaque to managed code.
/// </summary>
internal struct IBasicLightDistribution
{
}

/// <summary>
/// The native engine's photometric data, opaque to managed code.
/// </summary>
internal struct IBasicPhotometricData
{
}

/// <summary>
/// The native engine's LDT data, opaque to managed code.
/// </summary>
internal struct IEulumdat
{
}

/// <summary>
/// The native engine's UGR calculation data, opaque to managed code.
/// </summary>
internal struct UGRCalcData
{
}

/// <summary>
/// The native engine's UGR diagram settings, opaque to managed code.
/// </summary>
internal struct UGRDiagSettings
{
}

/// <summary>
/// The native engine's luminance diagram settings, opaque to managed code.
/// </summary>
internal struct LuminanceDiagSettings
{
}

/// <summary>
/// The native engine's cone diagram settings, opaque to managed code.
/// </summary>
internal struct ConeDiagSettings
{
}

/// <summary>
/// The native engine's Cartesian LDC settings, opaque to managed code.
/// </summary>
internal struct CartLVKSettings
{
}

/// <summary>
/// The native engine's polar LDC settings, opaque to managed code.
/// </summary>
internal struct PolarLVKSettings
{
}
