/*
 * Gives a read-only view over an error list that it keeps by reference rather than copying, so
 * later additions to that list show here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Sage.Messaging
{
    /// <summary>
    /// The error responses of a response collection (read-only view).
    /// </summary>
    public class ErrorResponseCollection : IErrorResponses
    {
        private readonly IList<IErrorResponse> _errors;

        public ErrorResponseCollection(IList<IErrorResponse> errors)
        {
            _errors = errors;
        }

        /// <summary>
        /// Joins each error's Xml with no wrapping element: the result is empty for no errors and
        /// holds several top-level elements for more than one.
        /// </summary>
        public string Xml => string.Concat(_errors.Select(e => e.Xml));

        public int Count => _errors.Count;

        public IEnumerator GetEnumerator() => _errors.GetEnumerator();

        public IErrorResponse Item(int index) => _errors[index];

        public IErrorResponse Find(string targId)
        {
            // Returns the first error whose TargetId matches exactly, and throws rather than
            // returning null when none matches.
            var found = _errors.FirstOrDefault(e => e.TargetId == targId);
            if (found == null)
            {
                throw new ArgumentOutOfRangeException("targId", targId, "No error response from this target.");
            }
            return found;
        }

        /// <summary>
        /// One line per error: the target, the code and the message.
        /// </summary>
        public string FormattedErrorString =>
            string.Join(Environment.NewLine, _errors.Select(e => string.Format("{0} ({1}): {2}", e.TargetId, e.Code, e.Message)));
    }
}
