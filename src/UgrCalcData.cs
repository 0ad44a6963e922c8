using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// A caller's UgrCalcData, marshalled into a native block of 52 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 52)]
public struct UgrCalcData
{
}
