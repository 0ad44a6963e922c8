using System;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// The native block that a marshalled UgrCalcData lives in.
/// </summary>
internal struct bb
{
	internal IntPtr Pointer;
}

/// <summary>
/// The native block that a marshalled PolarLdcSettings lives in.
/// </summary>
internal struct bk
{
	internal IntPtr Pointer;
}

/// <summary>
/// The native block that a marshalled CartLdcSettings lives in.
/// </summary>
internal struct bl
{
	internal IntPtr Pointer;
}

/// <summary>
/// The native block that a marshalled ConeDiagSettings lives in.
/// </summary>
internal struct bm
{
	internal IntPtr Pointer;
}

/// <summary>
/// The native block that a marshalled LuminanceDiagSettings lives in.
/// </summary>
internal struct bn
{
	internal IntPtr Pointer;
}

/// <summary>
/// The native block that a marshalled UgrDiagSettings lives in.
/// </summary>
internal struct bo
{
	internal IntPtr Pointer;
}
