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
	public class InvalidFolderException : STOAccountingException
	{
		/// <summary>
		/// Error number 1001 sets this apart from the other folder errors (1002 to 1004). It
		/// reaches the base only through the one-parameter constructor, which the parameterless
		/// constructor also calls, with a null inner exception.
		/// </summary>
		private const int _iErrorNumber = 1001;
		/// <summary>
		/// This is read once, when the class is first used, and later calls reuse that same text.
		/// </summary>
		private static readonly string _strMessage = StringsCustomerFacing.InvalidFolderException;

		/// <summary>
		/// This function is the constructor for the InvalidFolderException class.
		/// </summary>
		public InvalidFolderException() : this(null)
		{
		}

		/// <summary>
		/// This function is the constructor for the InvalidFolderException class with 2 parameters.
		/// </summary>
		/// <param name="message"> Message string.</param>
		/// <param name="innerException"> Inner exception.</param>
		public InvalidFolderException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// This function is the constructor for the InvalidFolderException class with 1 parameter.
		/// </summary>
		/// <param name="oException"> Store the exception.</param>
		public InvalidFolderException  (Exception oException):base(_iErrorNumber,_strMessage,oException)
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidFolderException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected InvalidFolderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }


		/// <summary>
		/// This function returns the exception message.
		/// </summary>
		/// <returns>Message string.</returns>
		public static string GetMessage()
		{
			// This matches an instance's message only when the instance was not given a
			// caller-supplied message.
			return _strMessage;
		}
	}
}
