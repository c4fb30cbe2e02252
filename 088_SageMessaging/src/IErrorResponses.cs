using System.Collections;
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    ///     Interface that describes a collection of ErrorResponses. 
    /// </summary>
    [Guid("323B10B5-C0D0-32E4-B985-256E910A2A75")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IErrorResponses
    {
        /// <summary>
        /// The xml formatting of the errors.
        /// </summary>
        string Xml { get; }

        /// <summary>
        /// Item takes a zero-based index and, like Find, throws rather than returning null when
        /// nothing matches, so check Count first or catch the exception.
        /// IRoutingCatalogMessages.Find behaves differently and returns null.
        /// </summary>
        IEnumerator GetEnumerator();

        /// <summary>
        /// Gets the number of Errors contained within the collection.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Given an index value, retrieves the target at that location.
        /// </summary>
        /// <param name="index">a zero based index value</param>
        /// <returns>the target associated with the index value, or throws and exception.</returns>
        IErrorResponse Item(int index);

        /// <summary>
        /// Given a matching target identifier returns the target associated with that responst.
        /// </summary>
        /// <param name="targId">The target identifier used to look up the target.</param>
        /// <returns>the target with the matching identifier or throws an exception.</returns>
        IErrorResponse Find(string targId);


        /// <summary>
        /// Given all of the errors, formats the error message in a pretty way for presentation.
        /// </summary>
        string FormattedErrorString
        {
            get;
        }
    }
}
