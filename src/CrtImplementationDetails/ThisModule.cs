namespace CrtImplementationDetails;

/// <summary>
/// A class of this module, through which the module's handle is found.
/// </summary>
internal class ThisModule
{
}
