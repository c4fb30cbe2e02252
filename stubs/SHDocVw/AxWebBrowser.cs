// Stand-in for AxSHDocVw.AxWebBrowser, the ActiveX web browser host (Windows only): a plain control with no document.
using System;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object pDisp;
        public object uRL;

        public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
        }
    }

    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    public class AxWebBrowser : Control
    {
        /// <summary>Never raised: no document ever loads.</summary>
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        /// <summary>No HTML engine here, so there is never a document.</summary>
        public object Document
        {
            get { return null; }
        }

        /// <summary>Reloading with no document shows nothing new; the refresh level is ignored.</summary>
        public void Refresh2(ref object level)
        {
            Invalidate();
        }
    }
}
