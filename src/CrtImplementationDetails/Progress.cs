namespace CrtImplementationDetails;

/// <summary>
/// Progress of one step of the module start.
/// </summary>
internal class Progress
{
	internal enum State
	{
		NotStarted,
		Started,
		Finished
	}
}
