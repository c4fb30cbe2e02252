using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// This interface describes a return parameter.
    /// </summary>
    [GuidAttribute("A7FB9996-3617-30FD-AF40-81FF9A6C5283")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IReturnParam
    {
        /// <summary>
        /// The parameter name,
        /// </summary>
        string Name { get; set; }
        
        /// <summary>
        /// The value of the parameter typed as a string.
        /// </summary>
        string Value { get; set; }

        /// <summary>
        /// returns the text of the parameter.
        /// </summary>
        string Text { get; }

        /// <summary>
        /// Returns the parameter type.
        /// </summary>
        string Type { get; set; }

        /// <summary>
        /// Xml format of the return param.
        /// </summary>
        string Xml { get; set; }
    }
}
