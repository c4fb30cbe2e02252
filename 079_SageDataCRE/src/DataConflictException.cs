using System.Collections;

namespace Sage.Data.CRE
{
	/// <summary>
	/// An update or delete by key whose row no longer holds the original values: the row's current
	/// values, the values the caller expected and the row's primary key.
	/// </summary>
	public class DataConflictException : DataBridgeBaseException
	{
		public DataConflictException(Hashtable currentValues, Hashtable expectedValues, Hashtable primaryKeys)
			: base("The record was changed by another user since it was read.")
		{
			CurrentValues = currentValues;
			ExpectedValues = expectedValues;
			PrimaryKeys = primaryKeys;
		}

		public Hashtable CurrentValues { get; private set; }

		public Hashtable ExpectedValues { get; private set; }

		public Hashtable PrimaryKeys { get; private set; }
	}
}
