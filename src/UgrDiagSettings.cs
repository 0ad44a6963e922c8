using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// A caller's UgrDiagSettings, marshalled into a native block of 104 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 104)]
public struct UgrDiagSettings
{
}
