namespace CrtImplementationDetails;

/// <summary>
/// Native state of the module start. It begins with the handle of the current failure message.
/// </summary>
internal struct LanguageSupport
{
	internal gcroot _failureMessage;
}
