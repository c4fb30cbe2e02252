using System;

namespace Sage.Diagnostics
{
	/// <summary>
	/// Records messages and exceptions of a source in the application log (see <see cref="Log"/>).
	/// </summary>
	public static class EventLogger
	{
		/// <summary>
		/// Writes a message under the given source with the severity of its type.
		/// </summary>
		/// <param name="source">The source of the message; may be empty.</param>
		/// <param name="message">The message.</param>
		/// <param name="type">The severity of the message.</param>
		public static void WriteMessage(string source, string message, MessageType type)
		{
			var data = string.IsNullOrEmpty(source) ? message : source + ": " + message;
			switch (type)
			{
				case MessageType.Error:
					Log.Write(data, Log.Type.Error);
					break;
				case MessageType.Warning:
					Log.Write(data, Log.Type.Warning);
					break;
				default:
					Log.Write(data, Log.Type.Information);
					break;
			}
		}

		/// <summary>
		/// Writes an exception, with its inner exceptions and stack trace.
		/// </summary>
		/// <param name="exception">The exception.</param>
		public static void LogException(Exception exception)
		{
			Log.Exception(exception);
		}
	}
}
