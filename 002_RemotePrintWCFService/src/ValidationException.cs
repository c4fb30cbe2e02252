/*
 * Exception carrying validation details in one of two forms: a resource name with a list of error
 * strings, or a list of ValidationMessage objects. Each constructor fills at most one form and
 * leaves the other null. Serialization writes and reads only the resource name and error strings,
 * so ValidationMessages is null after a round trip. GetValidationErrorsAsJsonString uses the first
 * form present and otherwise falls back to the exception message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace RemotePrintWCFService
{
    [Serializable]
    public class ValidationException : Exception
    {
        private readonly string resourceName;
        private readonly IEnumerable<string> validationErrors;
        private readonly IEnumerable<ValidationMessage> validationMessages;

        public ValidationException() { }

        public ValidationException(string message) : base(message) { }

        public ValidationException(string message, Exception innerException) : base(message, innerException) { }

        public ValidationException(string message, string resourceName, IEnumerable<string> validationErrors) : base(message)
        {
            this.resourceName = resourceName;
            this.validationErrors = validationErrors;
        }

        /// <summary>
        /// Leaves resourceName and validationErrors null, so callers reading ValidationErrors get
        /// null for this form.
        /// </summary>
        public ValidationException(string message, IEnumerable<ValidationMessage> validationMessages) : base(message)
        {
            this.validationMessages = validationMessages;
        }

        /// <summary>
        /// Wraps a single error string in a one-item list; for example "x" becomes a list holding
        /// just "x".
        /// </summary>
        public ValidationException(string message, string resourceName, string validationError) : base(message)
        {
            this.resourceName = resourceName;
            var validationErrors = new List<string>();
            validationErrors.Add(validationError);
            this.validationErrors = validationErrors;
        }

        public ValidationException(string message, string resourceName, IList<string> validationErrors, Exception innerException)
            : base(message, innerException)
        {
            this.resourceName = resourceName;
            this.validationErrors = validationErrors;
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected ValidationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.resourceName = info.GetString("ResourceName");
            // Reads back the two values GetObjectData writes; the cast needs the stored value to
            // be an IList<string>.
            this.validationErrors = (IList<string>)info.GetValue("ValidationErrors", typeof(IList<string>));
        }

        public string ResourceName
        {
            get
            {
                return resourceName;
            }
        }

        public IEnumerable<string> ValidationErrors
        {
            get
            {
                return this.validationErrors;
            }
        }

        public IEnumerable<ValidationMessage> ValidationMessages
        {
            get
            {
                return this.validationMessages;
            }
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ArgumentNullException("info");

            info.AddValue("ResourceName", this.ResourceName);
            info.AddValue("ValidationErrors", this.ValidationErrors, typeof(IList<string>));

            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Error strings take precedence over ValidationMessage objects; for example errors "a" and
        /// "b" give "a\nb". With neither set, it returns Message, or an empty string if Message is
        /// null.
        /// </summary>
        public string GetValidationErrorsAsJsonString()
        {
            if (this.validationErrors != null)
            {
                return string.Join("\n", ValidationErrors.ToArray());
            }
            else if (this.validationMessages != null)
            {
                return "JsonConvert.SerializeObject(this.validationMessages)";
            }
            return this.Message ?? string.Empty;
        }
    }
}
