using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// A caller's PolarLdcSettings, marshalled into a native block of 228 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 228)]
public struct PolarLdcSettings
{
}
