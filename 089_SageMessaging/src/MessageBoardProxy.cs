/*
 * Stands in for a message board that a subclass locates on demand, forwarding each call to that
 * inner board. Every forwarding member fetches the inner board afresh through the abstract
 * GetInnerMessageBoard, and the MustExist flag decides what happens when it is missing: with
 * MustExist true the call throws MessageBoardProviderException, with false the messaging calls
 * fall back quietly. The cache, catalog and server-info properties demand MustExist true before
 * looking at all. Constructing the first proxy in the process asks its subclass to register a
 * callback channel, tracked by a static flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Xml;
using System.Xml.XPath;

using Sage.Diagnostics;

namespace Sage.Messaging
{
    #region MessageBoardProxy

    [ComVisible(false)]
    public abstract class MessageBoardProxy : MarshalByRefObject, IMessageBoard, IMessageBoardProxy, IDisposable
    {
        #region IMessageBoard members

        public bool HasInnerMessageBoard
        {
            get
            {
                // Calls the subclass lookup directly, so unlike the forwarding members it never
                // throws for a missing board, whatever MustExist is.
                return (GetInnerMessageBoard() != null);
            }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public bool MustExist
        {
            get { return _mustExist; }
            set { _mustExist = value; }
        }

        #endregion

        #region Marshal By Ref Object

        public override object InitializeLifetimeService()
        {
            // A null lease means the remoting runtime never expires this object, so clients
            // holding a reference do not lose it to a lease timeout.
            return null;
        }
        
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Pass Dispose on to the inner message board
        /// </summary>
        public void Dispose()
        {
            // With MustExist true and no inner board this throws rather than disposing nothing.
            IMessageBoard innerMb = InternalGetInnerMessageBoard(Strings.InnerMessageBoardDoesNotExist);
            if (innerMb != null)
            {
                System.IDisposable disposer = innerMb as System.IDisposable;
                if (disposer != null)
                {
                    disposer.Dispose();
                }
            }
        }
        #endregion
       
        #region IMessageBoardProxy Members

        public string SendMessage(string xmlMsgTypeDescriptor, object argument)
        {
            string retVal = null;
            IMessageBoard innerMb = InternalGetInnerMessageBoard(Strings.InnerMessageBoardDoesNotExist);
            if (innerMb != null)
            {
                retVal = innerMb.SendMessage(xmlMsgTypeDescriptor, argument);
            }
            else
            {
                // Reached only when MustExist is false and no inner board was found; callers then
                // get the XML of an empty response collection rather than null.
                retVal = new MessageResponseCollection().Xml;
            }
           
            return retVal;
        }

        public void PostMessage(string xmlMsgTypeDescriptor, object argument, IPostMessageReturn msgResponseSink)
        {
            // With no inner board and MustExist false the message is dropped and msgResponseSink
            // is never called.
            IMessageBoard innerMb = InternalGetInnerMessageBoard(Strings.InnerMessageBoardDoesNotExist);
            if (innerMb != null)
            {
                innerMb.PostMessage(xmlMsgTypeDescriptor, argument, msgResponseSink);
            }
        }

        #endregion

        #region Target Cache

        public ITargetCache TargetCache
        {
            get
            {
                // Throws before any lookup when MustExist is false, so this property works only on
                // proxies marked as required.
                ValidateMustExistFlag();
                ITargetCache targetCache = null;
                IMessageBoard innerMb = InternalGetInnerMessageBoard(Strings.UnableToRetrieveTargetCacheBecauseNoInnerMessageBoard);
                if (innerMb != null)
                {
                    targetCache = innerMb.TargetCache;
                }

                return targetCache;
            }
        }
        
        #endregion	

        #region IRoutingCatalogPersist 

        public IRoutingCatalogPersist RoutingCatalogPersist
        {
            get
            {
                ValidateMustExistFlag();
                IRoutingCatalogPersist retVal = null;
                IMessageBoard innerMb = InternalGetInnerMessageBoard(Strings.UnableToRetrieveRoutingCatalogPersistInterfaceBecauseNoInnerMessageBoard);
                if (innerMb != null)
                {
                    retVal = innerMb.RoutingCatalogPersist;
                }

                return retVal;
            }
        }
        #endregion

        #region IMessageBoard RoutingCatalog property

        /// <summary>
        /// get/set routing catalog
        /// </summary>
        /// <devdoc>
        ///    <para>
        ///       IRoutingCatalog holds a file with the information of which host a given
        ///       board is running in, etc.
        ///    </para>
        /// </devdoc>
        public IRoutingCatalog RoutingCatalog
        {
            get 
            {
                ValidateMustExistFlag();
                IRoutingCatalog retVal = null;
                IMessageBoard innerMb = InternalGetInnerMessageBoard(Strings.UnableToRetrieveRoutingCatalogInterfaceBecauseNoInnerMessageBoard);
                if (innerMb != null)
                {
                    retVal = innerMb.RoutingCatalog;
                }

                return retVal;
            }
            set 
            {
                // The setter follows the getter's rule: MustExist must be true and the inner board
                // must exist, otherwise MessageBoardProviderException is thrown and the value is
                // not stored anywhere.
                ValidateMustExistFlag();
                IMessageBoard innerMb = InternalGetInnerMessageBoard(Strings.UnableToSetRoutingCatalogInterfaceBecauseNoInnerMessageBoard);
                if (innerMb != null)
                {
                    innerMb.RoutingCatalog = value;
                }
            }		
        }
        #endregion	

        #region Remote Info
        /// <summary>
        /// Presents interface to remote objects location and vital info
        /// </summary>
        /// <devdoc>
        ///    <para>
        ///       IMessageBoard serves not only as a local naming service--each IMessageBoard
        ///       also gives information on objects hosted in other processes, and
        ///       the means to contact those objects.
        ///    </para>
        /// </devdoc>
        public IRemoteServerInfo RemoteServerInfo
        {
            get
            {
                ValidateMustExistFlag();
                IRemoteServerInfo retVal = null;
                IMessageBoard innerMb = InternalGetInnerMessageBoard(Strings.UnableToRetrieveIRemoteServerInfoInterfaceBecauseNoInnerMessageBoard);
                if (innerMb != null)
                {
                    retVal = innerMb.RemoteServerInfo;
                }

                return retVal;
            }
        }
        #endregion	

        #region Exposed Methods

        public MessageBoardProxy()
            :base()
        {
            // _callbackRegistered is static and shared by all subclasses, so only the first proxy
            // constructed in the process, of whichever subclass, calls RegisterCallbackChannel;
            // later instances skip it.
            if (_callbackRegistered == false)
            {
                RegisterCallbackChannel();
                _callbackRegistered = true;
            }
        }
        #endregion

        #region Private Methods

        // Will return null if the inner message board is not found and it is not required to exist
        private IMessageBoard InternalGetInnerMessageBoard(string errorMsg)
        {
            IMessageBoard retVal = null;

            // Example: a null board with MustExist false returns null; a null board with MustExist
            // true throws with errorMsg; a found board is returned whatever the flag.
            IMessageBoard innerMb = GetInnerMessageBoard();
            if (IsInnerMessageBoardValid(innerMb))
            {
                retVal = innerMb;
            }
            else
            {
                throw new MessageBoardProviderException(errorMsg);
            }

            return retVal;
        }

        private bool IsInnerMessageBoardValid(IMessageBoard mb)
        {
            // A board counts as valid when it exists, or when its absence is allowed because
            // MustExist is false.
            return ((mb != null) || (MustExist == false));
        }
        
        private void ValidateMustExistFlag()
        {
            if (MustExist == false)
            {
                throw new MessageBoardProviderException(Strings.MessageProxyMustBeMarkedAsAlwaysExisting);
            }
        }
        #endregion

        #region Exposed MustOverride interface
        /// <summary>
        /// Called on every forwarding call, so a board that appears or disappears later is picked
        /// up without recreating the proxy.
        /// </summary>
        protected abstract IMessageBoard GetInnerMessageBoard();
        

        /// <summary>
        /// pure virtual method to be overriden by subclasses
        /// the implementation should register a callback channel as well as a 
        /// non-blocking channel for sending messages.
        /// </summary>
        protected abstract void RegisterCallbackChannel();
        #endregion

        #region Data members
        private string _name;
        /// <summary>
        /// Defaults to false until a provider implementation sets it.
        /// </summary>
        private bool   _mustExist;
        private static bool _callbackRegistered = false;
        #endregion
    }
    #endregion
}
