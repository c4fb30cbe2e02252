using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that defines a Message Board factory, this cannot be created directly but
    /// is created off of the a COM class factory class.
    /// </summary>
    [Guid("EA0FFF24-1475-4e35-A7B8-3B83E64E1AA2")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageBoardFactory2
    {
        /// <summary>
        /// Creates a MessageBoard for the default message catalog.
        /// </summary>
        /// <returns>Message Board object</returns>
        IMessageBoard Make();

        /// <summary>
        /// Creates a Message Board from the fold passed in.  All catalog files will be 
        /// loaded on the board.
        /// </summary>
        /// <param name="catalogFolderPath">Full path to the folder containing the catalog files.</param>
        /// <returns>Message Board objectt</returns>
        IMessageBoard CreateMessageBoardFromCatalogFolder(string catalogFolderPath);
    }
}
