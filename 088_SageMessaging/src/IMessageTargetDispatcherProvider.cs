/*
 * Hands out a message target dispatcher; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    [ComVisible(false)]
    public interface IMessageTargetDispatcherProvider
    {
        IMessageTargetDispatcher MessageTargetDispatcher { get; }
    }
}
