using System.Runtime.InteropServices;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools;

/// <summary>
/// One native equipment record of 80 bytes, with its description and manufacturer strings.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 80)]
internal struct StdEquipment
{
	[FieldOffset(0)]
	internal int Key;

	[FieldOffset(4)]
	internal std.WideString Desc;

	[FieldOffset(32)]
	internal double Power;

	[FieldOffset(40)]
	internal std.WideString MfrName;

	[FieldOffset(64)]
	internal int Qty;

	[FieldOffset(72)]
	internal double Details;
}
