using System.Collections;
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// This interface describes the returned paramters from a message call.
    /// </summary>
    [GuidAttribute("3EB299D8-3F80-316D-A2C3-482547C514D8")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IReturnParams
    {
        /// <summary>
        /// Returns the enumerator for walking the parameter list.
        /// </summary>
        /// <returns>The enumerator capable of returning all of the 
        /// parameters held within the object.  Each return will 
        /// be a <see cref="IReturnParam" /></returns>
        IEnumerator GetEnumerator();

        /// <summary>
        /// The count of parameters available.
        /// </summary>
        int Count
        {
            // Count includes duplicates, because Add does not check for them. When no parameter
            // has the given name, Find returns null rather than throwing, unlike the response
            // collections, so callers must test its result.
            get;
        }

        /// <summary>
        /// Adds a return parameter to this object.
        /// </summary>
        /// <param name="returnParameter">The parameter being added, duplicates will not be checked.</param>
        void Add(IReturnParam returnParameter);


        /// <summary>
        /// Given an index value, retrieves the return parameter at that
        /// item.
        /// </summary>
        /// <param name="index">the item at that position.</param>
        /// <returns>the object located at that index.</returns>
        IReturnParam Item(int index); 


        /// <summary>
        /// Given a key value, find the parameter that matches the 
        /// key value.
        /// </summary>
        /// <param name="parameterName">the parameter name.</param>
        /// <returns>Returns a value or null</returns>
        IReturnParam Find(string parameterName);


        /// <summary>
        /// Xml dump of the returned parameters.
        /// </summary>
        string Xml { get; set; }
    }
}
