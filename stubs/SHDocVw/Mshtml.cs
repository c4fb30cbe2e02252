// Stand-in for the mshtml COM interop types that a custom browser UI handler implements (Windows only).
using System;
using System.Runtime.InteropServices;

namespace mshtml
{
    /// <summary>
    /// Only four of the flags that the Windows enumeration defines are declared here.
    /// </summary>
    [Flags]
    public enum DOCHOSTUIFLAG
    {
        DOCHOSTUIFLAG_DIALOG = 0x1,
        DOCHOSTUIFLAG_DISABLE_HELP_MENU = 0x2,
        DOCHOSTUIFLAG_NO3DBORDER = 0x4,
        DOCHOSTUIFLAG_SCROLL_NO = 0x8
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DOCHOSTUIINFO
    {
        public uint cbSize;
        public uint dwFlags;
        public uint dwDoubleClick;
        public IntPtr pchHostCss;
        public IntPtr pchHostNS;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct tagPOINT
    {
        public int x;
        public int y;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct tagMSG
    {
        public IntPtr hwnd;
        public uint message;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        public tagPOINT pt;
    }

    /// <summary>
    /// Unlike the mshtml COM interface, this plain interface carries no COM import or interface
    /// identity.
    /// </summary>
    public interface IDocHostUIHandler
    {
        uint ShowContextMenu(uint dwID, ref tagPOINT ppt, object pcmdtReserved, object pdispReserved);
        void GetHostInfo(ref DOCHOSTUIINFO pInfo);
        void ShowUI(uint dwID, ref object pActiveObject, ref object pCommandTarget, ref object pFrame, ref object pDoc);
        void HideUI();
        void UpdateUI();
        void EnableModeless(int fEnable);
        void OnDocWindowActivate(int fActivate);
        void OnFrameWindowActivate(int fActivate);
        void ResizeBorder(ref tagRECT prcBorder, int pUIWindow, int fRameWindow);
        uint TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID);
        void GetOptionKeyPath(ref string pchKey, uint dw);
        object GetDropTarget(ref object pDropTarget);
        int GetExternal(out object ppDispatch);
        uint TranslateUrl(uint dwTranslate, string pchURLIn, ref string ppchURLOut);
        System.Windows.Forms.IDataObject FilterDataObject(System.Windows.Forms.IDataObject pDO);
    }

    /// <summary>
    /// Empty here, unlike the mshtml interface, which exposes the document's members such as body
    /// and title.
    /// </summary>
    public interface IHTMLDocument2
    {
    }

    public interface ICustomDoc
    {
        void SetUIHandler(IDocHostUIHandler pUIHandler);
    }
}
