/*
 * Holds a proxy's board name, whether an inner board is attached, and a must-exist setting.
 */
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    [ComVisible(false)]
    public interface IMessageBoardProxy
    {
        string Name { get; set; }

        bool HasInnerMessageBoard { get; }

        bool MustExist { get; set; }
    }
}
