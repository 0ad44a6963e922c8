/*
 * Bridges native photometric code and managed luminaire-data objects. It declares native entry
 * points for the C runtime, C++ exception support and the photometric calculation and diagram
 * routines. For native callers it supplies managed bodies of three kinds. Adapter and view
 * accessors wrap a stored COM pointer with Marshal.GetObjectForIUnknown, then read or write one
 * property while converting strings, enums and float arrays. Record accessors work directly on
 * native structs, using the std.WideString helpers and an 80-byte-per-record equipment vector, and
 * settings blocks are marshaled into HGlobal memory that the matching Free method releases. The
 * final part runs module startup and teardown through a domain counter, a GCHandle holding the
 * current load-failure message, a reference-counted lock and encoded exit lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;
using CrtImplementationDetails;

internal unsafe partial class Module1
{
	/// <summary>
	/// OnDomainUnload sets this to 1 through Interlocked.Exchange, so its body runs at most once,
	/// and ResetUninitialized puts it back to 0. FixedAddressValueType keeps this and the other
	/// static fields at one address for their whole lifetime, so native code may hold pointers to
	/// them.
	/// </summary>
	[FixedAddressValueType]
	internal static int uninitialized;

	[FixedAddressValueType]
	internal static Progress.State stateA;

	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	[FixedAddressValueType]
	internal static Progress.State stateB;

	/// <summary>
	/// OnDomainUnload does its work only when this is nonzero. ResetInitialized sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int initialized;

	[FixedAddressValueType]
	internal static Progress.State stateC;

	[FixedAddressValueType]
	internal static Progress.State stateD;

	/// <summary>
	/// Slot count of the app-domain exit list. _initatexit_app_domain sets it to 32 when it
	/// allocates the 128-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// This is the start of the app-domain exit list, stored encoded. Its entries are function
	/// pointers; the list is typed void** because Mono aborts on a pointer to a function pointer.
	/// </summary>
	[FixedAddressValueType]
	internal static void** __onexitbegin_app_domain;

	/// <summary>
	/// End marker of the app-domain exit list, stored encoded like the start.
	/// _initatexit_app_domain sets it equal to the start, which marks the list as empty.
	/// </summary>
	[FixedAddressValueType]
	internal static void** __onexitend_app_domain;

	/// <summary>
	/// Raw pointer form of the GCHandle for the shared lock object, or null when none is stored.
	/// GetLockHandle turns it back into a GCHandle, and SetLockObject clears it before storing a
	/// new object.
	/// </summary>
	[FixedAddressValueType]
	internal static void* lockHandle;

	/// <summary>
	/// Counts the holders of the lock object. AddLockReference raises it and RemoveLockReference
	/// lowers it, freeing the lock handle at 0. It restarts from 0 whenever a new lock object is
	/// created.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockRefCount;

	/// <summary>
	/// Windows API counterpart of EncodePointer. The exit-list pointers are stored encoded, so they
	/// must pass through this call before they are dereferenced.
	/// </summary>
	[DllImport("KERNEL32.dll")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public static extern void* DecodePointer(void* Ptr);

	/// <summary>
	/// Windows API call that scrambles a pointer value for storage. _initatexit_m and
	/// _initatexit_app_domain store the exit-list start through it.
	/// </summary>
	[DllImport("KERNEL32.dll")]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// Uses the thiscall convention, so p0 is the object the native member acts on. The vector
	/// helpers call it on a vector before they release or clear its elements.
	/// </summary>
	[DllImport("??1_Container_base0@std@@QAE@XZ.libcpmt.lib", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1_Container_base0@std@@QAE@XZ", ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void DestroyContainerBase(std._Container_base0* p0);

	[DllImport("_initterm.libucrt.lib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_initterm", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void InitTerm();

	[DllImport("_query_new_handler.libucrt.lib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_query_new_handler", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void QueryNewHandler(sbyte* p0);

	/// <summary>
	/// Native memmove, which handles overlapping ranges. p2 counts bytes, not chars, so
	/// MoveStringFrom doubles its char count before calling it.
	/// </summary>
	[DllImport("memmove.libvcruntime.lib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove", ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void* memmove(void* p0, void* p1, uint p2);

	[DllImport("_get_new_handler.libucrt.lib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_get_new_handler", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void GetNewHandler(sbyte* p0);

	[DllImport("??2@.libvcruntime.lib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* @new(uint p0);

	/// <summary>
	/// Byte-count allocation used by the GetCPlanes, GetGAngles and GetIValues accessors. The
	/// buffer it returns is handed to the native caller through an output pointer.
	/// </summary>
	[DllImport("??2@.libvcruntime.lib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@", ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void* Allocate(uint p0);

	[DllImport("__CxxUnregisterExceptionObject.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxUnregisterExceptionObject", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("__CxxQueryExceptionSize.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxQueryExceptionSize", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("__CxxDetectRethrow.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxDetectRethrow", ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int __CxxDetectRethrow(void* p0);

	[DllImport("__CxxRegisterExceptionObject.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxRegisterExceptionObject", ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("__CxxExceptionFilter.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxExceptionFilter", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("??4exception@std@@QAEAAV01@ABV01@@Z.libcpmt.lib", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??4exception@std@@QAEAAV01@ABV01@@Z", ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern std.exception* AssignException(std.exception* p0, std.exception* p1);

	[DllImport("??3@.libvcruntime.lib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPAX@Z", ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void OperatorDelete(void* p0);

	[DllImport("furnace_scrt.exe", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPAX@Z", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void delete(void* p0);

	[DllImport("_CxxThrowException.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "_CxxThrowException", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// From here to _getFiberPtrId the declarations have no DllImport. MethodImplOptions.Unmanaged
	/// marks each body as unmanaged code, and PreserveSig returns int results unchanged instead of
	/// turning them into exceptions.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern double GetMinimumUgr(Dial.Ralneren.LuminairePutInGraphs.IBasicPhotometricData* p0, double p1, double p2);

	/// <summary>
	/// The results come back through p1, p2 and p3, so each must point at writable double storage.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void GetLvkSettings(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, double* p1, double* p2, double* p3);

	/// <summary>
	/// Takes the distribution pointer and one double angle, and returns a double directly rather
	/// than a status.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double CalculateLdcValueAtPolarAngle(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, double p1);

	/// <summary>
	/// Same inputs as GetAreaWeightedLightIntensity below, plus a leading int p0 that picks the
	/// part.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double GetPartAreaWeightedLightIntensity(int p0, Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p1, double p2, double p3, double p4, double p5);

	/// <summary>
	/// Takes four doubles besides the distribution pointer and returns its double result directly.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern double GetAreaWeightedLightIntensity(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, double p1, double p2, double p3, double p4);

	/// <summary>
	/// Receives four WideString pointers, so each must point at a constructed string object.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetUgrSolidAngleJunction(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, std.WideString* p1, std.WideString* p2, std.WideString* p3, std.WideString* p4);

	/// <summary>
	/// p1 and p2 point at caller-owned storage, and the int return is passed back unchanged.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int CalculateUgr(Dial.Ralneren.LuminairePutInGraphs.IBasicPhotometricData* p0, double* p1, Dial.Ralneren.LuminairePutInGraphs.UGRCalcData* p2);

	/// <summary>
	/// Takes three doubles by value and returns a double through p3, alongside its int return.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CalculateUgrFixedPoint(double p0, double p1, double p2, double* p3);

	/// <summary>
	/// Two overload pairs share these names. The IBasicLightDistribution forms take two doubles,
	/// the IBasicPhotometricData forms take one more, and each writes its double through its last
	/// pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetPartAreaWeightedLuminance(int p0, Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p1, double p2, double p3, double* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetAreaWeightedLuminance(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, double p1, double p2, double* p3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int GetPartAreaWeightedLuminance(int p0, Dial.Ralneren.LuminairePutInGraphs.IBasicPhotometricData* p1, double p2, double p3, double p4, double* p5);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int GetAreaWeightedLuminance(Dial.Ralneren.LuminairePutInGraphs.IBasicPhotometricData* p0, double p1, double p2, double p3, double* p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int GetDirLhsLuminance(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, int* p1, int* p2);

	/// <summary>
	/// Takes a byte span, p1 bytes long from p0, together with the native IEulumdat object p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int ReadLdtFile(byte* p0, int p1, Dial.Ralneren.LuminairePutInGraphs.IEulumdat* p2);

	/// <summary>
	/// Text form of ReadLdtFile: the content arrives as a wide string instead of a byte span.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int ReadLdtContent(std.WideString* p0, Dial.Ralneren.LuminairePutInGraphs.IEulumdat* p1);

	/// <summary>
	/// U1 marshaling maps the one-byte native bool to a C# bool.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool IsPureAsciiText(std.WideString* p0);

	/// <summary>
	/// The four CalculateLuminanceDiagram overloads cover two settings types. Each settings type is
	/// paired with either a WideString output or a pointer slot p2.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CalculateLuminanceDiagram(Dial.Ralneren.LuminairePutInGraphs.IBasicPhotometricData* p0, Dial.Ralneren.LuminairePutInGraphs.UGRDiagSettings* p1, std.WideString* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int CalculateLuminanceDiagram(Dial.Ralneren.LuminairePutInGraphs.IBasicPhotometricData* p0, Dial.Ralneren.LuminairePutInGraphs.UGRDiagSettings* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CalculateLuminanceDiagram(Dial.Ralneren.LuminairePutInGraphs.IBasicPhotometricData* p0, Dial.Ralneren.LuminairePutInGraphs.LuminanceDiagSettings* p1, std.WideString* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int CalculateLuminanceDiagram(Dial.Ralneren.LuminairePutInGraphs.IBasicPhotometricData* p0, Dial.Ralneren.LuminairePutInGraphs.LuminanceDiagSettings* p1, void** p2);

	/// <summary>
	/// The cone and LVK diagram calls use the same pairing: each settings type comes with a string
	/// form and a pointer-slot form.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int CalculateConeIntensityDiagram(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, Dial.Ralneren.LuminairePutInGraphs.ConeDiagSettings* p1, std.WideString* p2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int CalculateConeIntensityDiagram(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, Dial.Ralneren.LuminairePutInGraphs.ConeDiagSettings* p1, void** p2);

	/// <summary>
	/// The Cartesian and polar settings types each have both output forms, four overloads in all.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CalculateLvkDiagram(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, Dial.Ralneren.LuminairePutInGraphs.CartLVKSettings* p1, std.WideString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CalculateLvkDiagram(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, Dial.Ralneren.LuminairePutInGraphs.CartLVKSettings* p1, void** p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CalculateLvkDiagram(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, Dial.Ralneren.LuminairePutInGraphs.PolarLVKSettings* p1, std.WideString* p2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CalculateLvkDiagram(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, Dial.Ralneren.LuminairePutInGraphs.PolarLVKSettings* p1, void** p2);

	/// <summary>
	/// Unlike the other diagram calls, this one takes a file format, an int and a one-byte bool
	/// before its pointer slot.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int CalculateLuminousIntensityDiagram(Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p0, Dial.Ralneren.LuminairePutInGraphs.FileFormatType p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3, void** p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void NativeHelper1(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void NativeHelper0(void* p0);

	/// <summary>
	/// Passes a pointer slot p1 and a uint slot p2 by address, next to the object pointer p0.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void XmlGraphicsDiagram(void* p0, void** p1, uint* p2);

	/// <summary>
	/// The UtilizationCalc group from here to MoveConstructUtilizationCalc takes the calculation
	/// object as p0. Its bool results use one-byte marshaling.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CalculateZonalFlux(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, Dial.Ralneren.LuminairePutInGraphs.IBasicLightDistribution* p1, Dial.Ralneren.LuminairePutInGraphs.Calculations.ZonalFlux* p2);

	/// <summary>
	/// Takes only the calculation object, so any inputs must already be stored in it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CalculateMaintenanceFactor(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern int GetMaintenanceFactor(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0);

	/// <summary>
	/// Takes a FieldParams pointer in addition to the calculation object.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool SetCalcThreshold(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, Dial.Ralneren.LuminairePutInGraphs.Calculations.FieldParams* p1);

	/// <summary>
	/// Passes an IllumPair pointer alongside the calculation object.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool GetIlluminance(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, Dial.Ralneren.LuminairePutInGraphs.Calculations.IllumPair* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CalculateAverageIlluminance(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, double p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CalculateMinimumIlluminance(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, int p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool SetAverageIlluminance(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, int p1);

	/// <summary>
	/// Takes two int counts; the bool result reports the outcome.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool SetCalcPoints(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, int p1, int p2);

	/// <summary>
	/// Returns nothing, so there is no outcome to check after the two sizes are passed.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SetCalcSize(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, double p1, double p2);

	/// <summary>
	/// Two overloads take four or six doubles, and SetCalcGeoDimensionsNewApi takes six as well.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool SetCalcGeoDimensions(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, double p1, double p2, double p3, double p4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool SetCalcGeoDimensions(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, double p1, double p2, double p3, double p4, double p5, double p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool SetCalcGeoDimensionsNewApi(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, double p1, double p2, double p3, double p4, double p5, double p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ConstructFieldParams(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, double p1, double p2);

	/// <summary>
	/// Passes a native DoubleVector by address; the vector helpers further down tidy and clear that
	/// type.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool CalculateLightComponents(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, std.DoubleVector* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void CalculateReflections(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, double p1, double p2, double p3);

	/// <summary>
	/// Takes six doubles after the calculation object and returns a one-byte bool.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool SetQuickIndirectIlluminance(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0, double p1, double p2, double p3, double p4, double p5, double p6);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CalculateUtilizationFactorFromComponents(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0);

	/// <summary>
	/// Returns a UtilizationCalc pointer and takes the source object as p0.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* MoveConstructUtilizationCalc(Dial.Ralneren.LuminairePutInGraphs.Calculations.UtilizationCalc* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void* _getFiberPtrId();

	[DllImport("_amsg_exit.libucrt.lib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("Sleep", CallingConvention = CallingConvention.StdCall, EntryPoint = "Sleep", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// NativeExitCallback calls this only when the module itself began native startup.
	/// </summary>
	[DllImport("_cexit.libucrt.lib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit", ExactSpelling = false, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[DllImport("__FrameUnwindFilter.libvcruntime.lib", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("furnace_scrt.exe", CallingConvention = CallingConvention.Cdecl, EntryPoint = "terminate", ExactSpelling = false, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// Copies a native wide string into a managed string. When Capacity is 8 or more, the chars
	/// live in a separate buffer reached through Rep. Below that, they sit inside the string
	/// object, starting at its own address. Example: a 3-char string with Capacity 7 is read from s
	/// itself.
	/// </summary>
	private unsafe static string ToManagedString(std.WideString* s)
	{
		// Size 0 returns string.Empty without touching either buffer.
		if (s->Size == 0)
		{
			return string.Empty;
		}
		char* chars;
		// The threshold of 8 must match the one MoveStringFrom uses, or short and long strings
		// would be read from the wrong place.
		if (8 <= s->Capacity)
		{
			chars = (char*)s->Rep;
		}
		else
		{
			chars = (char*)s;
		}
		IntPtr ptr = new IntPtr(chars);
		// PtrToStringUni stops at the first zero char, so the stored text must be zero-terminated,
		// and an embedded zero cuts the result short.
		return Marshal.PtrToStringUni(ptr);
	}

	/// <summary>
	/// The Eulumdat2Adapter accessors share one pattern: wrap the raw mp_pIEul2 pointer with
	/// Marshal.GetObjectForIUnknown, cast it to IEulumdat2, then read or write one property. A null
	/// pointer makes GetObjectForIUnknown throw, and the cast throws if the object lacks the
	/// interface. This getter writes pVal without a null test, so pVal must be valid.
	/// </summary>
	private unsafe static int GetHasEulumdat2Data(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, bool* pVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = eulumdat.HasEulumdat2Data;
		return 0;
	}

	/// <summary>
	/// The native side passes a one-byte bool, as the U1 attribute states, and it is stored as
	/// given.
	/// </summary>
	private unsafe static int SetHasEulumdat2Data(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, [MarshalAs(UnmanagedType.U1)] bool newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).HasEulumdat2Data = newVal;
		return 0;
	}

	/// <summary>
	/// newVal goes through ToManagedString first, so an empty native string becomes string.Empty
	/// rather than null.
	/// </summary>
	private unsafe static int SetFamily(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, std.WideString* newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).Family = ToManagedString(newVal);
		return 0;
	}

	/// <summary>
	/// Sets the description for one language. langid is passed as the index of set_DescriptionText
	/// together with the converted text.
	/// </summary>
	private unsafe static int SetDescriptionText(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, ushort langid, std.WideString* newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).set_DescriptionText(langid, ToManagedString(newVal));
		return 0;
	}

	/// <summary>
	/// Writes through the IEulumdat2 indexer keyed by langid, while SetDescriptionText uses the
	/// named set_DescriptionText accessor.
	/// </summary>
	private unsafe static int SetLocalizedText(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, ushort langid, std.WideString* newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk))[langid] = ToManagedString(newVal);
		return 0;
	}

	/// <summary>
	/// Replaces DrawingFilename with the converted native string.
	/// </summary>
	private unsafe static int SetDrawingFilename(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, std.WideString* newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).DrawingFilename = ToManagedString(newVal);
		return 0;
	}

	/// <summary>
	/// Replaces ImageFilename with the converted native string.
	/// </summary>
	private unsafe static int SetImageFilename(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, std.WideString* newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).ImageFilename = ToManagedString(newVal);
		return 0;
	}

	/// <summary>
	/// Getters with an out-pointer test it first and return a fixed negative error code when it is
	/// null, before the COM object is touched. Convert.ToInt32 takes the enum's underlying number
	/// and writes it through an int view of the output slot, so both enums must use the same
	/// numbering.
	/// </summary>
	private unsafe static int GetLampType(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxLampType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(eulumdat.LampType);
		return 0;
	}

	/// <summary>
	/// A plain cast between the two ElxLampType enums keeps the number, so 3 on the native side
	/// becomes 3 on the managed side whether or not that enum names it.
	/// </summary>
	private unsafe static int SetLampType(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxLampType newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).LampType = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxLampType)newVal;
		return 0;
	}

	/// <summary>
	/// Stores the ILCOS text after converting it with ToManagedString.
	/// </summary>
	private unsafe static int SetLampTypeIlcos(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, std.WideString* newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).LampTypeIlcos = ToManagedString(newVal);
		return 0;
	}

	/// <summary>
	/// ControlGear is an int on both sides, so the value is copied without conversion.
	/// </summary>
	private unsafe static int GetControlGear(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = eulumdat.ControlGear;
		return 0;
	}

	/// <summary>
	/// Stores newVal as given, without a range check.
	/// </summary>
	private unsafe static int SetControlGear(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).ControlGear = newVal;
		return 0;
	}

	/// <summary>
	/// Copies the managed lamp count straight into *pVal after the null check.
	/// </summary>
	private unsafe static int GetElxNrLamps(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = eulumdat.ElxNrLamps;
		return 0;
	}

	/// <summary>
	/// The lamp count passes through unchanged, so a negative value is stored as is.
	/// </summary>
	private unsafe static int SetElxNrLamps(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).ElxNrLamps = newVal;
		return 0;
	}

	/// <summary>
	/// MountingPosition is an enum on the managed side, but the native slot is a plain int, and
	/// Convert.ToInt32 bridges them.
	/// </summary>
	private unsafe static int GetMountingPosition(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = Convert.ToInt32(eulumdat.MountingPosition);
		return 0;
	}

	/// <summary>
	/// Enum.ToObject builds the enum from the raw int without checking it against the named
	/// members, so an unknown number such as 99 is stored as is.
	/// </summary>
	private unsafe static int SetMountingPosition(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).MountingPosition = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxMountingPositions)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxMountingPositions), newVal);
		return 0;
	}

	/// <summary>
	/// Same conversion as GetMountingPosition, applied to MountingMode.
	/// </summary>
	private unsafe static int GetMountingMode(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = Convert.ToInt32(eulumdat.MountingMode);
		return 0;
	}

	/// <summary>
	/// Enum.ToObject turns the raw int into ElxMountingModes, accepting numbers with no named
	/// member.
	/// </summary>
	private unsafe static int SetMountingMode(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).MountingMode = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxMountingModes)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxMountingModes), newVal);
		return 0;
	}

	/// <summary>
	/// Same shape as GetLampType: a null test, then the enum number written through an int view.
	/// </summary>
	private unsafe static int GetReflectorType(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxReflectorType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(eulumdat.ReflectorType);
		return 0;
	}

	/// <summary>
	/// The native enum is cast to int first because Enum.ToObject needs the raw number; the result
	/// is then boxed into the managed ElxReflectorType.
	/// </summary>
	private unsafe static int SetReflectorType(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxReflectorType newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).ReflectorType = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxReflectorType)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxReflectorType), (int)newVal);
		return 0;
	}

	/// <summary>
	/// Writes the louvre type number into the native enum slot.
	/// </summary>
	private unsafe static int GetLouvreType(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxLouvreType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(eulumdat.LouvreType);
		return 0;
	}

	/// <summary>
	/// Converts through int and Enum.ToObject, like SetReflectorType.
	/// </summary>
	private unsafe static int SetLouvreType(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxLouvreType newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).LouvreType = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxLouvreType)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxLouvreType), (int)newVal);
		return 0;
	}

	/// <summary>
	/// Returns the diffuser type as its underlying number.
	/// </summary>
	private unsafe static int GetDiffuserType(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxDiffuserType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(eulumdat.DiffuserType);
		return 0;
	}

	/// <summary>
	/// The native diffuser value keeps its number when it is turned into the managed enum.
	/// </summary>
	private unsafe static int SetDiffuserType(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxDiffuserType newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).DiffuserType = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxDiffuserType)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxDiffuserType), (int)newVal);
		return 0;
	}

	/// <summary>
	/// Returns the maintenance category number through an int view of pVal.
	/// </summary>
	private unsafe static int GetMaintenanceFactorCategory(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxMaintenanceFactorCategory* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(eulumdat.MaintenanceFactorCategory);
		return 0;
	}

	/// <summary>
	/// Any int value of the native category is accepted, since Enum.ToObject does not validate.
	/// </summary>
	private unsafe static int SetMaintenanceFactorCategory(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxMaintenanceFactorCategory newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).MaintenanceFactorCategory = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxMaintenanceFactorCategory)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxMaintenanceFactorCategory), (int)newVal);
		return 0;
	}

	/// <summary>
	/// ElectricShockProtection is an int property, so no conversion is needed.
	/// </summary>
	private unsafe static int GetElectricShockProtection(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = eulumdat.ElectricShockProtection;
		return 0;
	}

	/// <summary>
	/// Stores the protection class number unchanged.
	/// </summary>
	private unsafe static int SetElectricShockProtection(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).ElectricShockProtection = newVal;
		return 0;
	}

	/// <summary>
	/// Copies IngressProtection as a plain int.
	/// </summary>
	private unsafe static int GetIngressProtection(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = eulumdat.IngressProtection;
		return 0;
	}

	/// <summary>
	/// The ingress value is stored as given, with no range check.
	/// </summary>
	private unsafe static int SetIngressProtection(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).IngressProtection = newVal;
		return 0;
	}

	/// <summary>
	/// TechnicalSafety is an enum, converted to int for the native slot.
	/// </summary>
	private unsafe static int GetTechnicalSafety(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = Convert.ToInt32(eulumdat.TechnicalSafety);
		return 0;
	}

	/// <summary>
	/// Rebuilds ElxTechnicalSafetyDefinitions from the raw int with Enum.ToObject.
	/// </summary>
	private unsafe static int SetTechnicalSafety(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).TechnicalSafety = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxTechnicalSafetyDefinitions)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxTechnicalSafetyDefinitions), newVal);
		return 0;
	}

	/// <summary>
	/// Copies ShockProtectionEnergy as a plain int.
	/// </summary>
	private unsafe static int GetShockProtectionEnergy(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = eulumdat.ShockProtectionEnergy;
		return 0;
	}

	/// <summary>
	/// Stores the energy value unchanged.
	/// </summary>
	private unsafe static int SetShockProtectionEnergy(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).ShockProtectionEnergy = newVal;
		return 0;
	}

	/// <summary>
	/// Copies GlowWireTestTemperature as a plain int.
	/// </summary>
	private unsafe static int GetGlowWireTestTemperature(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = eulumdat.GlowWireTestTemperature;
		return 0;
	}

	/// <summary>
	/// Stores the temperature as given.
	/// </summary>
	private unsafe static int SetGlowWireTestTemperature(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).GlowWireTestTemperature = newVal;
		return 0;
	}

	/// <summary>
	/// Reads the managed ELXSymmetry property and writes its number into the native ElxSymmetry
	/// slot.
	/// </summary>
	private unsafe static int GetElxSymmetry(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(eulumdat.ELXSymmetry);
		return 0;
	}

	/// <summary>
	/// The native symmetry number is carried into the managed enum, including numbers with no named
	/// member.
	/// </summary>
	private unsafe static int SetElxSymmetry(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxSymmetry newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).ELXSymmetry = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxSymmetry)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxSymmetry), (int)newVal);
		return 0;
	}

	/// <summary>
	/// Returns the flux distribution as its underlying number.
	/// </summary>
	private unsafe static int GetFluxDistribution(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxFluxDistribution* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(eulumdat.FluxDistribution);
		return 0;
	}

	/// <summary>
	/// Converts the native value through int into ElxFluxDistribution.
	/// </summary>
	private unsafe static int SetFluxDistribution(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxFluxDistribution newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).FluxDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxFluxDistribution)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxFluxDistribution), (int)newVal);
		return 0;
	}

	/// <summary>
	/// Returns the luminance distribution as its underlying number.
	/// </summary>
	private unsafe static int GetLuminanceDistribution(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxLuminanceDistribution* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(eulumdat.LuminanceDistribution);
		return 0;
	}

	/// <summary>
	/// Converts the native value through int into ElxLuminanceDistribution.
	/// </summary>
	private unsafe static int SetLuminanceDistribution(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxLuminanceDistribution newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).LuminanceDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxLuminanceDistribution)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxLuminanceDistribution), (int)newVal);
		return 0;
	}

	/// <summary>
	/// Returns the shape as its underlying number.
	/// </summary>
	private unsafe static int GetShape(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxShape* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(eulumdat.Shape);
		return 0;
	}

	/// <summary>
	/// Converts the native shape through int into the managed ElxShape.
	/// </summary>
	private unsafe static int SetShape(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxShape newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).Shape = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxShape)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxShape), (int)newVal);
		return 0;
	}

	/// <summary>
	/// Returns the dimensional suitability as its underlying number.
	/// </summary>
	private unsafe static int GetDimensionalSuitability(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxDimensionalSuitability* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(eulumdat.DimensionalSuitability);
		return 0;
	}

	/// <summary>
	/// Converts the native value through int into ElxDimensionalSuitability.
	/// </summary>
	private unsafe static int SetDimensionalSuitability(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, Dial.Ralneren.LuminairePutInGraphs.ElxDimensionalSuitability newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).DimensionalSuitability = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxDimensionalSuitability)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxDimensionalSuitability), (int)newVal);
		return 0;
	}

	/// <summary>
	/// SpecificSuitability is an enum converted to a plain int, because the native slot here is int
	/// and not an enum.
	/// </summary>
	private unsafe static int GetSpecificSuitability(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2 eulumdat = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = Convert.ToInt32(eulumdat.SpecificSuitability);
		return 0;
	}

	/// <summary>
	/// Rebuilds ElxSpecificSuitabilities from the raw int.
	/// </summary>
	private unsafe static int SetSpecificSuitability(Dial.Ralneren.LuminaireData.LuminaireDataTools.Eulumdat2Adapter* f, int newVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEul2);
		((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat2)Marshal.GetObjectForIUnknown(pUnk)).SpecificSuitability = (Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxSpecificSuitabilities)Enum.ToObject(typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.ElxSpecificSuitabilities), newVal);
		return 0;
	}

	/// <summary>
	/// Builds a native wide string from a zero-terminated char buffer. The length comes from
	/// scanning 16-bit units up to the first zero; for example 'a', 'b', 0 gives num 2.
	/// </summary>
	private unsafe static std.WideString* ConstructWideString(std.WideString* f, char* _Ptr)
	{
		// Size and Capacity are zeroed before TidyString runs, so TidyString sees a fresh empty
		// object and not leftover memory.
		f->Size = 0;
		f->Capacity = 0;
		TidyString(f, false, 0u);
		char* ptr;
		uint num;
		// The first unit is tested before the do-while loop, which advances before it tests, and
		// would otherwise step past a zero at position 0.
		if (*(short*)_Ptr == 0)
		{
			num = 0u;
		}
		else
		{
			ptr = _Ptr;
			do
			{
				ptr = ptr + 1;
			}
			while (*(short*)ptr != 0);
			// Subtracting two char pointers counts chars, not bytes.
			num = (uint)(ptr - _Ptr);
		}
		// Only the counted chars are passed to AssignChars; the terminator is not included in num.
		AssignChars(f, _Ptr, num);
		return f;
	}

	/// <summary>
	/// Move assignment: f is handed to TidyString with true, then MoveStringFrom takes over the
	/// contents of _Right.
	/// </summary>
	private unsafe static std.WideString* MoveAssignString(std.WideString* f, std.WideString* _Right)
	{
		// Self-assignment is skipped. Without this check, TidyString would release the buffer that
		// is about to be moved in.
		if (f != _Right)
		{
			TidyString(f, true, 0u);
			MoveStringFrom(f, _Right);
		}
		return f;
	}

	/// <summary>
	/// Destructor form of the string helpers. DestroyString and MoveAssignString pass true to
	/// TidyString, while the constructor and the moved-from source pass false.
	/// </summary>
	private unsafe static void DestroyString(std.WideString* f)
	{
		TidyString(f, true, 0u);
	}

	/// <summary>
	/// Takes over the contents of _Right. Short strings, with Capacity below 8, live inside the
	/// object, so their chars are copied: Size+1 chars including the terminator, doubled into bytes
	/// for memmove. Example: Size 3 gives 4 chars, 8 bytes. Longer strings own a separate buffer
	/// whose pointer moves into f.
	/// </summary>
	private unsafe static void MoveStringFrom(std.WideString* f, std.WideString* _Right)
	{
		if (_Right->Capacity < 0x8)
		{
			uint num = (uint)(_Right->Size + 1);
			// num is 0 only when Size+1 wraps past uint.MaxValue, and then nothing is copied.
			if (num != 0)
			{
				memmove(f, _Right, num << 1);
			}
		}
		else
		{
			char** ptr = (char**)f;
			bool flag = false;
			try
			{
				if (f == null)
				{
					flag = true;
				}
				else
				{
					*(void**)f = _Right->Rep;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr, f);
				}
			}
			// Clearing Rep leaves _Right without a buffer pointer, so only f refers to the moved
			// storage.
			_Right->Rep = null;
		}
		// Size and Capacity are copied in both branches, which keeps the short-or-long choice in
		// ToManagedString consistent for f.
		f->Size = _Right->Size;
		f->Capacity = _Right->Capacity;
		TidyString(_Right, false, 0u);
	}

	/// <summary>
	/// Copy assignment through AssignSubstring, from offset 0 with uint.MaxValue as the count, and
	/// self-assignment is skipped. The LdtRecord string accessors use it both ways: getters copy a
	/// field into the caller's string, and setters copy the caller's string into the field.
	/// </summary>
	internal static std.WideString* AssignString(std.WideString* f, std.WideString* _Right)
	{
		if (f != _Right)
		{
			AssignSubstring(f, _Right, 0u, uint.MaxValue);
		}
		return f;
	}

	/// <summary>
	/// The LightDistributionViewA accessors wrap mp_pIBasicLightDistribution as a managed
	/// IBasicLightDistribution. The B and C views further down repeat these bodies for their own
	/// view types.
	/// </summary>
	private unsafe static int GetSymmetry(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewA* f, Dial.Ralneren.LuminairePutInGraphs.LDTSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(basicLightDistribution.Symmetry);
		return 0;
	}

	/// <summary>
	/// bVal has no null test, unlike the pointer in GetSymmetry, so callers must pass a valid slot.
	/// </summary>
	private unsafe static int GetIsAbsolutePhotometry(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewA* f, bool* bVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*bVal = basicLightDistribution.IsAbsolutePhotometry;
		return 0;
	}

	/// <summary>
	/// Writes TotalFlux straight through pVal, which must not be null.
	/// </summary>
	private unsafe static int GetTotalFlux(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewA* f, double* pVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicLightDistribution.TotalFlux;
		return 0;
	}

	/// <summary>
	/// Copies the managed CPlanes array into a new native buffer whose ownership passes to the
	/// caller through *ppPlanes, with the element count in *pnPlanes. Both out-pointers are tested
	/// first, so a null one returns the error code before anything is allocated.
	/// </summary>
	private unsafe static int GetCPlanes(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewA* f, int* pnPlanes, float** ppPlanes)
	{
		if (pnPlanes == null)
		{
			return -2147467261;
		}
		if (ppPlanes == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		float[] cplanes = ((Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk)).CPlanes;
		uint num2 = (uint)cplanes.Length;
		uint count;
		// The byte size is the count times 4. Counts up to 1073741823 shift left by 2 without
		// overflowing uint, and above that the request is set to uint.MaxValue so it cannot wrap
		// to a small size. Example: 24 planes give 96 bytes.
		if (num2 <= 1073741823)
		{
			count = num2 << 2;
		}
		else
		{
			count = uint.MaxValue;
		}
		*ppPlanes = (float*)Allocate(count);
		*pnPlanes = cplanes.Length;
		IntPtr intPtr = new IntPtr(*ppPlanes);
		// Copies exactly cplanes.Length floats, which fills the buffer just sized.
		Marshal.Copy(cplanes, 0, intPtr, cplanes.Length);
		return 0;
	}

	/// <summary>
	/// Same scheme as GetCPlanes, applied to the gamma angle array: null tests, a caller-owned
	/// buffer of Length × 4 bytes, then a copy of every element.
	/// </summary>
	private unsafe static int GetGAngles(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewA* f, int* pnAngles, float** ppAngles)
	{
		if (pnAngles == null)
		{
			return -2147467261;
		}
		if (ppAngles == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		float[] gangles = ((Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk)).GAngles;
		uint num2 = (uint)gangles.Length;
		uint count;
		// Same overflow guard as in GetCPlanes. For example, 37 angles give 148 bytes.
		if (num2 <= 1073741823)
		{
			count = num2 << 2;
		}
		else
		{
			count = uint.MaxValue;
		}
		*ppAngles = (float*)Allocate(count);
		*pnAngles = gangles.Length;
		IntPtr intPtr = new IntPtr(*ppAngles);
		Marshal.Copy(gangles, 0, intPtr, gangles.Length);
		return 0;
	}

	/// <summary>
	/// Returns the intensity table as one flat native buffer. The plane and angle counts are
	/// written first, from two separate reads of the COM object, and the buffer is sized from their
	/// product. Example: 24 planes and 19 angles give 456 floats, 1824 bytes.
	/// </summary>
	private unsafe static int GetIValues(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewA* f, int* pnCPlanes, int* pnGAngles, float** ppValues)
	{
		if (pnCPlanes == null)
		{
			return -2147467261;
		}
		if (pnGAngles == null)
		{
			return -2147467261;
		}
		if (ppValues == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*pnCPlanes = basicLightDistribution.CPlanes.Length;
		IntPtr pUnk2 = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution2 = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk2);
		*pnGAngles = basicLightDistribution2.GAngles.Length;
		IntPtr pUnk3 = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		float[] ivalues = ((Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk3)).IValues;
		// The copy below writes IValues.Length floats, so IValues must hold exactly planes ×
		// angles entries to stay inside this buffer.
		uint count = (uint)(*pnCPlanes * *pnGAngles);
		uint count2;
		// Keeps the byte count from wrapping when the product exceeds 1073741823 floats.
		if (count <= 1073741823)
		{
			count2 = count << 2;
		}
		else
		{
			count2 = uint.MaxValue;
		}
		void* ptr = Allocate(count2);
		*(void**)ppValues = ptr;
		IntPtr intPtr = new IntPtr(ptr);
		// The caller receives the buffer through *ppValues before the copy, so the pointer is
		// already set if the copy throws.
		Marshal.Copy(ivalues, 0, intPtr, ivalues.Length);
		return 0;
	}

	/// <summary>
	/// The PhotometricDataViewA accessors wrap mp_pIBasicPhotometricData and copy one double
	/// dimension each, after a null test on pVal.
	/// </summary>
	private unsafe static int GetLumLength(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewA* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumLength;
		return 0;
	}

	/// <summary>
	/// Copies the luminaire width.
	/// </summary>
	private unsafe static int GetLumWidth(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewA* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumWidth;
		return 0;
	}

	/// <summary>
	/// Copies the height at C0; the next three getters do the same for C90, C180 and C270.
	/// </summary>
	private unsafe static int GetLumHeightC0(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewA* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumHeightC0;
		return 0;
	}

	/// <summary>
	/// Height at the C90 plane.
	/// </summary>
	private unsafe static int GetLumHeightC90(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewA* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumHeightC90;
		return 0;
	}

	/// <summary>
	/// Height at the C180 plane.
	/// </summary>
	private unsafe static int GetLumHeightC180(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewA* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumHeightC180;
		return 0;
	}

	/// <summary>
	/// Height at the C270 plane.
	/// </summary>
	private unsafe static int GetLumHeightC270(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewA* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumHeightC270;
		return 0;
	}

	/// <summary>
	/// LdtRecord accessors work on the native record fields directly, without COM. String getters
	/// copy a field into pVal through AssignString, so pVal must already be a constructed
	/// WideString.
	/// </summary>
	private unsafe static int GetDescriptionText(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* pVal)
	{
		AssignString(pVal, &f->m_DescriptionText);
		return 0;
	}

	/// <summary>
	/// Copies newVal into m_DescriptionText through AssignString.
	/// </summary>
	private unsafe static int SetDescriptionText(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* newVal)
	{
		AssignString(&f->m_DescriptionText, newVal);
		return 0;
	}

	/// <summary>
	/// The enum field is written through an int view of pVal.
	/// </summary>
	private unsafe static int GetLdtType(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, Dial.Ralneren.LuminairePutInGraphs.LDTType* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*(int*)pVal = (int)f->m_Type;
		return 0;
	}

	/// <summary>
	/// Stores the enum as given, without a range check.
	/// </summary>
	private unsafe static int SetLdtType(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, Dial.Ralneren.LuminairePutInGraphs.LDTType pVal)
	{
		f->m_Type = pVal;
		return 0;
	}

	/// <summary>
	/// Stores the symmetry value without checking it against the plane data.
	/// </summary>
	private unsafe static int SetSymmetry(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, Dial.Ralneren.LuminairePutInGraphs.LDTSymmetry pVal)
	{
		f->m_Symmetry = pVal;
		return 0;
	}

	/// <summary>
	/// The count comes from the vector pointers: the byte span from First to Rep shifted right by
	/// 2, one per 4-byte element. Example: a 144-byte span gives 36 planes.
	/// </summary>
	private unsafe static int GetCPlaneCount(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = (int)((byte*)f->m_CPlanes.Rep - (byte*)f->m_CPlanes.First) >> 2;
		return 0;
	}

	/// <summary>
	/// Copies the C-plane step float after the null test.
	/// </summary>
	private unsafe static int GetCSymX(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, float* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = f->m_CSymX;
		return 0;
	}

	/// <summary>
	/// Stores the C-plane step as given.
	/// </summary>
	private unsafe static int SetCSymX(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, float pVal)
	{
		f->m_CSymX = pVal;
		return 0;
	}

	/// <summary>
	/// Same span arithmetic as GetCPlaneCount, applied to the gamma angle vector; 76 bytes give 19
	/// angles.
	/// </summary>
	private unsafe static int GetGAngleCount(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = (int)((byte*)f->m_GAngles.Rep - (byte*)f->m_GAngles.First) >> 2;
		return 0;
	}

	/// <summary>
	/// Copies the gamma step float after the null test.
	/// </summary>
	private unsafe static int GetCSymY(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, float* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = f->m_CSymY;
		return 0;
	}

	/// <summary>
	/// Stores the gamma step as given.
	/// </summary>
	private unsafe static int SetCSymY(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, float pVal)
	{
		f->m_CSymY = pVal;
		return 0;
	}

	/// <summary>
	/// Copies m_FileName into the caller's string.
	/// </summary>
	private unsafe static int GetFileName(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* pVal)
	{
		AssignString(pVal, &f->m_FileName);
		return 0;
	}

	/// <summary>
	/// Overwrites m_FileName with the caller's string.
	/// </summary>
	private unsafe static int SetFileName(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* pVal)
	{
		AssignString(&f->m_FileName, pVal);
		return 0;
	}

	/// <summary>
	/// Copies the luminaire name out.
	/// </summary>
	private unsafe static int GetLuminaireName(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* pVal)
	{
		AssignString(pVal, &f->m_LuminaireName);
		return 0;
	}

	private unsafe static int SetLuminaireName(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* pVal)
	{
		AssignString(&f->m_LuminaireName, pVal);
		return 0;
	}

	/// <summary>
	/// Copies the luminaire number out.
	/// </summary>
	private unsafe static int GetLuminaireNumber(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* pVal)
	{
		AssignString(pVal, &f->m_LuminaireNumber);
		return 0;
	}

	private unsafe static int SetLuminaireNumber(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* pVal)
	{
		AssignString(&f->m_LuminaireNumber, pVal);
		return 0;
	}

	/// <summary>
	/// Copies the second file name field out; SetFileName2 writes the same field.
	/// </summary>
	private unsafe static int GetFileName2(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* pVal)
	{
		AssignString(pVal, &f->m_FileName2);
		return 0;
	}

	private unsafe static int SetFileName2(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* pVal)
	{
		AssignString(&f->m_FileName2, pVal);
		return 0;
	}

	/// <summary>
	/// Copies the date text out unchanged; it stays a string and is never parsed.
	/// </summary>
	private unsafe static int GetDate(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* pVal)
	{
		AssignString(pVal, &f->m_Date);
		return 0;
	}

	/// <summary>
	/// Stores the date text as given.
	/// </summary>
	private unsafe static int SetDate(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, std.WideString* pVal)
	{
		AssignString(&f->m_Date, pVal);
		return 0;
	}

	/// <summary>
	/// The numeric getters from here on share one shape: a null test on pVal, then a direct copy of
	/// one field.
	/// </summary>
	private unsafe static int GetTestLoad(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = f->m_TestLoad;
		return 0;
	}

	/// <summary>
	/// The numeric setters store the value as given, with no range check.
	/// </summary>
	private unsafe static int SetTestLoad(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_TestLoad = pVal;
		return 0;
	}

	/// <summary>
	/// Copies m_ExtFlux.
	/// </summary>
	private unsafe static int GetExtFlux(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = f->m_ExtFlux;
		return 0;
	}

	private unsafe static int SetExtFlux(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_ExtFlux = pVal;
		return 0;
	}

	/// <summary>
	/// Copies m_LampFlux.
	/// </summary>
	private unsafe static int GetLampFlux(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = f->m_LampFlux;
		return 0;
	}

	private unsafe static int SetLampFlux(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_LampFlux = pVal;
		return 0;
	}

	/// <summary>
	/// This setter and the next five change only their own field and leave every other field alone,
	/// with no getter of their own here.
	/// </summary>
	private unsafe static int SetDff(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_DFF = pVal;
		return 0;
	}

	/// <summary>
	/// Stores m_DLOR unchanged.
	/// </summary>
	private unsafe static int SetDlor(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_DLOR = pVal;
		return 0;
	}

	/// <summary>
	/// Stores m_ULOR unchanged.
	/// </summary>
	private unsafe static int SetUlor(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_ULOR = pVal;
		return 0;
	}

	/// <summary>
	/// Stores m_Length unchanged.
	/// </summary>
	private unsafe static int SetLength(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_Length = pVal;
		return 0;
	}

	private unsafe static int SetWidth(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_Width = pVal;
		return 0;
	}

	private unsafe static int SetHeight(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_Height = pVal;
		return 0;
	}

	/// <summary>
	/// Copies m_Extent after the null test.
	/// </summary>
	private unsafe static int GetExtent(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = f->m_Extent;
		return 0;
	}

	private unsafe static int SetExtent(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_Extent = pVal;
		return 0;
	}

	/// <summary>
	/// Copies m_LampPower after the null test.
	/// </summary>
	private unsafe static int GetLampPower(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = f->m_LampPower;
		return 0;
	}

	private unsafe static int SetLampPower(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_LampPower = pVal;
		return 0;
	}

	/// <summary>
	/// Copies m_LumSkyX after the null test.
	/// </summary>
	private unsafe static int GetLumSkyX(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = f->m_LumSkyX;
		return 0;
	}

	private unsafe static int SetLumSkyX(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_LumSkyX = pVal;
		return 0;
	}

	/// <summary>
	/// Copies m_LumSkyY after the null test.
	/// </summary>
	private unsafe static int GetLumSkyY(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = f->m_LumSkyY;
		return 0;
	}

	private unsafe static int SetLumSkyY(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, double pVal)
	{
		f->m_LumSkyY = pVal;
		return 0;
	}

	/// <summary>
	/// Each StdEquipment record takes 80 bytes in this vector, so the byte span divided by 80 gives
	/// the count. Example: 240 bytes give 3 records.
	/// </summary>
	private unsafe static int GetStdEquipmentCount(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, int* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = (int)((byte*)f->m_DirectRatios.Rep - (byte*)f->m_DirectRatios.First) / 80;
		return 0;
	}

	/// <summary>
	/// pVal is cast to uint, so -1 becomes 4294967295.
	/// </summary>
	private unsafe static int SetStdEquipmentCount(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, int pVal)
	{
		// ResizeEquipmentVector resizes the record vector to pVal entries. The description and
		// manufacturer accessors depend on that size.
		ResizeEquipmentVector(&f->m_DirectRatios, (uint)pVal);
		return 0;
	}

	/// <summary>
	/// The description string starts 4 bytes into record Index, at First + Index × 80 + 4; Index 2
	/// reads at byte 164. Index must stay below GetStdEquipmentCount, since no bound is applied
	/// here.
	/// </summary>
	private unsafe static int GetStdEquipmentDescription(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, int Index, std.WideString* pVal)
	{
		AssignString(pVal, (std.WideString*)((byte*)f->m_DirectRatios.First + Index * 80 + 4));
		return 0;
	}

	/// <summary>
	/// Writes the description of record Index in place, at offset 4.
	/// </summary>
	private unsafe static int SetStdEquipmentDescription(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, int Index, std.WideString* pVal)
	{
		AssignString((std.WideString*)((byte*)f->m_DirectRatios.First + Index * 80 + 4), pVal);
		return 0;
	}

	/// <summary>
	/// The manufacturer string sits 40 bytes into each record, so Index 1 reads at byte 120.
	/// </summary>
	private unsafe static int GetStdEquipmentManufacturer(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, int Index, std.WideString* pVal)
	{
		AssignString(pVal, (std.WideString*)((byte*)f->m_DirectRatios.First + Index * 80 + 40));
		return 0;
	}

	/// <summary>
	/// Writes the manufacturer of record Index in place, at offset 40.
	/// </summary>
	private unsafe static int SetStdEquipmentManufacturer(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, int Index, std.WideString* pVal)
	{
		AssignString((std.WideString*)((byte*)f->m_DirectRatios.First + Index * 80 + 40), pVal);
		return 0;
	}

	/// <summary>
	/// Stores the one-byte default flag.
	/// </summary>
	private unsafe static int SetDefault(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, [MarshalAs(UnmanagedType.U1)] bool pVal)
	{
		f->m_bDefault = pVal;
		return 0;
	}

	/// <summary>
	/// Copies m_bDefault after the null test.
	/// </summary>
	private unsafe static int GetDefault(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, bool* bVal)
	{
		if (bVal == null)
		{
			return -2147467261;
		}
		*bVal = f->m_bDefault;
		return 0;
	}

	/// <summary>
	/// Stores the one-byte working flag.
	/// </summary>
	private unsafe static int SetWorking(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, [MarshalAs(UnmanagedType.U1)] bool pVal)
	{
		f->m_bWorking = pVal;
		return 0;
	}

	/// <summary>
	/// Copies m_bWorking after the null test.
	/// </summary>
	private unsafe static int GetWorking(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, bool* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		*pVal = f->m_bWorking;
		return 0;
	}

	/// <summary>
	/// Releases every record and the storage through TidyEquipmentVector.
	/// </summary>
	private unsafe static void DestroyEquipmentVector(std.EquipmentVector* f)
	{
		TidyEquipmentVector(f);
	}

	/// <summary>
	/// Appends a copy of _Val at Rep and grows the storage first when Rep has reached Last. The
	/// first branch takes a value outside the live range First to Rep, whose address stays valid
	/// through growth. The second takes a value from inside this same vector.
	/// </summary>
	private unsafe static void AppendStdEquipment(std.EquipmentVector* f, Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* _Val)
	{
		// This test decides whether _Val lies inside the live records. A value exactly at Rep
		// counts as outside.
		if ((byte*)_Val >= (byte*)f->Rep || (byte*)f->First > (byte*)_Val)
		{
			// The storage is full when Rep equals Last; GrowEquipmentVector is asked for one more
			// slot.
			if (f->Rep == f->Last)
			{
				GrowEquipmentVector(f, 1u);
			}
			Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* ptr = f->Rep;
			Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* result = ptr;
			bool flag = false;
			try
			{
				if (ptr == null)
				{
					flag = true;
				}
				else
				{
					CopyConstructStdEquipment(ptr, _Val);
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(result, ptr);
				}
			}
			// Rep moves forward by one 80-byte record once the copy is built.
			f->Rep = (Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment*)((byte*)f->Rep + 80);
			return;
		}
		// The element index is kept instead of the pointer. Example: _Val at First + 160 gives
		// index 2.
		nint num = (nint)((byte*)_Val - (byte*)f->First);
		num /= 80;
		if (f->Rep == f->Last)
		{
			GrowEquipmentVector(f, 1u);
		}
		// The address is rebuilt after GrowEquipmentVector, because it may have moved the storage
		// and the old _Val pointer would then be stale.
		Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* element = (Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment*)((byte*)f->First + num * 80);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* ptr2 = f->Rep;
		Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* result2 = ptr2;
		bool flag2 = false;
		try
		{
			if (ptr2 == null)
			{
				flag2 = true;
			}
			else
			{
				CopyConstructStdEquipment(ptr2, element);
				flag2 = true;
			}
		}
		finally
		{
			if (!flag2)
			{
				delete(result2, ptr2);
			}
		}
		f->Rep = (Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment*)((byte*)f->Rep + 80);
	}

	/// <summary>
	/// Frees the pointer storage through TidyPointerVector; the objects the pointers refer to are
	/// not touched.
	/// </summary>
	private unsafe static void DestroyPointerVector(std.PointerVector* f)
	{
		TidyPointerVector(f);
	}

	private unsafe static uint GetPointerCount(std.PointerVector* f)
	{
		// The span divided by the pointer size gives the count. Example: 24 bytes of 8-byte
		// pointers give 3.
		return (uint)((byte*)f->Rep - (byte*)f->First) / (uint)sizeof(void*);
	}

	/// <summary>
	/// Finds the equipment at a position by walking StdEquipments from the start, so the cost grows
	/// with index. A negative index, or one past the end, returns null.
	/// </summary>
	private unsafe static Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdatEquipment GetStdEquipment(Dial.Ralneren.LuminaireData.LuminaireDataTools.LdtRecord* f, int index)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIEulumdat);
		IEnumerator<Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdatEquipment> enumerator = ((Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdat)Marshal.GetObjectForIUnknown(pUnk)).StdEquipments.GetEnumerator();
		int num = 0;
		try
		{
			while (enumerator.MoveNext())
			{
				Dial.Ralneren.LuminaireData.LuminaireDataTools.IEulumdatEquipment current = enumerator.Current;
				if (num == index)
				{
					return current;
				}
				num++;
			}
			// Reached when the sequence ends before index, including every negative index.
			return null;
		}
		finally
		{
			// The enumerator is disposed even when a match returns early from inside the loop.
			if (enumerator != null)
			{
				((IDisposable)enumerator).Dispose();
			}
		}
	}

	/// <summary>
	/// Destroys each 80-byte record from First up to Rep, frees the storage and nulls all three
	/// pointers. With First null it does nothing, so a second call is a no-op.
	/// </summary>
	private unsafe static void TidyEquipmentVector(std.EquipmentVector* f)
	{
		if (f->First != null)
		{
			DestroyContainerBase((std._Container_base0*)f);
			Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* ptr = f->First;
			for (Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* end = f->Rep; ptr != end; ptr = (Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment*)((byte*)ptr + 80))
			{
				DestroyStdEquipment(ptr, 0u);
			}
			// The storage is freed only after every record has been destroyed, because the destroy
			// calls read inside it.
			delete(f->First);
			f->First = null;
			f->Rep = null;
			f->Last = null;
		}
	}

	/// <summary>
	/// Like TidyEquipmentVector, but without per-element destruction, since the elements are plain
	/// pointers.
	/// </summary>
	private unsafe static void TidyPointerVector(std.PointerVector* f)
	{
		if (f->First != null)
		{
			DestroyContainerBase((std._Container_base0*)f);
			delete(f->First);
			f->First = null;
			f->Rep = null;
			f->Last = null;
		}
	}

	/// <summary>
	/// Destroys the records but keeps the storage: Rep returns to First while Last is unchanged, so
	/// later appends reuse the capacity.
	/// </summary>
	private unsafe static void ClearEquipmentVector(std.EquipmentVector* f)
	{
		DestroyContainerBase((std._Container_base0*)f);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* ptr = f->First;
		for (Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* end = f->Rep; ptr != end; ptr = (Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment*)((byte*)ptr + 80))
		{
			DestroyStdEquipment(ptr, 0u);
		}
		// After this, the count functions report 0 while the allocation remains.
		f->Rep = f->First;
	}

	/// <summary>
	/// Empties the pointer vector without freeing its storage or touching the pointed-to objects.
	/// </summary>
	private unsafe static void ClearPointerVector(std.PointerVector* f)
	{
		DestroyContainerBase((std._Container_base0*)f);
		f->Rep = f->First;
	}

	/// <summary>
	/// Copies every element of input; output must have room for input.Length floats.
	/// </summary>
	private unsafe static void CopyFloats(float[] input, float* output)
	{
		IntPtr destination = new IntPtr((void*)output);
		Marshal.Copy(input, 0, destination, input.Length);
	}

	/// <summary>
	/// Copies field by field. Numbers and Details are assigned directly, while Desc and MfrName go
	/// through AssignString rather than a raw copy of their bytes.
	/// </summary>
	private unsafe static Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* AssignStdEquipment(Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* f, Dial.Ralneren.LuminaireData.LuminaireDataTools.StdEquipment* _Right)
	{
		f->Key = _Right->Key;
		AssignString(&f->Desc, &_Right->Desc);
		f->Power = _Right->Power;
		AssignString(&f->MfrName, &_Right->MfrName);
		f->Qty = _Right->Qty;
		f->Details = _Right->Details;
		return f;
	}

	private static void delete(void* A_0, void* A_1)
	{
	}

	/// <summary>
	/// Copies a managed UgrCalcData into a new 52-byte HGlobal block kept in f-&gt;Pointer. The
	/// byte count must cover the marshaled size of the struct. FreeUgrCalcData must release the
	/// block, and ReadUgrCalcData reads it back.
	/// </summary>
	private unsafe static Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrCalcDataBlock* MarshalUgrCalcData(Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrCalcDataBlock* f, Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrCalcData input)
	{
		try
		{
			// The block is allocated before StructureToPtr runs; if that call throws, f->Pointer
			// already holds the block.
			IntPtr val = Marshal.AllocHGlobal(52);
			f->Pointer = val;
			// fDeleteOld is false because the block is new and holds no earlier structure to
			// release.
			Marshal.StructureToPtr(input, f->Pointer, fDeleteOld: false);
			return f;
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Releases the block; f-&gt;Pointer keeps the freed address, so the block must not be read
	/// afterwards.
	/// </summary>
	private unsafe static void FreeUgrCalcData(Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrCalcDataBlock* f)
	{
		try
		{
			Marshal.FreeHGlobal(f->Pointer);
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Builds a new managed UgrCalcData from the block, so values written by native code become
	/// visible to the caller.
	/// </summary>
	private unsafe static Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrCalcData ReadUgrCalcData(Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrCalcDataBlock* f)
	{
		Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrCalcData result;
		try
		{
			result = (Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrCalcData)Marshal.PtrToStructure(f->Pointer, typeof(Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrCalcData));
			return result;
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// The LightDistributionViewB accessors match the ViewA ones line for line, reading
	/// mp_pIBasicLightDistribution from the B view.
	/// </summary>
	private unsafe static int GetSymmetry(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewB* f, Dial.Ralneren.LuminairePutInGraphs.LDTSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(basicLightDistribution.Symmetry);
		return 0;
	}

	/// <summary>
	/// bVal is written without a null test.
	/// </summary>
	private unsafe static int GetIsAbsolutePhotometry(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewB* f, bool* bVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*bVal = basicLightDistribution.IsAbsolutePhotometry;
		return 0;
	}

	/// <summary>
	/// pVal is written without a null test.
	/// </summary>
	private unsafe static int GetTotalFlux(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewB* f, double* pVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicLightDistribution.TotalFlux;
		return 0;
	}

	/// <summary>
	/// Allocates a caller-owned buffer of CPlanes.Length × 4 bytes and copies the planes into it,
	/// as in the ViewA form.
	/// </summary>
	private unsafe static int GetCPlanes(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewB* f, int* pnPlanes, float** ppPlanes)
	{
		if (pnPlanes == null)
		{
			return -2147467261;
		}
		if (ppPlanes == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		float[] cplanes = ((Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk)).CPlanes;
		uint num2 = (uint)cplanes.Length;
		uint count;
		if (num2 <= 1073741823)
		{
			count = num2 << 2;
		}
		else
		{
			count = uint.MaxValue;
		}
		*ppPlanes = (float*)Allocate(count);
		*pnPlanes = cplanes.Length;
		IntPtr intPtr = new IntPtr(*ppPlanes);
		Marshal.Copy(cplanes, 0, intPtr, cplanes.Length);
		return 0;
	}

	/// <summary>
	/// Gamma angle copy for view B, with the same null tests and overflow guard.
	/// </summary>
	private unsafe static int GetGAngles(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewB* f, int* pnAngles, float** ppAngles)
	{
		if (pnAngles == null)
		{
			return -2147467261;
		}
		if (ppAngles == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		float[] gangles = ((Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk)).GAngles;
		uint num2 = (uint)gangles.Length;
		uint count;
		if (num2 <= 1073741823)
		{
			count = num2 << 2;
		}
		else
		{
			count = uint.MaxValue;
		}
		*ppAngles = (float*)Allocate(count);
		*pnAngles = gangles.Length;
		IntPtr intPtr = new IntPtr(*ppAngles);
		Marshal.Copy(gangles, 0, intPtr, gangles.Length);
		return 0;
	}

	/// <summary>
	/// Flat intensity table for view B, sized from planes × angles.
	/// </summary>
	private unsafe static int GetIValues(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewB* f, int* pnCPlanes, int* pnGAngles, float** ppValues)
	{
		if (pnCPlanes == null)
		{
			return -2147467261;
		}
		if (pnGAngles == null)
		{
			return -2147467261;
		}
		if (ppValues == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*pnCPlanes = basicLightDistribution.CPlanes.Length;
		IntPtr pUnk2 = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution2 = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk2);
		*pnGAngles = basicLightDistribution2.GAngles.Length;
		IntPtr pUnk3 = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		float[] ivalues = ((Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk3)).IValues;
		// As in ViewA, IValues must hold exactly planes × angles floats to fit this buffer.
		uint count = (uint)(*pnCPlanes * *pnGAngles);
		uint count2;
		if (count <= 1073741823)
		{
			count2 = count << 2;
		}
		else
		{
			count2 = uint.MaxValue;
		}
		void* ptr = Allocate(count2);
		*(void**)ppValues = ptr;
		IntPtr intPtr = new IntPtr(ptr);
		Marshal.Copy(ivalues, 0, intPtr, ivalues.Length);
		return 0;
	}

	/// <summary>
	/// The LightDistributionViewC accessors repeat the same bodies for the C view.
	/// </summary>
	private unsafe static int GetSymmetry(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewC* f, Dial.Ralneren.LuminairePutInGraphs.LDTSymmetry* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*(int*)pVal = Convert.ToInt32(basicLightDistribution.Symmetry);
		return 0;
	}

	/// <summary>
	/// bVal is written without a null test.
	/// </summary>
	private unsafe static int GetIsAbsolutePhotometry(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewC* f, bool* bVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*bVal = basicLightDistribution.IsAbsolutePhotometry;
		return 0;
	}

	/// <summary>
	/// pVal is written without a null test.
	/// </summary>
	private unsafe static int GetTotalFlux(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewC* f, double* pVal)
	{
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicLightDistribution.TotalFlux;
		return 0;
	}

	/// <summary>
	/// Caller-owned plane buffer for view C, sized Length × 4 bytes.
	/// </summary>
	private unsafe static int GetCPlanes(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewC* f, int* pnPlanes, float** ppPlanes)
	{
		if (pnPlanes == null)
		{
			return -2147467261;
		}
		if (ppPlanes == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		float[] cplanes = ((Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk)).CPlanes;
		uint num2 = (uint)cplanes.Length;
		uint count;
		if (num2 <= 1073741823)
		{
			count = num2 << 2;
		}
		else
		{
			count = uint.MaxValue;
		}
		*ppPlanes = (float*)Allocate(count);
		*pnPlanes = cplanes.Length;
		IntPtr intPtr = new IntPtr(*ppPlanes);
		Marshal.Copy(cplanes, 0, intPtr, cplanes.Length);
		return 0;
	}

	/// <summary>
	/// Caller-owned angle buffer for view C.
	/// </summary>
	private unsafe static int GetGAngles(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewC* f, int* pnAngles, float** ppAngles)
	{
		if (pnAngles == null)
		{
			return -2147467261;
		}
		if (ppAngles == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		float[] gangles = ((Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk)).GAngles;
		uint num2 = (uint)gangles.Length;
		uint count;
		if (num2 <= 1073741823)
		{
			count = num2 << 2;
		}
		else
		{
			count = uint.MaxValue;
		}
		*ppAngles = (float*)Allocate(count);
		*pnAngles = gangles.Length;
		IntPtr intPtr = new IntPtr(*ppAngles);
		Marshal.Copy(gangles, 0, intPtr, gangles.Length);
		return 0;
	}

	/// <summary>
	/// Flat intensity table for view C, written to *ppValues.
	/// </summary>
	private unsafe static int GetIValues(Dial.Ralneren.LuminaireData.LuminaireDataTools.LightDistributionViewC* f, int* pnCPlanes, int* pnGAngles, float** ppValues)
	{
		if (pnCPlanes == null)
		{
			return -2147467261;
		}
		if (pnGAngles == null)
		{
			return -2147467261;
		}
		if (ppValues == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk);
		*pnCPlanes = basicLightDistribution.CPlanes.Length;
		IntPtr pUnk2 = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution basicLightDistribution2 = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk2);
		*pnGAngles = basicLightDistribution2.GAngles.Length;
		IntPtr pUnk3 = new IntPtr((void*)f->mp_pIBasicLightDistribution);
		float[] ivalues = ((Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicLightDistribution)Marshal.GetObjectForIUnknown(pUnk3)).IValues;
		// The product of the two counts sizes the buffer. For example, 4 planes and 10 angles give
		// 40 floats, 160 bytes.
		uint count = (uint)(*pnCPlanes * *pnGAngles);
		uint count2;
		if (count <= 1073741823)
		{
			count2 = count << 2;
		}
		else
		{
			count2 = uint.MaxValue;
		}
		void* ptr = Allocate(count2);
		*(void**)ppValues = ptr;
		IntPtr intPtr = new IntPtr(ptr);
		Marshal.Copy(ivalues, 0, intPtr, ivalues.Length);
		return 0;
	}

	/// <summary>
	/// The PhotometricDataViewB accessors copy the same dimensions as the ViewA ones, from
	/// mp_pIBasicPhotometricData of the B view.
	/// </summary>
	private unsafe static int GetLumLength(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewB* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumLength;
		return 0;
	}

	/// <summary>
	/// Width for view B.
	/// </summary>
	private unsafe static int GetLumWidth(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewB* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumWidth;
		return 0;
	}

	/// <summary>
	/// Height at C0 for view B.
	/// </summary>
	private unsafe static int GetLumHeightC0(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewB* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumHeightC0;
		return 0;
	}

	/// <summary>
	/// Height at C90 for view B.
	/// </summary>
	private unsafe static int GetLumHeightC90(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewB* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumHeightC90;
		return 0;
	}

	/// <summary>
	/// Height at C180 for view B.
	/// </summary>
	private unsafe static int GetLumHeightC180(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewB* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumHeightC180;
		return 0;
	}

	/// <summary>
	/// Height at C270 for view B.
	/// </summary>
	private unsafe static int GetLumHeightC270(Dial.Ralneren.LuminaireData.LuminaireDataTools.PhotometricDataViewB* f, double* pVal)
	{
		if (pVal == null)
		{
			return -2147467261;
		}
		IntPtr pUnk = new IntPtr((void*)f->mp_pIBasicPhotometricData);
		Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData basicPhotometricData = (Dial.Ralneren.LuminaireData.LuminaireDataTools.IBasicPhotometricData)Marshal.GetObjectForIUnknown(pUnk);
		*pVal = basicPhotometricData.LumHeightC270;
		return 0;
	}

	/// <summary>
	/// Copies polar settings into a new 228-byte HGlobal block; FreePolarLdcSettings must release
	/// it.
	/// </summary>
	private unsafe static Dial.Ralneren.LuminaireData.LuminaireDataTools.PolarLdcSettingsBlock* MarshalPolarLdcSettings(Dial.Ralneren.LuminaireData.LuminaireDataTools.PolarLdcSettingsBlock* f, Dial.Ralneren.LuminaireData.LuminaireDataTools.PolarLdcSettings input)
	{
		try
		{
			IntPtr val = Marshal.AllocHGlobal(228);
			f->Pointer = val;
			Marshal.StructureToPtr(input, f->Pointer, fDeleteOld: false);
			return f;
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Releases the polar settings block; f-&gt;Pointer then holds a freed address.
	/// </summary>
	private unsafe static void FreePolarLdcSettings(Dial.Ralneren.LuminaireData.LuminaireDataTools.PolarLdcSettingsBlock* f)
	{
		try
		{
			Marshal.FreeHGlobal(f->Pointer);
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Copies Cartesian settings into a new 204-byte HGlobal block; FreeCartLdcSettings must
	/// release it.
	/// </summary>
	private unsafe static Dial.Ralneren.LuminaireData.LuminaireDataTools.CartLdcSettingsBlock* MarshalCartLdcSettings(Dial.Ralneren.LuminaireData.LuminaireDataTools.CartLdcSettingsBlock* f, Dial.Ralneren.LuminaireData.LuminaireDataTools.CartLdcSettings input)
	{
		try
		{
			IntPtr val = Marshal.AllocHGlobal(204);
			f->Pointer = val;
			Marshal.StructureToPtr(input, f->Pointer, fDeleteOld: false);
			return f;
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Releases the Cartesian settings block.
	/// </summary>
	private unsafe static void FreeCartLdcSettings(Dial.Ralneren.LuminaireData.LuminaireDataTools.CartLdcSettingsBlock* f)
	{
		try
		{
			Marshal.FreeHGlobal(f->Pointer);
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Copies cone diagram settings into a new 100-byte HGlobal block, paired with
	/// FreeConeDiagSettings.
	/// </summary>
	private unsafe static Dial.Ralneren.LuminaireData.LuminaireDataTools.ConeDiagSettingsBlock* MarshalConeDiagSettings(Dial.Ralneren.LuminaireData.LuminaireDataTools.ConeDiagSettingsBlock* f, Dial.Ralneren.LuminaireData.LuminaireDataTools.ConeDiagSettings input)
	{
		try
		{
			IntPtr val = Marshal.AllocHGlobal(100);
			f->Pointer = val;
			Marshal.StructureToPtr(input, f->Pointer, fDeleteOld: false);
			return f;
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Releases the cone settings block.
	/// </summary>
	private unsafe static void FreeConeDiagSettings(Dial.Ralneren.LuminaireData.LuminaireDataTools.ConeDiagSettingsBlock* f)
	{
		try
		{
			Marshal.FreeHGlobal(f->Pointer);
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Copies luminance diagram settings into a new 168-byte HGlobal block, paired with
	/// FreeLuminanceDiagSettings.
	/// </summary>
	private unsafe static Dial.Ralneren.LuminaireData.LuminaireDataTools.LuminanceDiagSettingsBlock* MarshalLuminanceDiagSettings(Dial.Ralneren.LuminaireData.LuminaireDataTools.LuminanceDiagSettingsBlock* f, Dial.Ralneren.LuminaireData.LuminaireDataTools.LuminanceDiagSettings input)
	{
		try
		{
			IntPtr val = Marshal.AllocHGlobal(168);
			f->Pointer = val;
			Marshal.StructureToPtr(input, f->Pointer, fDeleteOld: false);
			return f;
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Releases the luminance settings block.
	/// </summary>
	private unsafe static void FreeLuminanceDiagSettings(Dial.Ralneren.LuminaireData.LuminaireDataTools.LuminanceDiagSettingsBlock* f)
	{
		try
		{
			Marshal.FreeHGlobal(f->Pointer);
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Copies UGR diagram settings into a new 104-byte HGlobal block, paired with
	/// FreeUgrDiagSettings.
	/// </summary>
	private unsafe static Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrDiagSettingsBlock* MarshalUgrDiagSettings(Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrDiagSettingsBlock* f, Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrDiagSettings input)
	{
		try
		{
			IntPtr val = Marshal.AllocHGlobal(104);
			f->Pointer = val;
			Marshal.StructureToPtr(input, f->Pointer, fDeleteOld: false);
			return f;
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Releases the UGR diagram settings block.
	/// </summary>
	private unsafe static void FreeUgrDiagSettings(Dial.Ralneren.LuminaireData.LuminaireDataTools.UgrDiagSettingsBlock* f)
	{
		try
		{
			Marshal.FreeHGlobal(f->Pointer);
		}
		catch (Exception ex)
		{
			throw ex;
		}
	}

	/// <summary>
	/// Releases the double vector's storage through TidyDoubleVector.
	/// </summary>
	private unsafe static void DestroyDoubleVector(std.DoubleVector* f)
	{
		TidyDoubleVector(f);
	}

	/// <summary>
	/// Frees the storage and nulls all three pointers; with First null it does nothing.
	/// </summary>
	private unsafe static void TidyDoubleVector(std.DoubleVector* f)
	{
		if (f->First != null)
		{
			DestroyContainerBase((std._Container_base0*)f);
			delete(f->First);
			f->First = null;
			f->Rep = null;
			f->Last = null;
		}
	}

	/// <summary>
	/// Empties the vector by setting Rep back to First, keeping the storage for reuse.
	/// </summary>
	private unsafe static void ClearDoubleVector(std.DoubleVector* f)
	{
		DestroyContainerBase((std._Container_base0*)f);
		f->Rep = f->First;
	}

	/// <summary>
	/// Reads __native_dllmain_reason: the values 0 and 1 give false, while uint.MaxValue and every
	/// other value give true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	private unsafe static bool IsSafeToInitialize()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		// Any reason other than 0 and 1 also permits initialization.
		if (__native_dllmain_reason != 1 && __native_dllmain_reason != 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Wraps two exceptions when cleanup itself fails after a load failure. innerException is the
	/// first failure and nestedException the cleanup failure, and either may be null.
	/// </summary>
	private static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Used when the load fails without an inner exception.
	/// </summary>
	private static void ThrowModuleLoadException(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	/// <summary>
	/// Used by InitializeLanguageSupport with the message last stored in the handle.
	/// </summary>
	private static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler to the ModuleUninitializer list; RegisterUnloadHandler passes OnDomainUnload.
	/// </summary>
	private static void RegisterModuleUninitializer(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Rebuilds a Guid from the native 16-byte layout: a 4-byte int at offset 0, 2-byte values at 4
	/// and 6, then single bytes 8 through 15.
	/// </summary>
	[SecuritySafeCritical]
	private unsafe static Guid ToGuid(_GUID* guid)
	{
		return new Guid(*(int*)guid, *(short*)((byte*)guid + 4), *(short*)((byte*)guid + 6), ((byte*)guid)[8], ((byte*)guid)[9], ((byte*)guid)[10], ((byte*)guid)[11], ((byte*)guid)[12], ((byte*)guid)[13], ((byte*)guid)[14], ((byte*)guid)[15]);
	}

	/// <summary>
	/// Returns 0 without reading cookie.
	/// </summary>
	[SecuritySafeCritical]
	private unsafe static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	private unsafe static bool NeedsInitialization()
	{
		// The module needs initialization if its per-process part has not started. Otherwise it must
		// have native initializers, not yet started, and native startup must still be uninitialized.
		if (HasPerProcessPart() && !perProcessInitialized)
		{
			return true;
		}
		if (HasNativeInitializers() && !nativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized)
		{
			return true;
		}
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	private static bool ReadStartupFlag()
	{
		return startupFlag;
	}

	/// <summary>
	/// With initialized at 0, OnDomainUnload skips its body.
	/// </summary>
	private static void ResetInitialized()
	{
		initialized = 0;
	}

	/// <summary>
	/// Clearing uninitialized lets the exchange guard in OnDomainUnload fire again.
	/// </summary>
	private static void ResetUninitialized()
	{
		uninitialized = 0;
	}

	private static void ResetIsDefaultDomain()
	{
		isDefaultDomain = false;
	}

	private static void ResetStateC()
	{
		stateC = default(Progress.State);
	}

	private static void ResetStateB()
	{
		stateB = default(Progress.State);
	}

	private static void ResetStateD()
	{
		stateD = default(Progress.State);
	}

	private static void ResetStateA()
	{
		stateA = default(Progress.State);
	}

	[SecurityCritical]
	private unsafe static void InitializeDefaultAppDomain(LanguageSupport* f)
	{
		// The message is set before InitializePerProcess runs, so a failure there is reported as a
		// default-appdomain failure.
		SetHandleTarget((gcroot*)f, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializePerProcess();
	}

	/// <summary>
	/// The message set first is what a failure during registration reports, since
	/// InitializeLanguageSupport reads the handle target in its catch.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	private unsafe static void RegisterUnloadHandler(LanguageSupport* f)
	{
		SetHandleTarget((gcroot*)f, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(OnDomainUnload);
	}

	/// <summary>
	/// OnDomainUnload and CleanupAfterFailure both call this before any per-process teardown.
	/// </summary>
	[SecurityCritical]
	private static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback, then clears the flags that NeedsInitialization reads, so the module
	/// shows as not initialized afterwards.
	/// </summary>
	[SecurityCritical]
	private unsafe static int NativeExitCallback(void* cookie)
	{
		_exit_callback();
		perProcessInitialized = false;
		// The runtime is torn down and the startup state is reset only when the module start began
		// the native part; the flag is cleared so this happens once.
		if (nativeInitializedByModule)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			nativeInitializedByModule = false;
		}
		// nativeInitialized is cleared on every path, whether or not the module started the native
		// part.
		nativeInitialized = false;
		return 0;
	}

	/// <summary>
	/// Handles domain unload at most once. The initialized test skips a domain that never finished
	/// starting, and Interlocked.Exchange returns the old value, so only the first caller sees 0.
	/// Example: two racing calls both read initialized as 1, but only one gets 0 back from the
	/// exchange.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	private static void OnDomainUnload(object source, EventArgs arguments)
	{
		// Both tests must pass; a second call, or one before initialization, does nothing.
		if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
		{
			// The decrement result is captured before the callbacks run. UninitializePerProcess runs
			// only when this was the last reference.
			bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
			RunAppExitCallback();
			if (lastDomain)
			{
				UninitializePerProcess();
			}
		}
	}

	/// <summary>
	/// Undoes the domain count raised in InitializeLanguageSupport after a failed start.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	private unsafe static void CleanupAfterFailure(LanguageSupport* f, Exception innerException)
	{
		try
		{
			// When the count reaches zero, this was the last reference and UninitializePerProcess runs
			// after the app-exit callback. Any failure is wrapped together with the original exception.
			bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
			RunAppExitCallback();
			if (lastDomain)
			{
				UninitializePerProcess();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			// The bare catch handles thrown objects not derived from Exception, for which no
			// nested exception object exists.
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Allocates the GCHandle that carries the load-failure message; DestroyLanguageSupport frees
	/// it.
	/// </summary>
	[SecurityCritical]
	private unsafe static LanguageSupport* ConstructLanguageSupport(LanguageSupport* f)
	{
		AllocateHandle((gcroot*)f);
		return f;
	}

	/// <summary>
	/// Frees the message handle; FreeHandle zeroes the slot afterwards.
	/// </summary>
	[SecurityCritical]
	private unsafe static void DestroyLanguageSupport(LanguageSupport* f)
	{
		FreeHandle((gcroot*)f);
	}

	/// <summary>
	/// Starts the module and turns any failure into a ModuleLoadException carrying the message last
	/// stored in the handle, so the text names the stage that failed.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	private unsafe static void InitializeLanguageSupport(LanguageSupport* f)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleTarget((gcroot*)f, "The C++ module failed to load.\n");
			// The increment sits in the finally of an empty try inside a constrained region, so a
			// thread abort cannot land between the increment and setting flag.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref domainCount);
				flag = true;
			}
			// RunStartSequence's stages may replace the message, as InitializeDefaultAppDomain and
			// RegisterUnloadHandler do.
			RunStartSequence(f);
		}
		catch (Exception innerException)
		{
			// flag shows whether domainCount was raised; only then does CleanupAfterFailure undo
			// it.
			if (flag)
			{
				CleanupAfterFailure(f, innerException);
			}
			ThrowModuleLoadException(GetHandleTarget((gcroot*)f), innerException);
		}
		catch
		{
			if (flag)
			{
				CleanupAfterFailure(f, null);
			}
			ThrowModuleLoadException(GetHandleTarget((gcroot*)f), null);
		}
	}

	/// <summary>
	/// GCHandle.Alloc(null) creates a normal handle with no target yet. Its IntPtr goes into the
	/// first pointer slot of the gcroot, where the other handle helpers read it.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	private unsafe static gcroot* AllocateHandle(gcroot* f)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)f = intPtr.ToPointer();
		return f;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	private unsafe static void FreeHandle(gcroot* f)
	{
		// The handle is rebuilt from the stored pointer and freed. The slot is then zeroed so
		// a stale handle is never reused.
		IntPtr intPtr = new IntPtr(*(void**)f);
		GCHandle result = (GCHandle)intPtr;
		result.Free();
		*(void**)f = null;
	}

	/// <summary>
	/// Replaces the handle's target in place. The handle itself is unchanged, so f stays valid.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	private unsafe static gcroot* SetHandleTarget(gcroot* f, string t)
	{
		IntPtr intPtr = new IntPtr(*(void**)f);
		GCHandle result = (GCHandle)intPtr;
		result.Target = t;
		return f;
	}

	/// <summary>
	/// The cast to string holds for targets stored here, because SetHandleTarget accepts only
	/// strings.
	/// </summary>
	[SecuritySafeCritical]
	private unsafe static string GetHandleTarget(gcroot* f)
	{
		IntPtr intPtr = new IntPtr(*(void**)f);
		GCHandle result = (GCHandle)intPtr;
		return (string)result.Target;
	}

	/// <summary>
	/// Returns the boxed GCHandle for lockHandle, or null when no handle pointer is stored.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	private unsafe static ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			IntPtr intPtr = new IntPtr(lockHandle);
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	private static void SetLockObject(object value)
	{
		// The old handle pointer is dropped before StoreLockObject stores the new object.
		lockHandle = null;
		StoreLockObject(value);
	}

	/// <summary>
	/// The result depends only on whether GetLockObject returns non-null.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	private unsafe static bool IsLockCreated()
	{
		if (GetLockObject() != null)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Creates the lock object on first use and resets the count to 0 before the increment, so a
	/// new lock starts with one reference.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	private static void AddLockReference()
	{
		if (!IsLockCreated())
		{
			SetLockObject(new object());
			lockRefCount = 0;
		}
		lockRefCount++;
	}

	/// <summary>
	/// A count that goes below zero never frees the handle, since only the step to exactly 0 does.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	private static void RemoveLockReference()
	{
		lockRefCount--;
		// The object is handed to FreeLockHandle only when the last reference goes away. Calls to add
		// and remove must be balanced.
		if (lockRefCount == 0)
		{
			FreeLockHandle();
		}
	}

	/// <summary>
	/// Adds a reference, then reports whether a lock object exists; _initatexit_m and
	/// _initatexit_app_domain treat false as failure.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	private unsafe static bool EnterLockReference()
	{
		AddLockReference();
		if (!IsLockCreated())
		{
			return false;
		}
		return true;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	private static void ExitLockReference()
	{
		RemoveLockReference();
	}

	/// <summary>
	/// Sets up the module exit list as a 128-byte HGlobal block with 32 slots, with the start
	/// stored encoded and the end equal to it, meaning no entries. Returns 1 when the lock
	/// reference was obtained and the list was set up, else 0.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	private unsafe static int _initatexit_m()
	{
		int result = 0;
		if (EnterLockReference())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			// The start is kept only in encoded form, so every reader must DecodePointer it before
			// use.
			__onexitbegin_m = (void**)EncodePointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the app-domain list, but it returns 1 even when EnterLockReference fails and
	/// nothing is allocated.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	private unsafe static int _initatexit_app_domain()
	{
		if (EnterLockReference())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (void**)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Takes the module that defines ThisModule, so tokens resolve against this module.
	/// </summary>
	[DebuggerStepThrough]
	private static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer value as a metadata method token. It resolves the token within this
	/// module and returns the method's native entry point from GetFunctionPointer.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	private unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
	}
}
