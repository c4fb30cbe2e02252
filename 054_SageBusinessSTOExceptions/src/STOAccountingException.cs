/*
 * Specialises the numbered application exception for accounting errors, adding a property name and
 * a handled flag that callers set after creating the exception. Both values are saved next to the
 * base class's number, and the protected constructor restores them after the base constructor has
 * restored the number.
 */
using System;
using System.Runtime.Serialization;

namespace Sage.Business.STO.Exceptions
{
	/// <summary>
	/// Summary description for AccountingException.
	/// </summary>
	[Serializable()]
	public class STOAccountingException : ApplicationException
	{
	    // Property Name
        private string _strPropertyName;
        // Handled
        private bool _bHandled;

        // Deserialization constructor
        protected STOAccountingException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
            // These keys must match the ones added in GetObjectData.
            _strPropertyName = info.GetString("_strPropertyName");
            _bHandled = info.GetBoolean("_bHandled");
        }
 
        // Serialize exception
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_strPropertyName", _strPropertyName);
            info.AddValue("_bHandled", _bHandled);
            // Calling the base also saves Number and the standard exception fields, which would
            // otherwise be lost.
            base.GetObjectData(info, context);
        }
 	
		#region Constructor
		public STOAccountingException() : base() {}

		public STOAccountingException(string message) : base(message){}

		public STOAccountingException(string message, Exception innerException) : base(message, innerException){}

        /// <summary>
        /// The only constructor here that sets a number; the others leave Number at 0, Property
        /// null and Handled false.
        /// </summary>
        public STOAccountingException(int number, string message, Exception innerException) : base (number, message, innerException){}

		#endregion Constructor

		public string Property
		{
			get{return _strPropertyName;}
			set{_strPropertyName = value;}
		}
		public bool Handled
		{
			get{return _bHandled;}
			set{_bHandled = value;}
		}
	}
}
