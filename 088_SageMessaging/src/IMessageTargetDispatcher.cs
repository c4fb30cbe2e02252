using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// This interface describes a class that dispatches targets
    /// to run within the same process.
    /// </summary>
    [ComVisible(false)]
    public interface IMessageTargetDispatcher
    {
        /// <summary>
        /// Makes the message channel available 
        /// </summary>
        IMessageBoard MessageChannel { set; }

        /// <summary>
        /// Registers a target delegate.
        /// </summary>
        /// <param name="msgId">Message id to call when a message comes in</param>
        /// <param name="delegateImplementor">the implementing intstance of the delegate</param>
        /// <param name="methodName">the method to call</param>
        void RegisterMessageTargetWithReturnDelegate(string msgId, object delegateImplementor, string methodName);

        /// <summary>
        /// This method will unregister the delegate
        /// </summary>
        /// <param name="msgId">Message id to call when a message comes in</param>
        /// <param name="delegateImplementor">the implementing intstance of the delegate</param>
        /// <param name="methodName">the method to call</param>
        void UnRegisterMessageTargetWithReturnDelegate(string msgId, object delegateImplementor, string methodName);

        /// <summary>
        /// Register a target for a message that cannot return anything to the callig process.
        /// </summary>
        void RegisterMessageTargetDelegate(string msgId, object delegateImplementor, string methodName);

        /// <summary>
        /// UnRegisters a delegate based on message id.
        /// </summary>
        void UnRegisterMessageTargetDelegate(string msgId, object delegateImplementor, string methodName);

        /// <summary>
        /// Unregister all run time targets from this dispatcher.
        /// </summary>
        void UnRegisterAll();
    }
}
