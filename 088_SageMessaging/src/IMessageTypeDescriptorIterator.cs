/*
 * Iterates the nodes matched by an XPath expression in a message type descriptor, as returned by
 * the reader's Select, giving each node's value, attributes, text and XML.
 */
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    [Guid("47CC5431-B91F-49f9-B7CF-9D98CD1DE3DE")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageTypeDescriptorIterator
    {
        bool MoveNext();

        string Value { get; }

        string GetAttribute(string attrName);

        string OuterXml { get; }

        string InnerXml { get; }

        string InnerText { get; }
    }
}
