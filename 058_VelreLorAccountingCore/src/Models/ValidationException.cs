using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// A request that failed validation: the messages of each error, and the resource it concerns.
    /// </summary>
    [Serializable]
    public class ValidationException : Exception
    {
        public ValidationException(string message) : base(message)
        {
        }

        public ValidationException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ValidationException(string message, string resourceName, IEnumerable<string> validationErrors) : base(message)
        {
            ResourceName = resourceName;
            ValidationErrors = validationErrors;
        }

        public ValidationException(string message, string resourceName, string validationError)
            : this(message, resourceName, new List<string> { validationError })
        {
        }

        public string ResourceName { get; }

        public IEnumerable<string> ValidationErrors { get; }

        /// <summary>
        /// The message, resource and error messages as one JSON object, the body the web apps answer with.
        /// </summary>
        public string GetValidationErrorsAsJsonString()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { Message, ResourceName, ValidationErrors = ValidationErrors ?? new List<string>() });
        }
    }
}
