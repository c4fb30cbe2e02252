using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// The writable counterpart of IMessageTypeDescriptorReader. Time stamps are plain strings, so
    /// this interface imposes no date format on them.
    /// </summary>
    [GuidAttribute("C3D0C0CD-82D8-346B-B405-9F7B480A5277")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageTypeDescriptor
    {
        /// <summary>
        /// Message Identifier.
        /// </summary>
        string MessageId { get; set; }

        /// <summary>
        /// Last sender.
        /// </summary>
        string LastSender { get; set; }

        /// <summary>
        /// Originator of the message.
        /// </summary>
        string Originator { get; set; }

        /// <summary>
        /// Must this thing have a target?
        /// </summary>
        bool MustHaveTarget { get; set; }

        /// <summary>
        /// Originator time stamp.
        /// </summary>
        string OriginationTime { get; set; }

        /// <summary>
        /// Last sent time stamp.
        /// </summary>
        string SentTime { get; set; }

        /// <summary>
        /// Xml dump of the message type descriptor.
        /// </summary>
        string Xml { get; set; }

        /// <summary>
        /// Extended processing XML document.
        /// </summary>
        string ExtendedXml { get; set; }
    }
}
