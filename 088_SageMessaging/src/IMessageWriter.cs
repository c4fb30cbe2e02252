using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    /// <summary>
    /// Port Descriptor Writer Class.
    /// </summary>
    [Guid("197E435D-4369-4b18-AC61-3642154C4139")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [AutomationProxy(true)]
    public interface IMessageWriter
    {
        /// <summary>
        /// Writes a message to storage.
        /// </summary>
        /// <param name="storage">Storage container.</param>
        /// <param name="messageTypeDescriptor">Port Descriptor document.</param>
        /// <param name="arguments">Message arguments to set.</param>
        void SaveToStorage(object storage,
                string messageTypeDescriptor,
                object arguments);

        /// <summary>
        /// Takes a storage location string in place of the storage object used by SaveToStorage.
        /// </summary>
        void SaveToStorageLocation(string storageLocation,
                string messageTypeDescriptor,
                object arguments);
    }
}
