using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Merge is reached by casting a responses object to this interface, because IMessageResponses
    /// has no merge member.
    /// </summary>
    [Guid("EA303B20-5B5C-44de-BA94-7F10848367BB")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageResponses2
    {
        /// <summary>
        /// Merges another message results collection with this one.
        /// </summary>
        void Merge(IMessageResponses responseColl);
    }
}
