using System.Runtime.InteropServices;

namespace std;

/// <summary>
/// Wide string shared with native code. Up to 7 chars and the terminator live in the 16-byte
/// inline buffer at the start of the object; from Capacity 8 on, Rep points to a heap buffer.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct WideString
{
	[FieldOffset(0)]
	internal void* Rep;

	[FieldOffset(16)]
	internal uint Size;

	[FieldOffset(20)]
	internal uint Capacity;
}
