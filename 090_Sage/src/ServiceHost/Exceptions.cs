/*
 * Defines two exceptions derived from ServiceHostBaseException, each with the usual four
 * constructors. The serialization constructor passes data to the base class so that the
 * [Serializable] exceptions can be rebuilt when deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace Sage.ServiceHost
{
    [Serializable]
    public sealed class ServiceNotInstalledException : ServiceHostBaseException
    {
        public ServiceNotInstalledException() {}

        public ServiceNotInstalledException(string message) : base(message) {}

        /// <summary>
        /// Private because the class is sealed, so no subclass needs to call it.
        /// </summary>
        private ServiceNotInstalledException(SerializationInfo info, StreamingContext context) : base(info, context) {}

        public ServiceNotInstalledException(string message, Exception innerException) : base(message, innerException) {}
    }

    [Serializable]
    public class HostUnresponsiveException : ServiceHostBaseException
    {
        public HostUnresponsiveException() {}

        public HostUnresponsiveException(string message) : base(message) {}

        /// <summary>
        /// Protected so that subclasses of this unsealed class can chain to it during
        /// deserialization.
        /// </summary>
        protected HostUnresponsiveException(SerializationInfo info, StreamingContext context) : base(info, context) {}

        public HostUnresponsiveException(string message, Exception innerException) : base(message, innerException) {}
    }
}
