using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using CrtImplementationDetails;

internal unsafe partial class Module1
{
	/// <summary>
	/// The per-process part of the module has started.
	/// </summary>
	[FixedAddressValueType]
	internal static bool perProcessInitialized;

	/// <summary>
	/// The native part of the module has started.
	/// </summary>
	[FixedAddressValueType]
	internal static bool nativeInitialized;

	/// <summary>
	/// The native part was started by the module start, which therefore tears it down.
	/// </summary>
	[FixedAddressValueType]
	internal static bool nativeInitializedByModule;

	[FixedAddressValueType]
	internal static bool startupFlag;

	/// <summary>
	/// This counts the app domains that use the module; the last one to go ends the process part.
	/// </summary>
	[FixedAddressValueType]
	internal static int domainCount;

	/// <summary>
	/// The slot count, start and end of the process exit list; start and end are stored encoded.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size;

	[FixedAddressValueType]
	internal static void** __onexitbegin_m;

	[FixedAddressValueType]
	internal static void** __onexitend_m;

	/// <summary>
	/// uint.MaxValue means that no loader-lock entry point is running.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __native_dllmain_reason = uint.MaxValue;

	[FixedAddressValueType]
	internal static __enative_startup_state __native_startup_state = __enative_startup_state.__uninitialized;

	/// <summary>
	/// The module's start: it runs the first time anything of Module1 is used.
	/// </summary>
	[SecuritySafeCritical]
	static Module1()
	{
		LanguageSupport languageSupport;
		ConstructLanguageSupport(&languageSupport);
		try
		{
			InitializeLanguageSupport(&languageSupport);
		}
		finally
		{
			DestroyLanguageSupport(&languageSupport);
		}
	}

	/// <summary>
	/// The module has a per-process part: its process exit list.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	private static bool HasPerProcessPart()
	{
		return true;
	}

	/// <summary>
	/// The module has no native initializers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	private static bool HasNativeInitializers()
	{
		return false;
	}

	/// <summary>
	/// The default domain's part of the start: the process exit list is set up once.
	/// </summary>
	[SecurityCritical]
	private static void InitializePerProcess()
	{
		_initatexit_m();
		perProcessInitialized = true;
	}

	/// <summary>
	/// The start sequence. It also runs in a domain other than the default one, as test runners
	/// load the library there.
	/// </summary>
	[SecurityCritical]
	private unsafe static void RunStartSequence(LanguageSupport* f)
	{
		isDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
		if (NeedsInitialization())
		{
			InitializeDefaultAppDomain(f);
		}
		SetHandleTarget((gcroot*)f, "The C++ module failed to load during appdomain initialization.\n");
		_initatexit_app_domain();
		initialized = 1;
		RegisterUnloadHandler(f);
	}

	/// <summary>
	/// The last domain that used the module is gone: the process part ends.
	/// </summary>
	[SecurityCritical]
	private unsafe static void UninitializePerProcess()
	{
		NativeExitCallback(null);
	}

	/// <summary>
	/// Runs this domain's exit list and frees it.
	/// </summary>
	[SecurityCritical]
	private unsafe static void _app_exit_callback()
	{
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
		ExitLockReference();
	}

	/// <summary>
	/// Runs the process exit list and frees it.
	/// </summary>
	[SecurityCritical]
	private unsafe static void _exit_callback()
	{
		RunExitList(ref __onexitbegin_m, ref __onexitend_m);
		ExitLockReference();
	}

	/// <summary>
	/// Calls the entries of an exit list, newest first, then frees the list as it was allocated
	/// and leaves it empty. Start and end are stored encoded.
	/// </summary>
	[SecurityCritical]
	private unsafe static void RunExitList(ref void** encodedBegin, ref void** encodedEnd)
	{
		void** begin = (void**)DecodePointer(encodedBegin);
		if (begin == null)
		{
			return;
		}
		for (void** end = (void**)DecodePointer(encodedEnd); --end >= begin;)
		{
			if (*end != null)
			{
				((delegate*<void>)*end)();
			}
		}
		Marshal.FreeHGlobal(new IntPtr(begin));
		encodedBegin = null;
		encodedEnd = null;
	}

	/// <summary>
	/// Keeps the lock object in a new GCHandle.
	/// </summary>
	[SecurityCritical]
	private static void StoreLockObject(object value)
	{
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	/// <summary>
	/// The lock object, or null when there is none.
	/// </summary>
	[SecuritySafeCritical]
	private static object GetLockObject()
	{
		ValueType handle = GetLockHandle();
		if (handle == null)
		{
			return null;
		}
		return ((GCHandle)handle).Target;
	}

	/// <summary>
	/// Frees the lock object's handle.
	/// </summary>
	[SecurityCritical]
	private static void FreeLockHandle()
	{
		ValueType handle = GetLockHandle();
		if (handle != null)
		{
			((GCHandle)handle).Free();
		}
		lockHandle = null;
	}
}
