using VelreLor.AccountingUI.Interfaces;
using System.Runtime.InteropServices;

namespace VelreLor.AccountingUI.ReceiveableElectronicPayments
{
    /// <summary>
    /// This interface defines the method signatures for LS1 UI service agents responsible
    /// for launching the WPF view that enables users to Manage Receivable Electronic Payments.
    /// </summary>
    [ComVisible(true),
     Guid("968F8C0C-1A1C-4234-BE06-E3916C0D07AC"),
     InterfaceType(ComInterfaceType.InterfaceIsDual),
     AutomationProxy(true)]

    public interface IManageReceivableElectronicPayWindowLauncher
    {
        /// <summary>
        /// Each number is a file handle opened by the COM caller and must match the file named by
        /// its parameter. The endTaskNotifier lets the window report back when the task may end.
        /// </summary>
        void LaunchManageReceivableElectronicPayWindow(int taskID, int cmmFileNum, int araFileNum,
            int armFileNum, int arsFileNum, int jcmFileNum, int cncFileNum, int newARTFileNum, int glmFileNum,
            int masterTXMFileNum, int currentARTFileNum, int newJCTFileNum, int currentJCTFileNum, int newGLTFileNum,
            int currentGLTFileNum, int activeCNTFileNum, int registerCMTFileNum, IEndTaskNotifier endTaskNotifier);
    }
}
