using System;
using System.Reflection;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools.Tests;

/// <summary>
/// Reaches Module1's private entry points as the native side does, by their function pointers,
/// and builds the wide strings that the native side hands in.
/// </summary>
internal static unsafe class NativeSide
{
	internal const int E_POINTER = -2147467261;

	internal static IntPtr Entry(string name, params Type[] parameters)
	{
		const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
		MethodInfo method = parameters.Length == 0 ? typeof(Module1).GetMethod(name, flags) : typeof(Module1).GetMethod(name, flags, null, parameters, null);
		return method.MethodHandle.GetFunctionPointer();
	}

	internal static void Construct(std.WideString* s, string text)
	{
		var construct = (delegate*<std.WideString*, char*, std.WideString*>)Entry("ConstructWideString");
		fixed (char* chars = text)
		{
			construct(s, chars);
		}
	}

	internal static string Read(std.WideString* s) => ((delegate*<std.WideString*, string>)Entry("ToManagedString"))(s);

	internal static void Destroy(std.WideString* s) => ((delegate*<std.WideString*, void>)Entry("DestroyString"))(s);
}
