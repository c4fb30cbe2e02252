using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that describes how to attach inner xml to objects.
    /// </summary>
    [GuidAttribute("8F5BE520-388A-459c-AD6A-E0360E7995FE")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IXmlExtender
    {
        /// <summary>
        /// Inner Xml attachment.
        /// </summary>
        /// <value>the value being set.</value>
        string InnerXml { get; set; }

        /// <summary>
        /// Returns a value if it exists.
        /// </summary>
        string this[string attrName] { get; set; }
    }
}
