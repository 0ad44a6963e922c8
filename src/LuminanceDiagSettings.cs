using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// A caller's LuminanceDiagSettings, marshalled into a native block of 168 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 168)]
public struct LuminanceDiagSettings
{
}
