namespace Sage.Diagnostics
{
	/// <summary>
	/// The severity of a message written by <see cref="EventLogger"/>.
	/// </summary>
	public enum MessageType
	{
		/// <summary>An error.</summary>
		Error,
		/// <summary>A warning.</summary>
		Warning,
		/// <summary>Information.</summary>
		Information
	}
}
