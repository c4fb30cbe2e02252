/*
 * Wraps a ModelErrors object as an exception and exposes its error list through Messages; the
 * message stays empty unless the third constructor supplies one.
 */
using MelsaLor.Framework.Models;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Exceptions
{
    public class TelteraModelException : TelteraException
    {
        /// <summary>
        /// A one-argument call binds here rather than to the overload with the optional parameter,
        /// and it chains onward with no inner exception.
        /// </summary>
        public TelteraModelException(ModelErrors modelErrors) : this(modelErrors, innerException: null)
        {
            
        }

        public TelteraModelException(ModelErrors modelErrors, Exception innerException = null) : base(string.Empty, innerException)
        {
            // Messages falls back to an empty list when modelErrors or its Errors is null, so
            // construction never leaves it null.
            this.Messages = new List<ModelError>();
            if (modelErrors != null)
            {
                if (modelErrors.Errors != null)
                {
                    this.Messages = modelErrors.Errors;
                }
            }
        }

        public TelteraModelException(ModelErrors modelErrors, string message) : base(message)
        {
            this.Messages = new List<ModelError>();
            if (modelErrors != null)
            {
                if (modelErrors.Errors != null)
                {
                    this.Messages = modelErrors.Errors;
                }
            }
        }

        private List<ModelError> messages;
        public List<ModelError> Messages { get { return messages; } set { messages = value; } }
    }
}
