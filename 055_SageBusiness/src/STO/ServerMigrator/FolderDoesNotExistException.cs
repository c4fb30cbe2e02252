using System;
using System.Runtime.Serialization;
using Sage.Business.STO.Exceptions;

namespace Sage.Business.STO.ServerMigrator
{
	/// <summary>
	/// This is being loosely emulated after the Microsoft Exception class. One of the main differences is that nearly all of it is 
	/// defined as static. This is because what value the exception has should never be set outside of the class.
	/// </summary>
	[Serializable()]
	public class FolderDoesNotExistException : STOAccountingException
	{
		/// <summary>
		/// Error number 1003 separates a missing folder from an invalid or unreadable one. It is
		/// attached only by the parameterless and one-parameter constructors. The parameterless one
		/// passes a null inner exception.
		/// </summary>
		private const int _iErrorNumber = 1003;
		/// <summary>
		/// This is fixed at the first use of the class, so later changes to the source value are
		/// not seen here.
		/// </summary>
		private static readonly string _strMessage = StringsCustomerFacing.FolderDoesNotExistException;

		/// <summary>
		/// This function is the constructor for the FolderDoesNotExistException class.
		/// </summary>
		public FolderDoesNotExistException() : this(null)
		{
		}

		/// <summary>
		/// This function is the constructor for the FolderDoesNotExistException class with 2 parameters.
		/// </summary>
		/// <param name="message"> Message string.</param>
		/// <param name="innerException"> Inner exception.</param>
		public FolderDoesNotExistException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// This function is the constructor for the FolderDoesNotExistException class with 1 parameter.
		/// </summary>
		/// <param name="oException"> Store the exception.</param>
		public FolderDoesNotExistException(Exception oException)
			: base(_iErrorNumber, _strMessage, oException)
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="FolderDoesNotExistException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected FolderDoesNotExistException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

		/// <summary>
		/// This function returns the exception message.
		/// </summary>
		/// <returns>Message string.</returns>
		public static string GetMessage()
		{
			// This lets callers show the customer text without creating an exception. It equals an
			// instance's text only when no message was passed in.
			return _strMessage;
		}
	}
}
