using System;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// The native block that a marshalled UgrCalcData lives in.
/// </summary>
internal struct UgrCalcDataBlock
{
	internal IntPtr Pointer;
}

/// <summary>
/// The native block that a marshalled PolarLdcSettings lives in.
/// </summary>
internal struct PolarLdcSettingsBlock
{
	internal IntPtr Pointer;
}

/// <summary>
/// The native block that a marshalled CartLdcSettings lives in.
/// </summary>
internal struct CartLdcSettingsBlock
{
	internal IntPtr Pointer;
}

/// <summary>
/// The native block that a marshalled ConeDiagSettings lives in.
/// </summary>
internal struct ConeDiagSettingsBlock
{
	internal IntPtr Pointer;
}

/// <summary>
/// The native block that a marshalled LuminanceDiagSettings lives in.
/// </summary>
internal struct LuminanceDiagSettingsBlock
{
	internal IntPtr Pointer;
}

/// <summary>
/// The native block that a marshalled UgrDiagSettings lives in.
/// </summary>
internal struct UgrDiagSettingsBlock
{
	internal IntPtr Pointer;
}
