using System.Runtime.InteropServices;

namespace Sage.Messaging
{

    /// <summary>
    /// Base interface to all message targets that do not return parameters in the return value.
    /// This implies that this message is stateless.
    /// </summary>
    [GuidAttribute("08263AD8-0A6F-3A0E-B8AC-4D29E26552FD")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageTarget
    {
        /// <summary>
        /// This method will be called when the target envelope is to be delivered.
        /// </summary>
        /// <param name="xmlTypeDescriptor">the message type, normally resulting from a Message Writer.</param>
        /// <param name="argument">the property set.</param>
        void ReceiveMessage(string xmlTypeDescriptor, object argument);
    }
}
