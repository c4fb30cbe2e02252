/*
 * An exception type for failures in this CSV provider, derived from DataException, with the usual
 * set of constructors.
 */
using System;
using System.Runtime.Serialization;

using System.Data;

namespace Sage.Data.CSV
{
	/// <summary>
	/// Summary description for CSVCommandException.
	/// </summary>
	[Serializable()]
	public class CSVCommandException : DataException
	{
		/// <summary>
		/// Used when a serialized instance is read back.
		/// </summary>
		protected CSVCommandException(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}

		public CSVCommandException():base()
		{
		}

		public CSVCommandException(string errMsg):base(errMsg)
		{
		}

		public CSVCommandException(string errMsg, Exception inner):base(errMsg, inner)
		{
		}

	}
}
