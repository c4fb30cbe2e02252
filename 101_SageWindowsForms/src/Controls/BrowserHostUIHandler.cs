/*
 * Customizes an AxWebBrowser through the MSHTML host UI handler interface. After every
 * DocumentComplete the handler attaches itself to the loaded document, and the browser then asks
 * it for host flags through GetHostInfo. ShowBorder and ShowScrollBars set or clear single bits of
 * a shared flag field and refresh the browser so the new flags are read again. Refreshing is held
 * back until the first document has completed, because before that no handler is attached. The
 * remaining interface members do nothing or return neutral answers.
 */
using System;
using AxSHDocVw;
using mshtml; // Interop types (for COM integration)
using System.Runtime.InteropServices; // COM exceptions
using System.Windows.Forms; // IDataObject

namespace Sage.Windows.Forms.Controls
{
    /// <summary>
    /// Class that manages the custom IDocHostUIHandler interface.
    /// </summary>
    /// <remarks>
    /// Provides an implementation for the IDocHostUIHandler interface that can be used to customize the
    /// web browser control.
    /// </remarks>

    [CLSCompliant(false)]
    public class BrowserHostUIHandler : IDocHostUIHandler
    {
        #region Constants

        /// <summary>
        /// HRESULT values: S_OK means success, S_FALSE a successful call that declines to act.
        /// </summary>
        private const int S_OK = 0;
        private const int S_FALSE = 1;

        #endregion

        #region Member Variables

        /// <summary>
        /// Bit set handed to the browser by GetHostInfo. It starts with no bits set, so the border
        /// and scroll bars show by default.
        /// </summary>
        private DOCHOSTUIFLAG _uiFlags;
        private AxWebBrowser _browser;
        /// <summary>
        /// Set by the first DocumentComplete. Until then, property changes are stored but no
        /// refresh is issued.
        /// </summary>
        private bool _bInitialized;

        #endregion

        #region Constructors

        public BrowserHostUIHandler(AxWebBrowser browser)
        {
            if (browser == null)
            {
                throw new ArgumentNullException("browser");
            }

            _browser = browser;
            // The handler can only be attached to a document, which exists once a load completes;
            // that is why this event is subscribed.
            browser.DocumentComplete += Browser_DocumentComplete;
        }

        #endregion

        #region Public Properties

        public bool ShowBorder
        {
            // The flags have a negative meaning, so a set bit hides the border and the getter
            // inverts it.
            get { return !IsFlagSet(DOCHOSTUIFLAG.DOCHOSTUIFLAG_NO3DBORDER); }
            set
            {
                if (value)
                {
                    ClearFlag(DOCHOSTUIFLAG.DOCHOSTUIFLAG_NO3DBORDER);
                }
                else
                {
                    SetFlag(DOCHOSTUIFLAG.DOCHOSTUIFLAG_NO3DBORDER);
                }

                RefreshBrowser();
            }
        }

        public bool ShowScrollBars
        {
            get { return !IsFlagSet(DOCHOSTUIFLAG.DOCHOSTUIFLAG_SCROLL_NO); }
            set
            {
                if (value)
                {
                    ClearFlag(DOCHOSTUIFLAG.DOCHOSTUIFLAG_SCROLL_NO);
                }
                else
                {
                    SetFlag(DOCHOSTUIFLAG.DOCHOSTUIFLAG_SCROLL_NO);
                }

                RefreshBrowser();
            }
        }

        #endregion

        #region Private Methods

        private bool IsFlagSet(DOCHOSTUIFLAG flag)
        {
            // True if any bit of flag is set; each flag used here is a single bit.
            return (_uiFlags & flag) != 0;
        }

        private void SetFlag(DOCHOSTUIFLAG flag)
        {
            _uiFlags |= flag;
        }

        private void ClearFlag(DOCHOSTUIFLAG flag)
        {
            _uiFlags &= ~flag;
        }

        private void RefreshBrowser()
        {
            if (_bInitialized)
            {
                // Refresh2 takes its level by reference as an object, matching the COM VARIANT
                // parameter.
                object refreshLevel = 1;
                _browser.Refresh2(ref refreshLevel);
            }
        }

        #endregion        

        #region Private IDocHostUIHandler Methods

        uint IDocHostUIHandler.ShowContextMenu(uint dwID, ref mshtml.tagPOINT ppt, object pcmdtReserved, object pdispReserved)
        {
            // COM interop returns the exception's code, S_FALSE, to the browser, reporting the
            // menu request as not handled by the host.
            throw new COMException(String.Empty, S_FALSE);
        }

        void IDocHostUIHandler.GetHostInfo(ref DOCHOSTUIINFO pInfo)
        {
            // Only dwFlags is written; the other fields of the structure keep what the browser
            // passed in.
            pInfo.dwFlags = (uint)_uiFlags;
        }

        void IDocHostUIHandler.ShowUI(uint dwID, ref object pActiveObject, ref object pCommandTarget, ref object pFrame, ref object pDoc)
        {
            //nothing
        }

        void IDocHostUIHandler.HideUI()
        {
            //nothing
        }

        void IDocHostUIHandler.UpdateUI()
        {
            //nothing
        }

        void IDocHostUIHandler.EnableModeless(int fEnable)
        {
            //nothing
        }

        void IDocHostUIHandler.OnDocWindowActivate(int fActivate)
        {
            //nothing
        }

        void IDocHostUIHandler.OnFrameWindowActivate(int fActivate)
        {
            //nothing
        }

        void IDocHostUIHandler.ResizeBorder(ref mshtml.tagRECT prcBorder, int pUIWindow, int fRameWindow)
        {
            //nothing
        }

        uint IDocHostUIHandler.TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID)
        {
            throw new COMException(String.Empty, S_FALSE);
        }

        void IDocHostUIHandler.GetOptionKeyPath(ref string pchKey, uint dw)
        {
            //nothing
        }

        object IDocHostUIHandler.GetDropTarget(ref object pDropTarget)
        {
            return null;
        }

        int IDocHostUIHandler.GetExternal(out object ppDispatch)
        {
            ppDispatch = null;
            // No external object is exposed to page script.
            return S_OK;
        }

        uint IDocHostUIHandler.TranslateUrl(uint dwTranslate, string pchURLIn, ref string ppchURLOut)
        {
            // The URL is echoed back, and S_FALSE reports that no translation took place.
            ppchURLOut = pchURLIn;
            return S_FALSE;
        }

        IDataObject IDocHostUIHandler.FilterDataObject(IDataObject pDO)
        {
            return null;
        }
        
        #endregion

        #region Private Browser Event Handlers

        private void Browser_DocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            IHTMLDocument2 htmlDoc = _browser.Document as IHTMLDocument2;
            if (htmlDoc != null)
            {
                ((ICustomDoc)htmlDoc).SetUIHandler(this);
            }

            // The single refresh after the first load makes the browser call GetHostInfo with the
            // stored flags. The refresh's own DocumentComplete finds the flag already set, so it
            // cannot loop.
            if (!_bInitialized)
            {
                _bInitialized = true;
                RefreshBrowser();
            }
        }

        #endregion
    }
}
