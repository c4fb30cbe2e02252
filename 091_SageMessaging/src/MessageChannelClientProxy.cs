using System;
using System.Net;
using System.Globalization;
using System.Runtime.InteropServices;
using Sage.PInvoke;
using Sage.ServiceHost;
using Sage.Diagnostics;

namespace Sage.Messaging
{
    /// <summary>
    /// Client proxy for a remote message channel; encloses outgoing messages in envelopes.
    /// </summary>
	[CLSCompliant(false)]
	[ComVisible(false)]
    internal sealed class MessageChannelClientProxy : IMessageChannel
    {
        #region Construction
        /// <summary>
        /// CTOR
        /// </summary>
        public MessageChannelClientProxy(Uri uri, bool networkBroadcast, bool returnAddress)
        {
            _uri = uri;
            _networkBroadcast = networkBroadcast;
            _returnAddress = returnAddress;
        }
        #endregion // Construction

        #region IMessageChannel Members
        /// <summary>
        /// See IMessageChannel interface for implementation details.
        /// </summary>
        string IMessageChannel.SendMessage(string messageTypeDescriptorAsXml, object argument)
        {
            // Envelopes are rebuilt on every call, so machine name and session details reflect the
            // moment of sending.
            return InternalMessageChannel.SendMessage(EncloseMessageInEnvelopes(messageTypeDescriptorAsXml),
                                                            argument);
        }
        /// <summary>
        /// See IMessageChannel.Interface for implementation details.
        /// </summary>
        void IMessageChannel.PostMessage(string messageTypeDescriptorAsXml, object argument, IPostMessageReturn messageResponseSink)
        {
            InternalMessageChannel.PostMessage(EncloseMessageInEnvelopes(messageTypeDescriptorAsXml),
                                                         argument, messageResponseSink);

        }
        #endregion // IMessageChannel Members

        #region Private Methods
        /// <summary>
        /// Remoting proxy for message channel that we are monitoring.
        /// Throws ArgumentException exception when the channel object does not implement IMessageChannel.
        /// Throws RemotingException when unable to connect to monitored message channel.
        /// </summary>
        private IMessageChannel InternalMessageChannel
        {
            get
            {
                if (_messageChannel == null)
                {
                    // Resolved on first use, not in the constructor, so a failure to connect
                    // surfaces from the first SendMessage or PostMessage.
                    _messageChannel = (IMessageChannel)HostedObjectActivator.GetObject(typeof(IMessageChannel), _uri);
                }
                return _messageChannel;
            }
        }
        /// <summary>
        /// Envelopes messages with information that is needed by the message board server, but would
        /// be unavailable to the outside message sender.
        /// </summary>
        private string EncloseMessageInEnvelopes(string messageTypeDescriptorAsXml)
        {
            // Work from the outer envelope inward.
            string messageAsXml = messageTypeDescriptorAsXml;

            // Identify messages that originated from a remote workstation.
            if (_networkBroadcast == true)
            {
                // Each envelope makes the current XML the ExtendedXml of a new descriptor, so the
                // first one applied ends up innermost. With all three applied the nesting is
                // return address, then session, then network broadcast, then the caller's message.
                messageAsXml = EncloseMessageInNetworkBroadcastRequestEnvelope(messageAsXml);
            }

            // Only need information that identifies session under terminal services.  Don't
            // care about information that identifies session on workstation.  If we are running
            // we are the only user with the session enabled.
            if (TerminalServices.IsAppServerSession == true)
            {
                // Only added under a terminal services application server session. If either
                // session query fails, an ApplicationException is thrown and the message is not
                // sent at all.
                messageAsXml = EncloseMessageInTerminalServicesSessionEnvelope(messageAsXml);
            }

            if (_returnAddress == true)
            {
                messageAsXml = EncloseMessageInReturnAddressEnvelope(messageAsXml);
            }

            // Return outer envelope that holds messageTypeDescriptorAsXml.
            return messageAsXml;
        }

