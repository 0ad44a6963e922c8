/*
 * Checks that the module is initialized and set up for unload. It then appends logging callbacks
 * to Module1's encoded exit lists and handlers to the ModuleUninitializer, and invokes the private
 * SingletonDomainUnload by reflection twice to check the order of shutdown and that the exit lists
 * run only once.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using CrtImplementationDetails;

namespace Dial.Ralneren.LuminaireData.LuminaireDataTools.Tests;

public unsafe class ModuleStartTests
{
	private static readonly List<string> Log = new List<string>();

	private static void AppExit1() => Log.Add("app exit 1");

	private static void AppExit2() => Log.Add("app exit 2");

	private static void ProcessExit() => Log.Add("process exit");

	/// <summary>
	/// The list end is stored encoded, so it is decoded, the callback is written at that slot, and
	/// the end one slot further on is encoded back.
	/// </summary>
	private static void Append(ref void** encodedEnd, delegate*<void> callback)
	{
		void** end = (void**)Module1.DecodePointer(encodedEnd);
		*end = callback;
		encodedEnd = (void**)Module1.EncodePointer(end + 1);
	}

	[Fact]
	public void ModuleStartsOnceUsedAndShutsDownOnceOnUnload()
	{
		Assert.Equal(1, Module1.initialized);
		ModuleUninitializer uninitializer = ModuleUninitializer._ModuleUninitializer;
		Assert.Contains(uninitializer.ToArray(), handler => ((EventHandler)handler).Method.Name == "OnDomainUnload");
		Assert.True(Module1.__onexitbegin_app_domain != null);
		Assert.True(Module1.__onexitbegin_m != null);
		Assert.True(Module1.lockHandle != null);

		Append(ref Module1.__onexitend_app_domain, &AppExit1);
		Append(ref Module1.__onexitend_app_domain, &AppExit2);
		Append(ref Module1.__onexitend_m, &ProcessExit);
		uninitializer.AddHandler((s, e) => Log.Add("handler 1"));
		uninitializer.AddHandler((s, e) => Log.Add("handler 2"));
		MethodInfo unload = typeof(ModuleUninitializer).GetMethod("SingletonDomainUnload", BindingFlags.NonPublic | BindingFlags.Instance);

		unload.Invoke(uninitializer, new object[] { AppDomain.CurrentDomain, EventArgs.Empty });
		// Handlers run newest first, then the app-domain exit list in reverse order, then the
		// process list; the unload also clears lockHandle.
		Assert.Equal(new[] { "handler 2", "handler 1", "app exit 2", "app exit 1", "process exit" }, Log);
		Assert.True(Module1.lockHandle == null);

		Log.Clear();
		// A second unload runs the handlers again but not the exit lists.
		unload.Invoke(uninitializer, new object[] { AppDomain.CurrentDomain, EventArgs.Empty });
		Assert.Equal(new[] { "handler 2", "handler 1" }, Log);
	}
}
