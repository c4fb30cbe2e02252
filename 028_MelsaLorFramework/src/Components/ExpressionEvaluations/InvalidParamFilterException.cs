/*
 * Exception that carries the ReportFilterField entries rejected as invalid parameter filters,
 * along with the message and data it passes to TelteraException. The list reference is stored as
 * given and can be reassigned.
 */
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Components.ExpressionEvaluations
{
    public class InvalidParamFilterException : TelteraException
    {
        private List<ReportFilterField> _invaliFilterFields;

        public InvalidParamFilterException(String message, object data, List<ReportFilterField> invaliFilterFields)
            : base(message, data)
        {
            InvaliFilterFields = invaliFilterFields;
        }

        public List<ReportFilterField> InvaliFilterFields
        {
            get { return _invaliFilterFields; }
            set { _invaliFilterFields = value; }
        }
    }
}
