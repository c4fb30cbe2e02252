using System;
using System.Runtime.Serialization;

namespace Sage.Diagnostics
{
	/// <summary>
	/// Base of the exceptions whose message is written to the error trace when they are created.
	/// </summary>
	[Serializable]
	public class TracingBaseException : Exception
	{
		public TracingBaseException()
		{
		}

		public TracingBaseException(string message)
			: base(message)
		{
			ErrorTrace.WriteLine(this, message);
		}

		public TracingBaseException(string message, Exception innerException)
			: base(message, innerException)
		{
			ErrorTrace.WriteLine(this, message);
		}

		protected TracingBaseException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
