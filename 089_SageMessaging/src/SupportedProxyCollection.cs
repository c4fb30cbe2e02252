/*
 * Maps a board name to a proxy through an ordered list of proxy supporters read once from
 * messaging configuration. GetProxy asks each supporter in configuration order and returns the
 * first proxy produced, or null when no supporter accepts the name. Supporters deriving from
 * SupportMessageBoardProxyBase split that decision into a name test and a proxy factory.
 */
using System.Collections;
using System.Xml.XPath;
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    #region SupportedProxy Class
    
    
    [ComVisible(false)]
    internal sealed class SupportedProxyCollection
    {
        internal static IMessageBoardProxy GetProxy(string namedMessageBoard)
        {
            foreach(ISupportMessageBoardProxy proxy in _proxies)
            {
                IMessageBoardProxy mbProxy;
                if(proxy.CanParseName(namedMessageBoard, out mbProxy))
                {
                    return mbProxy;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs once, before first use; the configured order is kept and decides which supporter
        /// wins when several accept a name.
        /// </summary>
        static SupportedProxyCollection()
        {
            _proxies = new System.Collections.ArrayList();
            ISupportMessageBoardProxy[] proxies = MessagingConfigLocator.GetSupportedMessageBoardProxies();
            foreach(ISupportMessageBoardProxy proxy in proxies)
            {
                _proxies.Add(proxy);
            }
        }

        private static System.Collections.ArrayList _proxies;
    }
    #endregion

    
    #region SupportMessageBoardProxyBase Class
	[ComVisible(false)]
	public abstract class SupportMessageBoardProxyBase : ISupportMessageBoardProxy
    {
        protected abstract bool CanParseName(string namedMessageBoard);

        protected abstract IMessageBoardProxy CreateProxy(string namedMessageBoard);

        /// <summary>
        /// The out proxy stays null unless the subclass accepts the name; CreateProxy is called
        /// only after that acceptance.
        /// </summary>
        public bool CanParseName(string namedMessageBoard, out IMessageBoardProxy proxy)
        {
            proxy = null;

            bool retVal = CanParseName(namedMessageBoard);
            if(retVal)
            {
                proxy = CreateProxy(namedMessageBoard);
            }
            return retVal;
        }
     }
    #endregion
}
