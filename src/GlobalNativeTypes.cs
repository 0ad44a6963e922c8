/// <summary>
/// The C++ gcroot: one pointer-sized slot that holds a GCHandle, written and read as a raw pointer.
/// </summary>
internal unsafe struct gcroot
{
	internal void* Handle;
}

/// <summary>
/// Native GUID: an int, two shorts and 8 bytes, as ToGuid reads them.
/// </summary>
internal unsafe struct _GUID
{
	internal int Data1;

	internal short Data2;

	internal short Data3;

	internal fixed byte Data4[8];
}

/// <summary>
/// Native throw information, opaque to managed code.
/// </summary>
internal struct _s__ThrowInfo
{
}

/// <summary>
/// Native exception pointers, opaque to managed code.
/// </summary>
internal struct _EXCEPTION_POINTERS
{
}

/// <summary>
/// Start state of the module's native part.
/// </summary>
internal enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized
}
