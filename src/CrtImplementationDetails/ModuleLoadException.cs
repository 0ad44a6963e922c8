using System;

namespace CrtImplementationDetails;

/// <summary>
/// Raised when the module fails to start; the message names the step that failed.
/// </summary>
internal class ModuleLoadException : Exception
{
	public ModuleLoadException(string message)
		: base(message)
	{
	}

	public ModuleLoadException(string message, Exception innerException)
		: base(message, innerException)
	{
	}
}
