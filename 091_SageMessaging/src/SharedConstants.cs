using System;
using Sage.PInvoke;
using Sage.ServiceHost;

namespace Sage.Messaging
{
    /// <summary>
    /// Constants shared by the messaging client proxies.
    /// </summary>
    internal static class SharedConstants
    {
        /// <summary>
        /// MessageId for message for modifying target cache.
        /// Target cache requires a map of the targets that are associated with
        /// a message id.  Any other running processes that want to post system
        /// messages must send messages to the local target cache in order to add/remove
        /// a target for a message id.
        /// </summary>
        public const string TargetCacheMessageId = "__ServiceHost.MessageId.TARGET_CACHE";

        /// <summary>
        /// MessageId for the envelope that identifies a terminal services session.
        /// Add this envelope when sending system messages to the server in order
        /// to allow the server to return sorted list of targets.  If not included,
        /// only universal targets will be posted.
        /// </summary>
        public const string TerminalServicesSessionMessageId = "__ServiceHost.MessageId.TERMINAL_SERVICES_SESSION";

        /// <summary>
        /// MessageId for the envelope that identifies the originator of a message passed to the server.
        /// 
        /// </summary>
        public const string NetworkBroadcastRequestMessageId = "__ServiceHost.MessageId.NETWORK_BROADCAST_REQUEST";

        /// <summary>
        /// MessageId for the envelope that identifies the machine name that originated a server message.
        /// </summary>
        public const string ReturnAddressMessageId = "__ServiceHost.MessageId.RETURN_ADDRESS";

        /// <summary>
        /// Target cache operation type marker value.
        /// </summary>
        public const string TargetCacheOperationTypeParamName = "__ServiceHost.ParamName.OperationType";

        /// <summary>
        /// Target msg id marker value.
        /// </summary>
        public const string TargetMsgIdParamName = "__ServiceHost.ParamName.TargetMsgId";

        /// <summary>
        /// Target id marker value.
        /// </summary>
        public const string TargetIdParamName = "__ServiceHost.ParamName.TargetId";

        /// <summary>
        /// Url marker value.
        /// </summary>
        public const string UrlParamName = "__ServiceHost.ParamName.Url";

        /// <summary>
        /// Fully qualified name for the type that can process messages posted for a specific target.
        /// </summary>
        public const string QualifiedTypeNameParamName = "__ServiceHost.ParamName.QualifiedTypeName";

        /// <summary>
        /// Terminal Services session user name for envelope that identifies a terminal services session.
        /// 
        /// </summary>
        public const string OriginatorTerminalServicesSessionUserNameParamName = "__ServiceHost.ParamName.OriginatorTerminalServicesSessionUserName";

        /// <summary>
        /// Terminal Services session id for envelope that identifies a terminal services session.
        /// 
        /// </summary>
        public const string OriginatorTerminalServicesSessionIdParamName = "__ServiceHost.ParamName.OriginatorTerminalServicesSessionId";

        /// <summary>
        /// Machine name for envelope that identifies the machine name of the origin of a system message/
        /// Enclose outgoing messages in an envelope that identifies the machine name.
        /// This is a cheap way to track messages as they cross the network.  If this is going to be a
        /// real solution for a distributed network, we should implement what the Department of Defense
        /// uses atthe MessageBoard level.
        /// </summary>
        public const string OriginatorMachineNameParamName = "__ServiceHost.ParamName.OriginatorMachineName";

        /// <summary>
        /// String value for the 'remove running target' operation for message board target cache.
        /// </summary>
        public const string RemoveTargetCacheOperationTypeParamValue = "__ServiceHost.ParamValue.OperationType.RemoveRunningTarget";

        /// <summary>
        /// String value for the 'add running target' operation for message board target cache.
        /// </summary>
        public const string AddTargetCacheOperationTypeParamValue = "__ServiceHost.ParamValue.OperationType.AddRunningTarget";

        /// <summary>
        /// Local message board uri.
        /// </summary>
        public static Uri WorkstationModeLocalMessageBoardUri
        {
            // Computed on every read rather than stored. SystemMessageBoardFactory reads it only
            // when it first creates the local board proxy, so a different result on a later read
            // has no effect on a proxy that already exists.
            get
            {
                // The name ends in ".rem", the same form that GetTargetUri gives marshalled
                // targets. The network broadcast, server and host state names are built the same
                // way in Config. The local board proxy is created with neither the network
                // broadcast nor the return address flag, so messages sent through it can carry at
                // most the terminal services session envelope.
                return Sage.ServiceHost.Config.FormatWorkstationModeServiceUri("LocalMessageBoard.rem");
            }
        }
    }
}