        /// <summary>
        /// Envelopes messages with information that identifies the Terminal Services Session.
        /// </summary>
        private static string EncloseMessageInTerminalServicesSessionEnvelope(string messageTypeDescriptorAsXml)
        {
            MessageTypeDescriptor messageTypeDescriptor = new MessageTypeDescriptor(SharedConstants.TerminalServicesSessionMessageId);
            messageTypeDescriptor.ExtendedXml = messageTypeDescriptorAsXml;

            // Create some storage for returning results.
            IntPtr memPtr = IntPtr.Zero;
            // Receives the byte size of the returned buffer. Nothing below reads it.
            Int32 allocatedSize = 0;

            // Query user name associated with current session.
            bool rc = Wtsapi32.WTSQuerySessionInformation(
                IntPtr.Zero,
                Wtsapi32.WTS_CURRENT_SESSION,
                WtsInfoClass.WTSUserName,
                ref memPtr,
                ref allocatedSize);
            if (rc == true)
            {
                // The buffer returned by WTSQuerySessionInformation has to be released with
                // WTSFreeMemory. memPtr is reset so the second query starts from zero.
                messageTypeDescriptor[SharedConstants.OriginatorTerminalServicesSessionUserNameParamName] = System.Runtime.InteropServices.Marshal.PtrToStringAuto(memPtr);
                Wtsapi32.WTSFreeMemory(memPtr);
                memPtr = IntPtr.Zero;
            }
            else
            {
                Int32 error = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                // The Win32 error number is put into the message text, e.g.
                // "WTSQuerySessionInformation returned error=5".
                throw new ApplicationException(String.Format(CultureInfo.InvariantCulture, "WTSQuerySessionInformation returned error={0}", error));
            }

            // Query the session id associated with current session.
            rc = Wtsapi32.WTSQuerySessionInformation(
                IntPtr.Zero,
                Wtsapi32.WTS_CURRENT_SESSION,
                WtsInfoClass.WTSSessionId,
                ref memPtr,
                ref allocatedSize);
            if (rc == true)
            {
                // For WTSSessionId the buffer holds a 32-bit session number. It is written in
                // invariant culture, so session 2 becomes "2".
                messageTypeDescriptor[SharedConstants.OriginatorTerminalServicesSessionIdParamName] = System.Runtime.InteropServices.Marshal.ReadInt32(memPtr).ToString(CultureInfo.InvariantCulture);
                Wtsapi32.WTSFreeMemory(memPtr);
                memPtr = IntPtr.Zero;
            }
            else
            {
                Int32 error = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                throw new ApplicationException(String.Format(CultureInfo.InvariantCulture, "WTSQuerySessionInformation returned error={0}", error));
            }

            // The caller's XML is now nested inside this descriptor's XML.
            return messageTypeDescriptor.Xml;
        }

        /// <summary>
        /// Envelopes messages with NetworkBroadcastRequest.
        /// </summary>
        private static string EncloseMessageInNetworkBroadcastRequestEnvelope(string messageTypeDescriptorAsXml)
        {
            MessageTypeDescriptor messageTypeDescriptor = new MessageTypeDescriptor(SharedConstants.NetworkBroadcastRequestMessageId);
            messageTypeDescriptor.ExtendedXml = messageTypeDescriptorAsXml;

            // Carries no parameters; the envelope's message id alone marks the request.
            return messageTypeDescriptor.Xml;
        }


        /// <summary>
        /// Envelopes messages with machine name where the message originated.  This
        /// is a cheap way to track messages as they cross the network.  If this is
        /// going to be a real solution for a distributed network, we should implement
        /// what the Department of Defense uses at the MessageBoard level.
        /// </summary>
        private static string EncloseMessageInReturnAddressEnvelope(string messageTypeDescriptorAsXml)
        {
            MessageTypeDescriptor messageTypeDescriptor = new MessageTypeDescriptor(SharedConstants.ReturnAddressMessageId);
            messageTypeDescriptor.ExtendedXml = messageTypeDescriptorAsXml;

            // Dns.GetHostName returns the local computer's host name and is read again for every
            // message.
            messageTypeDescriptor[SharedConstants.OriginatorMachineNameParamName] = Dns.GetHostName();

            return messageTypeDescriptor.Xml;
        }

        #endregion // Private Methods

        // private members
        private Uri _uri;
        private IMessageChannel _messageChannel;
        private bool _networkBroadcast;
        private bool _returnAddress;
    }
}
