using System.Collections;
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Objects that implement this interface describe a collection of <see cref="IRoutingCatalogTarget"><c>IRoutingCatalogTarget</c></see>.
    /// </summary>
    [GuidAttribute("DB6FF900-BC39-35D5-8883-AE0A92237E1F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IRoutingCatalogTargets
    {
        /// <summary>
        /// Gets the enumerator for walking the catalog of routing targets.
        /// </summary>
        /// <returns><see cref="IEnumerator">Enumerator</see> interface 
        /// referencing objects that implement IRoutingCatalogTarget</returns>
        IEnumerator GetEnumerator();

        /// <summary>
        /// Gets the number of targets in the collection.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Adds a target to the routing catalog collection.
        /// </summary>
        /// <param name="routingCatTarget">the target to add to the routing catalog.</param>
        void Add(IRoutingCatalogTarget routingCatTarget);


        /// <summary>
        /// Removes a specific target from the collection based on
        /// the target identifier.
        /// </summary>
        /// <param name="targId">The target identifier to remove.</param>
        void Remove(string targId);


        /// <summary>
        /// Retrieves a specific target from the collection based on
        /// the index value.
        /// </summary>
        /// <param name="index">An index value within the bounds zero based.</param>
        /// <returns>Targeting Information</returns>
        IRoutingCatalogTarget Item(int index);


        /// <summary>
        /// Retrieves a routing catalog target given a target identifier.
        /// </summary>
        /// <param name="targId">The id to find.</param>
        IRoutingCatalogTarget Find(string targId);


        /// <summary>
        /// The XML form of every target, read-only. Find and Remove match on TargetId, so which of
        /// two targets sharing an id gets hit depends on the implementation. Item takes a
        /// zero-based index below Count.
        /// </summary>
        string Xml
        {
            get;
        }
    }
}
