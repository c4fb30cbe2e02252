using VelreLor.AccountingUI.Interfaces;
using System.Runtime.InteropServices;

namespace VelreLor.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// This interface defines the method signatures for LS1 UI service agents responsible 
    /// for launching the WPF view that enables users to manage ACA Hour Allocations.
    /// </summary>
    [ComVisible(true),
     Guid("ED02C574-1894-49A0-9C41-9BF3A74B3610"),
     InterfaceType(ComInterfaceType.InterfaceIsDual),
     AutomationProxy(true)]
    public interface IManageAffordableCareActHourAllocationsLauncher
    {
        /// <summary>
        /// This method is called to Launch the Manage Affordable Care Act Hour Allocations Window
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="masterPRMFileNum"></param>
        /// <param name="systemPRSFileNum"></param>
        /// <param name="currentPRTFileNums"></param>
        /// <param name="endTaskNotifier"></param>
        void LaunchManageAffordableCareActHourAllocationsWindow(short taskId, int masterPRMFileNum, int systemPRSFileNum, int[] currentPRTFileNums, IEndTaskNotifier endTaskNotifier);

        ///<summary> 
        ///This method is used to launch a window used to view details of a specific Employee.
        /// </summary>
        /// <param name="masterPRMFileNum"></param>
        /// <param name="employeeId"></param>
        /// <param name="payrollYear"></param>
        void LaunchManageAffordableCareActHourAllocationDetailsWindow(int masterPRMFileNum, string employeeId, int payrollYear);
    }
}
