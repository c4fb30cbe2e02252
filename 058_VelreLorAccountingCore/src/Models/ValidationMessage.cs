using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The results returned as part of the "Validate" step in the "Save" workflow.
    /// </summary>
    [Serializable]
    public class ValidationMessage
    {
        /// <summary>
        /// The list is created once per instance and never replaced, so every message added stays
        /// visible through ErrorMessages for the life of the object.
        /// </summary>
        private readonly List<string> _errorMessages;

        /// <summary>
        /// Initializes a new instance of <see cref="ValidationMessage"/>.
        /// </summary>
        public ValidationMessage()
        {
            _errorMessages = new List<string>();
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ValidationMessage"/> with the specified <paramref name="resourceKey"/>.
        /// </summary>
        /// <param name="resourceKey">The key value of the resource containing the error message.</param>
        public ValidationMessage(string resourceKey)
        {
            ResourceKey = resourceKey;
            _errorMessages = new List<string>();
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ValidationMessage"/> with the specified <paramref name="resourceKey"/> and <paramref name="errorMessage"/>.
        /// </summary>
        /// <param name="resourceKey">The key value of the resource containing the error message.</param>
        /// <param name="errorMessage">The error message returned as a response to the user.</param>
        public ValidationMessage(string resourceKey, string errorMessage)
        {
            ResourceKey = resourceKey;
            // A null errorMessage is still stored as an entry, so the collection then holds one
            // null item rather than being empty.
            _errorMessages = new List<string>() { errorMessage };
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ValidationMessage"/> with the specified <paramref name="resourceKey"/> and <paramref name="errorMessages"/>.
        /// </summary>
        /// <param name="resourceKey">The key value of the resource containing the error message.</param>
        /// <param name="errorMessages">The error messages returned as a response to the user.</param>
        public ValidationMessage(string resourceKey, List<string> errorMessages)
        {
            // The caller's list is kept as is, not copied, so later changes the caller makes to it
            // appear here, and a null list makes AddValidationError throw.
            _errorMessages = errorMessages;
            ResourceKey = resourceKey;
        }

        /// <summary>
        /// Adds a validation error message.
        /// </summary>
        /// <param name="errorMessage">The error message to add.</param>
        public void AddValidationError(string errorMessage)
        {
            _errorMessages.Add(errorMessage);
        }

        /// <summary>
        /// Gets or sets the resource containing the error message.
        /// </summary>
        public string ResourceKey { get; set; }

        /// <summary>
        /// Gets a collection of error messages.
        /// </summary>
        public IEnumerable<string> ErrorMessages
        {
            // The live list is returned, so a caller that casts back to List<string> can change
            // the messages.
            get { return _errorMessages; }
        }
    }
}
