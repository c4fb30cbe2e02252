/*
 * Hands out message boards by name through COM-creatable providers. A caller asks a provider for a
 * board; the base class checks the name and passes it to an implementation object chosen by the
 * concrete provider's constructor. That implementation looks up a proxy through
 * SupportedProxyCollection, fails with a logged exception if none matches, and sets the proxy's
 * MustExist flag before returning it as the board. MessageBoardProvider yields proxies that
 * tolerate a missing inner board, while RequiredMessageBoardProvider yields proxies that insist on
 * one.
 */
using System;
using System.Runtime.InteropServices;

namespace Sage.Messaging
{

    #region MessageBoardProviderBase Class

    [ComVisible(false)]
    public class MessageBoardProviderBase : IMessageBoardProvider
    {
        #region IMessageBoardProvider
        //------------------------------------------------------
        //
        //  IMessageBoardProvider Interface Implementation
        //
        //------------------------------------------------------
        public IMessageBoard GetMessageBoard(string namedMessageBoard)
        {
            // Rejects a null or empty name before any proxy lookup, tagging the failure with the
            // provider's source name.
            Diagnostics.ArgumentValidator.ValidateNonEmptyString(namedMessageBoard, "namedMessageBoard", "Sage.LS1.Messaging.Provider");
            
            return this._providerImpl.GetMessageBoard(namedMessageBoard);
        }
        #endregion
 
        /// <summary>
        /// Set by the concrete providers' constructors; the implementation chosen decides whether
        /// returned proxies get MustExist true or false.
        /// </summary>
        internal MessageBoardProviderImpl _providerImpl;
    }
       
    #endregion
    
    #region MessageBoard Provider

    [Guid("B55F2800-93EB-4aaf-9903-481D2D7A2CCF"), ClassInterface(ClassInterfaceType.None),
    ProgId("Sage.LS1.Messaging.MessageBoardProvider.1.0")]
    public sealed class MessageBoardProvider : MessageBoardProviderBase
    {
        public MessageBoardProvider()
            :base()
        {
            // With MustExist false, messaging calls on a proxy whose inner board cannot be found
            // fall back instead of throwing.
            this._providerImpl = new NotRequiredProviderImpl();     // Default "MessageBoardProvider" has no validations
        }
    }

    #endregion

    #region RequiredMessageBoardProvider

    [Guid("81F2EE21-CD3F-4573-97BD-44D24BD42E46"), ClassInterface(ClassInterfaceType.None),
    ProgId("Sage.LS1.Messaging.RequiredMessageBoardProvider.1.0")]
    public sealed class RequiredMessageBoardProvider : MessageBoardProviderBase
    {
        public RequiredMessageBoardProvider()
            :base()
        {
            this._providerImpl = new RequiredProviderImpl();     //"RequiredMessageBoardProvider" will throw an exception if the board does not exist
        }
    }
    #endregion

    #region MessageBoardProviderImpl Abstract Class

    [ComVisible(false)]
    internal abstract class MessageBoardProviderImpl
    {
        internal abstract IMessageBoard GetMessageBoard(string namedMessageBoard);


        /// <summary>
        /// Returns the proxy from the first configured supporter that accepts the name, or null
        /// when none does.
        /// </summary>
        protected IMessageBoardProxy CreateMessageBoardProxy(string namedMessageBoard)
        {
            return SupportedProxyCollection.GetProxy(namedMessageBoard);
        }

        /// <summary>
        /// The type string only labels where the failure happened; a null proxy is written to the
        /// event log as an error and then thrown as a NullReferenceException carrying the same
        /// message.
        /// </summary>
        protected void CheckProxyNotNull(IMessageBoardProxy proxy, string type)
        {
            if(proxy == null)
            {
                string msg = string.Format(Strings.IMessageBoardProxyIsNullIFormat, type);
                Sage.Diagnostics.EventLogger.WriteMessage(
                    "Sage.LS1.Messaging.Provider",
                    msg,
                    Sage.Diagnostics.MessageType.Error);

                throw new NullReferenceException(msg);
            }
        }
        
    }

    #endregion

    [ComVisible(false)]
    internal sealed class NotRequiredProviderImpl : MessageBoardProviderImpl
    {
        internal override IMessageBoard GetMessageBoard(string namedMessageBoard)
        {
            IMessageBoardProxy proxy = base.CreateMessageBoardProxy(namedMessageBoard);
            base.CheckProxyNotNull(proxy, "class: NotRequiredProviderImpl  method: GetMessageBoard");
            // False lets the proxy's SendMessage return an empty response collection and
            // PostMessage do nothing when no inner board is found.
            proxy.MustExist = false;

            // The cast succeeds for proxies deriving from MessageBoardProxy, which implements both
            // interfaces; a proxy type that does not implement IMessageBoard would throw
            // InvalidCastException here.
            return (IMessageBoard)proxy;
        }
    }

    [ComVisible(false)]
    internal class RequiredProviderImpl : MessageBoardProviderImpl
    {
        internal override IMessageBoard GetMessageBoard(string namedMessageBoard)
        {
            IMessageBoardProxy proxy = base.CreateMessageBoardProxy(namedMessageBoard);
            base.CheckProxyNotNull(proxy, "class: RequiredProviderImpl  method: GetMessageBoard");
            // True makes each forwarding call on the proxy throw MessageBoardProviderException
            // when no inner board is found, and is required by the TargetCache, RoutingCatalog,
            // RoutingCatalogPersist and RemoteServerInfo properties.
            proxy.MustExist = true;
            
            // Proxy will be checked for inner message board
            return (IMessageBoard)proxy;
        }
    }
}
