/*
 * Exception that carries a numeric error code and the validation results behind it. The results
 * may be empty but not null. GetObjectData writes both values before the base exception's own
 * data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace VelreLor.AccountingCore.Models
{
    public class DtoValidationException : Exception
    {
        public DtoValidationException(string message, int errorCode, IEnumerable<ValidationResult> validationResults) : base(message)
        {
            this.ErrorCode = errorCode;
            // The sequence is stored as passed, not materialized. A lazy sequence such as the one
            // CMTransactionModel.Validate returns runs again each time ValidationResults is
            // enumerated.
            this.ValidationResults = validationResults ?? throw new ArgumentNullException(nameof(validationResults));
        }

        public int ErrorCode { get; }

        public IEnumerable<ValidationResult> ValidationResults { get; }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            info.AddValue("ErrorCode", this.ErrorCode);
            info.AddValue("ValidationResults", this.ValidationResults);
            base.GetObjectData(info, context);
        }
    }
}
