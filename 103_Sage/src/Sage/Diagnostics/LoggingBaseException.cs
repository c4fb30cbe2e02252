using System;
using System.Runtime.Serialization;

namespace Sage.Diagnostics
{
	/// <summary>
	/// Base of the exceptions whose message is logged, as an error of its source, when they are created.
	/// </summary>
	[Serializable]
	public class LoggingBaseException : Exception
	{
		public LoggingBaseException()
		{
		}

		public LoggingBaseException(string source, string message)
			: base(message)
		{
			this.Source = source;
			LogError(source, message);
		}

		public LoggingBaseException(string source, string message, Exception innerException)
			: base(message, innerException)
		{
			this.Source = source;
			LogError(source, message);
		}

		protected LoggingBaseException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Logs an error message of the given source.
		/// </summary>
		public static void LogError(string source, string message)
		{
			EventLogger.WriteMessage(source, message, MessageType.Error);
		}
	}
}
