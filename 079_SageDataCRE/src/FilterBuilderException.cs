using System;

namespace Sage.Data.CRE
{
	/// <summary>A where clause that FilterBuilder cannot turn into record filters.</summary>
	public class FilterBuilderException : DataBridgeBaseException
	{
		public FilterBuilderException(string message) : base(message) { }

		public FilterBuilderException(string message, Exception innerException) : base(message, innerException) { }
	}
}
