namespace Sage.MINOVIO.WebServices.Framework.Exceptions
{
    using System;

    /// <summary>
    /// The AlteredTaxRateException. This exception is thrown when tax Rate is altered
    /// </summary>
    public class AlteredTaxRateException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AlteredTaxRateException()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">message</param>
        public AlteredTaxRateException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="innerException">innerException</param>
        public AlteredTaxRateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
