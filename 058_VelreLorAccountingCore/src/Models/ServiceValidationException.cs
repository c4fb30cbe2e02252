/*
 * Extends ValidationException with an integer error code and a dictionary of extra error details.
 * The three overloads without a code pass ValidationFailure to their coded counterparts, so
 * ErrorCode is always assigned in one of the three coded constructors. ErrorInfo starts empty for
 * each instance, and callers fill it after construction. GetObjectData writes the code and the
 * dictionary before the base data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.Models
{
    public class ServiceValidationException : ValidationException
    {
        /// <summary>
        /// Every constructor requires an errorCode. ErrorCode is get-only, so it is fixed once the
        /// exception is built.
        /// </summary>
        // Callers that give no error code report a validation failure.
        public ServiceValidationException(string message) : this(message, (int)ValidationExceptionErrorCodes.ValidationFailure)
        {
        }

        public ServiceValidationException(string message, string resourceName, IEnumerable<string> validationErrors)
            : this(message, resourceName, validationErrors, (int)ValidationExceptionErrorCodes.ValidationFailure)
        {
        }

        public ServiceValidationException(string message, string resourceName, string validationError)
            : this(message, resourceName, validationError, (int)ValidationExceptionErrorCodes.ValidationFailure)
        {
        }

        /// <summary>
        /// This overload passes only the message to the base, with no resource name or error list.
        /// </summary>
        public ServiceValidationException(string message, int errorCode) : base(message)
        {
            this.ErrorCode = errorCode;
        }

        public ServiceValidationException(string message, string resourceName, IEnumerable<string> validationErrors, int errorCode) : base(message, resourceName, validationErrors)
        {
            this.ErrorCode = errorCode;
        }

        public ServiceValidationException(string message, string resourceName, string validationError, int errorCode) : base(message, resourceName, validationError)
        {
            this.ErrorCode = errorCode;
        }

        public int ErrorCode { get; }

        /// <summary>
        /// The property has no setter, but entries are added through the dictionary it returns.
        /// </summary>
        public IDictionary<string, object> ErrorInfo { get; } = new Dictionary<string, object>();

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            info.AddValue("ErrorCode", this.ErrorCode);
            // The whole dictionary is added as one serialized value, so its entries travel with
            // it.
            info.AddValue("ErrorInfo", this.ErrorInfo);
            base.GetObjectData(info, context);
        }
    }
}
