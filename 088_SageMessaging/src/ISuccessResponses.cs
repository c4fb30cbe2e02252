using System.Collections;
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that describes a collection of <see cref="ISuccessResponse" />.
    /// </summary>
    [GuidAttribute("4D3CBAAF-1412-3E5B-BD0A-C7C6B2C6F76C")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface ISuccessResponses
    {
        /// <summary>
        /// The XML form of the success responses, read-only.
        /// </summary>
        string Xml { get; }

        /// <summary>
        /// Item and Find throw rather than returning null when nothing matches.
        /// </summary>
        IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the count of success messages.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Given an index value, returns the success object.
        /// </summary>
        /// <param name="index">a valid zero based index.</param>
        /// <returns>The success object or throws an exception</returns>
        ISuccessResponse Item(int index);

        /// <summary>
        /// Finds a successful response given a target identifier.
        /// </summary>
        /// <param name="targId">to find</param>
        /// <returns>The object or throws an exception.</returns>
        ISuccessResponse Find(string targId);
    }
}
