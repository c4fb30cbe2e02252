/*
 * Exposes the successful responses of a MessageResponseCollection through ISuccessResponses and
 * reads the list it was given. Xml joins each response's element with no enclosing root, so the
 * result may hold several top-level elements.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Sage.Messaging
{
    /// <summary>
    /// The successful responses of a response collection (read-only view).
    /// </summary>
    public class SuccessResponseCollection : ISuccessResponses
    {
        private readonly IList<ISuccessResponse> _successes;

        public SuccessResponseCollection(IList<ISuccessResponse> successes)
        {
            _successes = successes;
        }

        public string Xml => string.Concat(_successes.Select(s => s.Xml));

        public int Count => _successes.Count;

        public IEnumerator GetEnumerator() => _successes.GetEnumerator();

        public ISuccessResponse Item(int index) => _successes[index];

        public ISuccessResponse Find(string targId)
        {
            // The first match wins; a missing target throws ArgumentOutOfRangeException rather
            // than returning null.
            var found = _successes.FirstOrDefault(s => s.TargetId == targId);
            if (found == null)
            {
                throw new ArgumentOutOfRangeException("targId", targId, "No response from this target.");
            }
            return found;
        }
    }
}
