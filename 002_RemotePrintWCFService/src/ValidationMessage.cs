/*
 * Groups error texts under a resource key. Three constructors create a new error list, so
 * AddValidationError can append at once. The list-taking constructor keeps the caller's list
 * itself, so later changes through either reference are seen by both.
 */
using System;
using System.Collections.Generic;

namespace RemotePrintWCFService
{
    [Serializable]
    public class ValidationMessage
    {
        private readonly List<string> errorMessages;

        public ValidationMessage()
        {
            errorMessages = new List<string>();
        }

        public ValidationMessage(string resourceKey)
        {
            this.ResourceKey = resourceKey;
            errorMessages = new List<string>();
        }

        public ValidationMessage(string resourceKey, string errorMessage)
        {
            this.ResourceKey = resourceKey;
            errorMessages = new List<string>() { errorMessage };
        }

        public ValidationMessage(string resourceKey, List<string> errorMessages)
        {
            this.errorMessages = errorMessages;
            this.ResourceKey = resourceKey;
        }

        public void AddValidationError(string errorMessage)
        {
            this.errorMessages.Add(errorMessage);
        }

        public string ResourceKey { get; set; }

        /// <summary>
        /// Returns the live list rather than a copy, so later AddValidationError calls show through
        /// it.
        /// </summary>
        public IEnumerable<string> ErrorMessages
        {
            get
            {
                return this.errorMessages;
            }
        }
    }
}
