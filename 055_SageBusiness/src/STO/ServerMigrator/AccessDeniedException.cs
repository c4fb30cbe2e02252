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
	public class AccessDeniedException : STOAccountingException
	{
		/// <summary>
		/// Error number 1002 must stay distinct from the other folder errors. Only the
		/// parameterless and one-parameter constructors attach it. The two-parameter and
		/// serialization constructors leave it to the base.
		/// </summary>
		private const int _iErrorNumber = 1002;
		/// <summary>
		/// This is captured once, on first use of the class, so every later exception shares this
		/// text.
		/// </summary>
		private static readonly string _strMessage = StringsCustomerFacing.AccessDeniedException;

		/// <summary>
		/// This function is the constructor for the AccessDeniedException class.
		/// </summary>
		public AccessDeniedException() : this(null)
		{
		}

		/// <summary>
		/// This function is the constructor for the AccessDeniedException class with 2 parameters.
		/// </summary>
		/// <param name="message"> Message string.</param>
		/// <param name="innerException"> Inner exception.</param>
		public AccessDeniedException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// This function is the constructor for the AccessDeniedException class with 1 parameter.
		/// </summary>
		/// <param name="oException"> Store the exception.</param>
		public AccessDeniedException(Exception oException)
			: base(_iErrorNumber, _strMessage, oException)
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessDeniedException"/> class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected AccessDeniedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

		/// <summary>
		/// This function returns the exception message.
		/// </summary>
		/// <returns>Message string.</returns>
		public static string GetMessage()
		{
			// This is the same text the one-parameter constructor passes on. An instance built
			// with its own message may differ.
			return _strMessage;
		}
	}
}
