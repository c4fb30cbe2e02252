// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
using System;

namespace Sage.Data.CRE
{
	/// <summary>A record changed or vanished on disk since it was read; carries the object as it now stands (null when it no longer exists).</summary>
	public class DataConflictWithObjectException : ApplicationException
	{
		public DataConflictWithObjectException(string message)
			: this(message, null)
		{
		}

		public DataConflictWithObjectException(string message, object dataObject)
			: base(message)
		{
			DataObject = dataObject;
		}

		public object DataObject { get; private set; }
	}
}
