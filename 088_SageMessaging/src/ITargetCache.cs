/*
 * COM-visible cache of created targets, in two groups: running targets are registered and removed
 * per message id, while universal targets are held without any message id.
 */
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Interface defining the methods to manage a target cache.
    /// </summary>
    [GuidAttribute("1785C347-24E9-36AD-806C-E3A276F66D3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface ITargetCache
    {
        /// <summary>
        /// Target parameters here are marshaled as IUnknown.
        /// </summary>
        void AddRunningTarget(string msgId, 
            [MarshalAs(UnmanagedType.IUnknown)] object target);
        void RemoveRunningTarget(string msgId, 
            [MarshalAs(UnmanagedType.IUnknown)] object target);
        /// <summary>
        /// Drops every running target under the message id, unlike the single-target removal above.
        /// </summary>
        void RemoveRunningTargets(
            string msgId);
        void AddUniversalTarget(
            [MarshalAs(UnmanagedType.IUnknown)] object target);
        void RemoveUniversalTarget(
            [MarshalAs(UnmanagedType.IUnknown)] object target);
        void RemoveUniversalTargets();
    }
}
