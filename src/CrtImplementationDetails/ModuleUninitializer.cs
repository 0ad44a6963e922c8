/*
 * Keeps one process-wide stack of EventHandler callbacks and runs them when the application domain
 * unloads or the process exits. The static constructor creates the lock first and then the single
 * instance, whose constructor subscribes one method to both events. AddHandler pushes callbacks
 * under the lock. On either event every stored callback is invoked under the same lock, newest
 * first, because a Stack enumerates from its top.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails;

internal class ModuleUninitializer : System.Collections.Stack
{
	private static object @lock;

	internal static ModuleUninitializer _ModuleUninitializer;

	[SecuritySafeCritical]
	internal void AddHandler(EventHandler handler)
	{
		bool taken = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			RuntimeHelpers.PrepareConstrainedRegions();
			// Entering with a ref flag lets the finally block release the lock only if it was
			// actually taken.
			Monitor.Enter(@lock, ref taken);
			// Preparing the delegate when it is registered lets it run later inside the
			// constrained unload path.
			RuntimeHelpers.PrepareDelegate(handler);
			Push(handler);
		}
		finally
		{
			if (taken)
			{
				Monitor.Exit(@lock);
			}
		}
	}

	[SecurityCritical]
	static ModuleUninitializer()
	{
		@lock = new object();
		_ModuleUninitializer = new ModuleUninitializer();
	}

	[SecuritySafeCritical]
	private ModuleUninitializer()
	{
		EventHandler handler = SingletonDomainUnload;
		AppDomain.CurrentDomain.DomainUnload += handler;
		AppDomain.CurrentDomain.ProcessExit += handler;
	}

	[PrePrepareMethod]
	[SecurityCritical]
	private void SingletonDomainUnload(object source, EventArgs arguments)
	{
		bool lockTaken = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			RuntimeHelpers.PrepareConstrainedRegions();
			Monitor.Enter(@lock, ref lockTaken);
			System.Collections.IEnumerator enumerator = GetEnumerator();
			try
			{
				// The stack is never emptied, so if both events fire, each callback runs once per
				// event.
				while (enumerator.MoveNext())
				{
					((EventHandler)enumerator.Current).Invoke(source, arguments);
				}
			}
			finally
			{
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		finally
		{
			if (lockTaken)
			{
				Monitor.Exit(@lock);
			}
		}
	}
}
