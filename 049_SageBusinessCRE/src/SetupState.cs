namespace Sage.Business.CRE
{
	/// <summary>
	/// Used to determine if setup has been started (active), completed or not started yet.
	/// </summary>
	public enum SetupState
	{
		/// <summary>
		/// The explicit values must stay stable if they are stored or compared as numbers.
		/// </summary>
		NotStarted = 0,
		ActiveSetup = 1,
		Completed = 2
	}
}
