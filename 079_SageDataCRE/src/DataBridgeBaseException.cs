using System;

namespace Sage.Data.CRE
{
	/// <summary>An error the data bridge raises about a query or its data (the base of the provider's own errors).</summary>
	public class DataBridgeBaseException : ApplicationException
	{
		public DataBridgeBaseException(string message) : base(message) { }

		public DataBridgeBaseException(string message, Exception innerException) : base(message, innerException) { }
	}
}
