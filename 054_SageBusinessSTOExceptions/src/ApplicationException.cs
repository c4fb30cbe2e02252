/*
 * Extends the framework application exception with an integer number that callers read through
 * Number. The number is written to serialization data and restored from it, so it survives when
 * the exception is serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Sage.Business.STO.Exceptions
{
	/// <summary>
	/// Summary description for ApplicationException.
	/// </summary>
	[Serializable()]
	public class ApplicationException : System.ApplicationException
	{
	    // Number
        private int _iNumber;
        // Deserialization constructor
        protected ApplicationException(SerializationInfo info, StreamingContext context) 
            : base(info, context)
        {
            // Reads the key written in GetObjectData, so the two key strings must stay identical.
            _iNumber = info.GetInt32("_iNumber");
        }
 
        // Serialize exception
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_iNumber", _iNumber);
            base.GetObjectData(info, context);
        }
 	
		#region Constructor
		public ApplicationException() : base() {}

		public ApplicationException(string message) : base(message){}

		public ApplicationException(string message, Exception innerException) : base(message, innerException){}

		/// <summary>
		/// The message comes from innerException, so innerException must not be null.
		/// </summary>
		public ApplicationException(int number, Exception innerException) : this(number, innerException.Message, innerException){}

        public ApplicationException(int number, string message) : this(number, message, null){}

        /// <summary>
        /// Chains to the message constructor first, then stores number; constructors without a
        /// number leave Number at 0.
        /// </summary>
        public ApplicationException(int number, string message, Exception innerException) : this(message, innerException){ _iNumber = number; }

		#endregion Constructor

		public int Number
		{
			get { return _iNumber; }
		}
	}
}
