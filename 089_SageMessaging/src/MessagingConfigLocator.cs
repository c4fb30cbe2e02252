using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using Sage.Configuration;
using Sage.Remoting;

namespace Sage.Messaging
{
    /// <summary>
    /// Locates the messaging configuration: the folder SharedConfig\LS1\Messaging\1.0 of the
    /// shared configuration location, holding RemoteHosts\&lt;host name&gt;\*.xml and SupportedProxies\*.xml.
    /// </summary>
    [ComVisible(false)]
    public static class MessagingConfigLocator
    {
        public static string VersionFolderPath
        {
            get { return Path.Combine(LibraryManager.SharedConfigLocation, "LS1", "Messaging", "1.0"); }
        }

        /// <summary>
        /// Creates the proxy parsers named by the SupportedProxy nodes (attribute Type, an
        /// assembly-qualified type name) of the SupportedProxies folder; none when it is missing.
        /// </summary>
        public static ISupportMessageBoardProxy[] GetSupportedMessageBoardProxies()
        {
            List<ISupportMessageBoardProxy> proxies = new List<ISupportMessageBoardProxy>();
            string folder = Path.Combine(VersionFolderPath, "SupportedProxies");
            if (Directory.Exists(folder))
            {
                XPathNodeIterator nodes = XPathNavigatorFactory.CreateFromFolderPath(folder).Select("SupportedProxy");
                while (nodes.MoveNext())
                {
                    Type type = Type.GetType(nodes.Current.GetAttribute("Type", ""), true);
                    proxies.Add((ISupportMessageBoardProxy)Activator.CreateInstance(type));
                }
            }
            return proxies.ToArray();
        }
    }
}
