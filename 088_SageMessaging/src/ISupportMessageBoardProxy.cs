/*
 * Tests whether a board name can be parsed into a proxy.
 */
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    [ComVisible(false)]
    public interface ISupportMessageBoardProxy
    {
        bool CanParseName(string namedMsgBoard, out IMessageBoardProxy mbProxy);
    }
}
