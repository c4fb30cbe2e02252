namespace Sage.UI.AppShell
{
	/// <summary>
	/// Container used to return a value by reference.
	/// </summary>
	public class ReferenceReturnContainer
	{
		/// <summary>
		/// A public field that a callee fills in, so a value can be passed back out through an
		/// argument.
		/// </summary>
		public object ReferenceValue = null;
	}
}
