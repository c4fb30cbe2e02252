using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Creates message boards.
    /// </summary>
    [ComVisible(false)]
    public static class MessageBoardFactory
    {
        /// <summary>
        /// Creates a board. No routing catalog is read (see <see cref="MessageBoard.RoutingCatalog"/>):
        /// the board delivers to the targets of its target cache.
        /// </summary>
        public static IMessageBoard CreateMessageBoardFromDefaultCatalogFile()
        {
            return new MessageBoard();
        }
    }
}
