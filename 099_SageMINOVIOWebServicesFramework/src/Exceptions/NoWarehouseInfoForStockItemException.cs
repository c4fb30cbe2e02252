namespace Sage.MINOVIO.WebServices.Framework.Exceptions
{
    using System;

    /// <summary>
    /// The NoWarehouseInfoForStockItemException.
    /// </summary>
    public class NoWarehouseInfoForStockItemException : Exception
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NoWarehouseInfoForStockItemException()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        public NoWarehouseInfoForStockItemException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="innerException">innerException</param>
        public NoWarehouseInfoForStockItemException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
