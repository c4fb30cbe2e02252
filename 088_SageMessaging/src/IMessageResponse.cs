using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that describes a Message Response.
    /// </summary>
    [Guid("9EE3CDC2-A893-3E58-B2EA-002C7F50EFE4")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageResponse
    {
        /// <summary>
        /// Has an error occurred, true or false
        /// </summary>
        bool IsError { get; }

        /// <summary>
        /// Target Identifier from where the response was generated from.
        /// </summary>
        string TargetId { get; set; }

        /// <summary>
        /// The xml message.
        /// </summary>
        string Xml { get; set; }
    }
}
