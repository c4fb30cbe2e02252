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
	public class CannotCreateFolderException : STOAccountingException
	{
		/// <summary>
		/// Error number 1004 marks a failed folder creation, distinct from 1001 to 1003. Only the
		/// parameterless and one-parameter constructors pass it. The two-parameter constructor
		/// relies on the base for it.
		/// </summary>
		private const int _iErrorNumber = 1004;
		/// <summary>
		/// This is read once, on first use of the class, and the text is shared by every instance.
		/// </summary>
		private static readonly string _strMessage = StringsCustomerFacing.CannotCreateFolderException;

		/// <summary>
		/// This function is the constructor for the CannotCreateFolderException class.
		/// </summary>
		public CannotCreateFolderException() : this(null)
		{
		}

		/// <summary>
		/// This function is the constructor for the CannotCreateFolderException class with 2 parameters.
		/// </summary>
		/// <param name="message"> Message string.</param>
		/// <param name="innerException"> Inner exception.</param>
		public CannotCreateFolderException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// This function is the constructor for the CannotCreateFolderException class with 1 parameter.
		/// </summary>
		/// <param name="oException"> Store the exception.</param>
		public CannotCreateFolderException(Exception oException)
			: base(_iErrorNumber, _strMessage, oException)
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="CannotCreateFolderException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected CannotCreateFolderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

		/// <summary>
		/// This function returns the exception message.
		/// </summary>
		/// <returns>Message string.</returns>
		public static string GetMessage()
		{
			// This returns the text the one-parameter constructor supplies. It does not reflect a
			// message given to the two-parameter constructor.
			return _strMessage;
		}
	}
}
