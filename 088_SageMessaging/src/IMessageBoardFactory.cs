using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that defines a Message Board factory, this cannot be created directly but
    /// is creatd off of the a COM class factory class.
    /// </summary>
    [GuidAttribute("61AE1137-6E06-3040-923D-D8C31F81B08B")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageBoardFactory
    {
        /// <summary>
        /// Creates a MessageBoard for the default message catalog.
        /// </summary>
        /// <returns>Message Board object</returns>
        IMessageBoard CreateMessageBoardFromDefaultCatalogFile();

        /// <summary>
        /// Creates a Message Board from the file passed in.
        /// </summary>
        /// <param name="routingCatalogfileName">Full path to the file.</param>
        /// <returns>Message Board objectt</returns>
        IMessageBoard CreateMessageBoardFromCatalogFile(string routingCatalogfileName);


        /// <summary>
        /// Builds a board from catalog messages already in memory. The other two methods read the
        /// catalog from a file.
        /// </summary>
        IMessageBoard CreateMessageBoardFromRoutingCatalogMessages(
            IRoutingCatalogMessages routingCatTargets);
    }
}
