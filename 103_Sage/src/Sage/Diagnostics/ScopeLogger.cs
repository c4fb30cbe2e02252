using System;
using System.Diagnostics;
using System.Threading;

namespace Sage.Diagnostics
{
	/// <summary>
	/// Logs the entry to and the exit from the calling method, and indents the log entries
	/// written while the scope is open (see <see cref="Log"/>).
	/// </summary>
	public sealed class ScopeLogger : IDisposable
	{
		/// <summary>
		/// The nesting depth of the open scopes, read by the log writer to indent its entries.
		/// </summary>
		public static long Indent;

		readonly string type;
		readonly string scope;
		readonly Stopwatch watch = Stopwatch.StartNew();
		int disposed;

		/// <summary>
		/// Opens a scope for the calling method.
		/// </summary>
		/// <param name="type">The log type the entry and exit records are written under.</param>
		public ScopeLogger(string type = "Trace")
		{
			this.type = type;
			var method = new StackFrame(1).GetMethod();
			this.scope = method == null ? "?" : method.DeclaringType?.FullName + "." + method.Name;
			if (Log.Settings.TraceEnabled)
			{
				Log.Write("Enter " + this.scope, this.type);
			}
			Interlocked.Increment(ref Indent);
		}

		/// <summary>
		/// Closes the scope.
		/// </summary>
		public void Dispose()
		{
			if (Interlocked.Exchange(ref this.disposed, 1) == 0)
			{
				Interlocked.Decrement(ref Indent);
				if (Log.Settings.TraceEnabled)
				{
					Log.Write(string.Format("Leave {0} ({1:N0} ms)", this.scope, this.watch.ElapsedMilliseconds), this.type);
				}
			}
		}
	}
}
