using System.Collections;
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// This interface describes a collection of IRoutingCatalogMessage interfaces.
    /// </summary>
    [GuidAttribute("0F9C7F4A-219E-310C-BCC2-83708BD1AF0E")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IRoutingCatalogMessages
    {
        /// <summary>
        /// This ennumerator returns objects that implement <see cref="IRoutingCatalogMessage">IRoutingCatalogMessage</see>.
        /// </summary>
        IEnumerator GetEnumerator();

        /// <summary>
        /// Gets the number of routing catalog source entries.
        /// </summary>
        int Count
        {
            // Remove deletes only the first entry with a given MessageId, so if an id was added
            // twice, an entry with that id remains. Find returns null rather than throwing when no
            // entry matches.
            get;
        }

        /// <summary>
        /// Adds a catalog source to the collection.
        /// </summary>
        /// <param name="catMsg">the source added to the collection.</param>
        void Add(IRoutingCatalogMessage catMsg);


        /// <summary>
        /// Removes the first occurance of an entry with the given messageid
        /// from the collection.
        /// </summary>
        /// <param name="MessageId">the value of the Message Id.</param>
        void Remove(string MessageId);

        /// <summary>
        /// Returns the <see cref="IRoutingCatalogMessage" /> at
        /// the given index location.
        /// </summary>
        /// <param name="index">the zero based index value.</param>
        /// <returns>the item.</returns>
        IRoutingCatalogMessage Item(int index);

        /// <summary>
        /// Finds a specific message identified based on the
        /// message id value.
        /// </summary>
        /// <param name="msgId">The message Id.</param>
        /// <returns>A routing catalog source entry, returns null if not found.</returns>
        IRoutingCatalogMessage Find(string msgId);


        /// <summary>
        /// XML formatted string of all routing catalog messages.
        /// </summary>
        string Xml
        {
            // Read-only. The catalog XML changes only by editing the entries, not by assigning
            // text here.
            get;
        }
    }
}
