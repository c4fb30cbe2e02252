using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that descibes a message target that returns parameters to the calling
    /// message proxy.
    /// </summary>
    [GuidAttribute("D3131408-453F-30A9-941C-88DAF9DCDE90")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageTargetWithReturn
    {
        /// <summary>
        /// This method will be called when the target envelope is to be delivered.
        /// </summary>
        /// <param name="xmlTypeDescriptor">the message type, normally resulting from a Message Writer.</param>
        /// <param name="argument">the property set.</param>
        string ReceiveMessage(string xmlTypeDescriptor, object argument); 
    }
}
