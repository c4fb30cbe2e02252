/*
 * Exception type that carries a message, optionally an inner exception, and optionally any payload
 * object exposed through the settable Detail property.
 */
using MelsaLor.Resource;
using System;

namespace MelsaLor.Framework.Exceptions
{
    public class TelteraException: Exception
    {
        public TelteraException(string message) : base(message) { }
        public TelteraException(string message, Exception innerExcepton) : base(message, innerExcepton) { }

        /// <summary>
        /// Detail stays null unless this constructor or the setter assigns it.
        /// </summary>
        public TelteraException(string message, object data) : base(message)
        {
            this.Detail = data;
        }

        private object detail;
        public object Detail
        {
            set { this.detail = value; }
            get { return this.detail; }
        }
    }
}
