using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// A caller's CartLdcSettings, marshalled into a native block of 204 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 204)]
public struct CartLdcSettings
{
}
