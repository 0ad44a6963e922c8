namespace Dial.Ralneren.LuminairePutInGraphs.Calculations;

/// <summary>
/// The native engine's utilization calculation, opaque to managed code.
/// </summary>
internal struct UtilizationCalc
{
}

/// <summary>
/// The native engine's zonal flux result, opaque to managed code.
/// </summary>
internal struct ZonalFlux
{
}

/// <summary>
/// The native engine's field parameters, opaque to managed code.
/// </summary>
internal struct FieldParams
{
}

/// <summary>
/// The native engine's illuminance pair, opaque to managed code.
/// </summary>
internal struct IllumPair
{
}
