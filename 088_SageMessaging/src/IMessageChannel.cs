using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that defines a channel to send messages across.
    /// </summary>
    [GuidAttribute("F3179520-FB39-4f2b-9806-B61976F53766")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageChannel
    {
        /// <summary>
        /// sends a message and waits for a responses
        /// </summary>
        /// <param name="xmlMsgTypeDescriptor">Message Type Descriptor xml document normally created from <see cref="IMessageWriter" /></param>
        /// <param name="argument">optional property set</param>
        /// <returns>the results from the message, normally the return property set. This will be null if no parameters are returned.</returns>
        string SendMessage(string xmlMsgTypeDescriptor, object argument); 


        /// <summary>
        /// This will do an asynchronous call to the targets listening for the messages.
        /// </summary>
        /// <param name="xmlMsgTypeDescriptor">message description to send to the target.</param>
        /// <param name="argument">the property set of arguments</param>
        /// <param name="msgResponseSink">The object that will receieve the callbacks</param>
        void PostMessage(string xmlMsgTypeDescriptor, 
            object argument,
            IPostMessageReturn msgResponseSink); 

    }
}
