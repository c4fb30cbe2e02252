using System.Diagnostics;
using System.Linq;

namespace Sage.Diagnostics
{
	/// <summary>
	/// Decides whether a debug-build check should break into the attached debugger.
	/// </summary>
	public static class Debugger
	{
		/// <summary>
		/// True when a debugger is attached, the check is on (by default, or because the shared
		/// setting of that name is set), and no method on the call stack is one of the methods
		/// known to trip the check on purpose.
		/// </summary>
		/// <param name="enabledByDefault">Whether the check is on when its setting is not set.</param>
		/// <param name="settingName">The shared setting that turns the check on.</param>
		/// <param name="exemptMethods">Full names (Namespace.Type.Method) of the methods that are let through.</param>
		public static bool IsBreakRequired(bool enabledByDefault, string settingName, string[] exemptMethods)
		{
			if (!System.Diagnostics.Debugger.IsAttached || !(enabledByDefault || GlobalSettings.Shared.IsSet(settingName)))
			{
				return false;
			}
			return !new StackTrace().GetFrames().Select(f => f.GetMethod()).Where(m => m != null)
				.Any(m => exemptMethods.Contains(m.DeclaringType?.FullName + "." + m.Name));
		}
	}
}
