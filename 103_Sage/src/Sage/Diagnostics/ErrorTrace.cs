namespace Sage.Diagnostics
{
	/// <summary>
	/// Writes error-level trace lines to the application log (see <see cref="Log"/>).
	/// </summary>
	public static class ErrorTrace
	{
		/// <summary>
		/// Writes a line, prefixed with the type of its sender.
		/// </summary>
		/// <param name="sender">The object that writes the line; null for static code.</param>
		/// <param name="format">The text, or a composite format when arguments follow.</param>
		/// <param name="args">The format's arguments.</param>
		public static void WriteLine(object sender, string format, params object[] args)
		{
			Log.Write(TraceLine.Format(sender, format, args), Log.Type.Error);
		}
	}
}
