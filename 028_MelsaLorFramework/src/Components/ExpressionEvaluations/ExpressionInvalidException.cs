/*
 * Exception for invalid expressions; each constructor only forwards its message plus either
 * attached data or a caught exception to the TelteraException base.
 */
using System;
using MelsaLor.Framework.Exceptions;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    public class ExpressionInvalidException : TelteraException
    {
        public ExpressionInvalidException(string message, object data) : base(message, data)
        {
        }

        public ExpressionInvalidException(string message, Exception ex) : base(message, ex)
        {
        }
    }
}
