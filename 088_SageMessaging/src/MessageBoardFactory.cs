using System.IO;
using Sage.Configuration;

namespace Sage.Messaging
{
    /// <summary>
    /// Creates message boards in this process.
    /// </summary>
    public static class MessageBoardFactory
    {
        /// <summary>
        /// The default routing catalog: DefaultMessageTargets.xml in the shared folder.
        /// </summary>
        public static string DefaultCatalogFile => Paths.SharedFolderItem("DefaultMessageTargets.xml");

        /// <summary>
        /// Creates a board routing by the default catalog, or with an empty catalog where that file does not exist.
        /// </summary>
        public static IMessageBoard CreateMessageBoardFromDefaultCatalogFile()
        {
            var board = new MessageBoard();
            if (File.Exists(DefaultCatalogFile))
            {
                board.LoadFrom(DefaultCatalogFile);
            }
            return board;
        }
    }
}
