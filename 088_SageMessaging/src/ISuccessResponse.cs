using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface that defines a succesful response from a targeted call.
    /// </summary>
    [GuidAttribute("A22E7EA6-0F62-3566-84F7-EBEBCE4E390B")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface ISuccessResponse : IMessageResponse
    {
        /// <summary>
        /// Provides access to a return parameter object containing return data.
        /// </summary>
        IReturnParams ReturnParams { get; set; }
    }
}
