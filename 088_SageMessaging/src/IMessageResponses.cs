using System.Collections;
using System.Runtime.InteropServices;

namespace Sage.Messaging
{

    /// <summary>
    /// Interface that defines a collection of IMessageResponse objects.
    /// </summary>
    [GuidAttribute("5B2B2DA1-6ACF-3A24-B05C-D24CD504030E")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageResponses
    {
        /// <summary>
        /// The XML representation of all the messages.
        /// </summary>
        string Xml
        {
            // Item and Find throw when the index or target id has no match.
            // ThrowExceptionIfErrorExists turns any error response into a
            // MessageResponseErrorException.
            get;
            // This is the only response collection whose Xml can be set. The Errors and Successes
            // views expose their Xml as read-only.
            set;
        }

        /// <summary>
        /// Returns the enumerator that will support an iteration 
        /// through all response objects.
        /// </summary>
        IEnumerator GetEnumerator();


        /// <summary>
        /// Gets the count of how many message reponses are in the collection.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets the error count from the message responses.
        /// </summary>
        int ErrorCount { get; }

        /// <summary>
        /// Gets the count of success messages.
        /// </summary>
        int SuccessCount { get; }

        /// <summary>
        /// Gets the errors only from messages.
        /// </summary>
        IErrorResponses Errors { get; }
        
        /// <summary>
        /// Gets the success messages from responses.
        /// </summary>
        ISuccessResponses Successes { get; }

        /// <summary>
        /// Given an index value, retrieves the target at that location.
        /// </summary>
        /// <param name="index">a zero based index value</param>
        /// <returns>the target associated with the index value, or throws and exception.</returns>
        IMessageResponse Item(int index);

        /// <summary>
        /// Given a matching target identifier returns the target associated with that responst.
        /// </summary>
        /// <param name="targId">The target identifier used to look up the target.</param>
        /// <returns>the target with the matching identifier or throws an exception.</returns>
        IMessageResponse Find(string targId);

        /// <summary>
        /// Checks to see if any of the responses contain an error, and if so 
        /// thows a <see cref="MessageResponseErrorException"/>.
        /// </summary>
        void ThrowExceptionIfErrorExists();
    }
}
