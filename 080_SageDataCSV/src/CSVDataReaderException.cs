/*
 * An exception for reader calls made on an empty result set, derived from DataException, with
 * message and inner-exception constructors.
 */
using System;

namespace Sage.Data.CSV
{
	/// <summary>
	/// Summary description for CSVDataReaderException.
	/// </summary>
	[Serializable()]
	public class CSVDataReaderException : System.Data.DataException
	{
		public CSVDataReaderException():base()
		{
		}

		public CSVDataReaderException(string errMsg):base(errMsg)
		{
		}

		public CSVDataReaderException(string errMsg, Exception inner):base(errMsg, inner)
		{
		}

	}
}
