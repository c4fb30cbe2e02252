using System;
using Microsoft.Win32;
using Sage.PInvoke;
using Sage.ServiceHost;

namespace Sage.Messaging
{
    /// <summary>
    /// Provides methods for working with messaging configuration settings.
    /// </summary>
    internal static class Config
    {
        /// <summary>
        /// URI to get remote reference to network broadcast message board.
        /// </summary>
        public static Uri WorkstationModeNetworkBroadcastMessageBoardUri
        {
            get
            {
                // Each read formats a new Uri. SystemMessageBoardFactory reads these only when it
                // creates a proxy or state object, and then keeps that object.
                return Sage.ServiceHost.Config.FormatWorkstationModeServiceUri("NetworkBroadcastMessageBoard.rem");
            }
        }

        /// <summary>
        /// URI to get remote reference to service host state.
        /// </summary>
        public static Uri WorkstationModeServiceHostStateUri
        {
            get
            {
                // Used only to fetch the IServiceHostState behind
                // SystemMessageBoardFactory.IsServerResponsive.
                return Sage.ServiceHost.Config.FormatWorkstationModeServiceUri("ServiceHostState.rem");
            }
        }

        /// <summary>
        /// URI to get a remote reference to the server message board.
        /// </summary>
        public static Uri WorkstationModeServerMessageBoardUri
        {
            get
            {
                return Sage.ServiceHost.Config.FormatWorkstationModeServiceUri("ServerMessageBoard.rem");
            }
        }
    }
}
