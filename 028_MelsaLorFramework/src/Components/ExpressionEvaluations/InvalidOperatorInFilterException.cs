/*
 * Exception that carries the filters rejected for an invalid operator, along with the message and
 * data handed to TelteraException. The list is kept as the same reference, so a null list stays
 * null.
 */
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    public class InvalidOperatorInFilterException : TelteraException
    {
        private List<object> _invalidFilters;

        public InvalidOperatorInFilterException(String message, object data, List<object> invalidFilters)
            : base(message, data)
        {
            InvalidFilters = invalidFilters;
        }

        public List<object> InvalidFilters
        {
            get { return _invalidFilters; }
            set { _invalidFilters = value; }
        }
    }
}
