/* Stand-in for the Windows and C++ runtime functions that Module1 imports and that libc does not
 * have. LuminaireDataTools.dll.config maps KERNEL32.dll's EncodePointer and DecodePointer and the
 * C++ runtime's _Container_base0 destructor here. The library's build compiles this file with gcc
 * into libnative_stubs.so beside LuminaireDataTools.dll. */

/* A pointer is kept as it is: encoding leaves it unchanged, so decoding gives it back. */
void *EncodePointer(void *ptr)
{
	return ptr;
}

void *DecodePointer(void *ptr)
{
	return ptr;
}

/* The container base holds nothing, so destroying it has nothing to do. */
void DestroyContainerBase(void *container)
{
	(void)container;
}
