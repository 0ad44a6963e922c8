using System;

namespace CrtImplementationDetails;

/// <summary>
/// Raised when the cleanup after a failed start fails too; it keeps that second exception.
/// </summary>
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
	public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
		: base(message, innerException)
	{
		NestedException = nestedException;
	}

	internal Exception NestedException { get; }
}
