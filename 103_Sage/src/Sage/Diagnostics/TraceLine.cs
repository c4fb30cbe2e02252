using System.Globalization;

namespace Sage.Diagnostics
{
	/// <summary>
	/// Builds the lines written by <see cref="VerboseTrace"/>, <see cref="InfoTrace"/> and <see cref="ErrorTrace"/>.
	/// </summary>
	static class TraceLine
	{
		internal static string Format(object sender, string format, object[] args)
		{
			var text = (args == null || args.Length == 0) ? format : string.Format(CultureInfo.InvariantCulture, format, args);
			return sender == null ? text : sender.GetType().FullName + ": " + text;
		}
	}
}
