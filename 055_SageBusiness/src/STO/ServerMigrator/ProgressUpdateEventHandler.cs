namespace Sage.Business.STO.ServerMigrator
{
	/// <summary>
	/// Represents a method used to report migration progress.
	/// </summary>
	public delegate void ProgressUpdateEventHandler(object sender, ProgressUpdateEventArgs e);
}
