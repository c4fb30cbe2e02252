using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that defines a named message board provider.  This cannot
    /// be created directly but is created off of an existing target having the
    /// matching id in the routing catalog.
    /// </summary>
    [GuidAttribute("617B199A-B846-46eb-A857-EA48E7B3846E")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageBoardProvider
    {
        /// <summary>
        /// Gets a message board by the name given.
        /// </summary>
        /// <param name="namedMessageBoard">The name of the message board</param>
        /// <returns>A message board that matches the name.</returns>
        IMessageBoard GetMessageBoard(string namedMessageBoard);
    }
}
