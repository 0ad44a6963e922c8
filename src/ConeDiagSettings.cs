using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// A caller's ConeDiagSettings, marshalled into a native block of 100 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 100)]
public struct ConeDiagSettings
{
}
