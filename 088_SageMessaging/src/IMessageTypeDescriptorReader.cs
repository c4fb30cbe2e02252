using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that describes a Message Type Descriptor Reader      
    /// <para>
    /// Use this to read the attributes of the message type descriptor.
    /// </para>
    /// </summary>
    [GuidAttribute("F18A97ED-23D0-4336-ABD2-F522A1446B25")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageTypeDescriptorReader
    {
        /// <summary>
        /// Message Identifier.
        /// </summary>
        string MessageId { get; }

        /// <summary>
        /// Last sender.
        /// </summary>
        string LastSender { get; }

        /// <summary>
        /// Originator.
        /// </summary>
        string Originator { get; }

        /// <summary>
        /// Must this thing have a target?
        /// </summary>
        bool MustHaveTarget { get; }

        /// <summary>
        /// Original time stamp for the generation of the packet.
        /// </summary>
        string OriginationTime { get; }

        /// <summary>
        /// Last time the message was sent.
        /// </summary>
        string SentTime { get; }

        /// <summary>
        /// Xml dump of the message type descriptor.
        /// </summary>
        string Xml { get; set; }


        /// <summary>
        /// Extended processing XML document.
        /// </summary>
        string ExtendedXml { get; }


        /// <summary>
        /// Evaluates the XPath expression against the descriptor and returns an iterator over the
        /// matches. Use it for values that have no property here. Xml is the only settable member,
        /// so the same reader can be pointed at a different descriptor document.
        /// </summary>
        IMessageTypeDescriptorIterator Select(string xpathExpr);
    }
}
