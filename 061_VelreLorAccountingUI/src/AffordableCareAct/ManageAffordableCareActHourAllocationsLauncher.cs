/*
 * Launches the ACA hour-allocation windows on behalf of a COM caller. Both methods first read the
 * company data folder from the current CRE session. They then open repository sessions on the
 * given file numbers, wrap each repository in a service, and pass the services to an
 * AffordableCareActHourAllocationsViewModel. The first method shows a modeless list window, which
 * also receives daily-distribution services for the current PRT files and a system pay service.
 * The second method synchronously loads one employee for one payroll year and opens a modal
 * details window for that employee's row, or shows a message if the row or year cannot be found.
 */
using System.Runtime.InteropServices;
using System.Windows.Interop;
using VelreLor.AccountingUI.AffordableCareAct.Services;
using VelreLor.AccountingUI.Interfaces;
using VelreLor.AcctgInfrastructure.Repositories;
using Sage.Data.CRE;
using VelreLor.AccountingUI.AffordableCareAct.ViewModel;
using System.Windows;
using System.Threading;
using System.Linq;
using VelreLor.Accounting;
using System.Diagnostics;

namespace VelreLor.AccountingUI.AffordableCareAct
{
    /// <summary>
    /// Contains class(es) and interface(s) that exposes method(s) for launching the Manage Affordable Care Act Hour Allocations windows.
    /// </summary>
    [Guid("927d49f6-e052-45c0-999b-a3b581fe0996")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ManageAffordableCareActHourAllocationsLauncher")]
    public class ManageAffordableCareActHourAllocationsLauncher : IManageAffordableCareActHourAllocationsLauncher
    {
        #region Public Methods and Operators

        /// <summary>
        /// This method is implementation of LaunchManageAffordableCareActHourAllocationsWindow interface method.
        /// </summary>
        /// <param name="taskId">Task Id.</param>
        /// <param name="masterPRMFileNum">Master PRM file number.</param>
        /// <param name="systemPRSFileNum">System PRS file number.</param> 
        /// <param name="currentPRTFileNums">Current PRT file number.</param>
        /// <param name="endTaskNotifier"><see cref="IEndTaskNotifier"/> object.</param>
        public void LaunchManageAffordableCareActHourAllocationsWindow(short taskId, int masterPRMFileNum, int systemPRSFileNum, int[] currentPRTFileNums,
            IEndTaskNotifier endTaskNotifier)
        {
            // Every repository below opens its session inside this folder. The file numbers only
            // select which file within it.
            var companyDataFolder = CRESessionFactory.GetCRESession().CompanyDataFolder;

            //Instantiate the repository for custom lookup descriptions
            var customDescriptionsRepository = new CustomDescriptionsRepository();
            // The allocated-hours, employee, dependent and master-settings repositories all open
            // on the same master PRM file. The custom descriptions repository is passed on without
            // any session being opened here.
            var prEmpAllocatedHoursRepository = new PREmpAllocatedHoursRepository();
            prEmpAllocatedHoursRepository.OpenSession(companyDataFolder, masterPRMFileNum);
            var prEmployeeRepository = new PREmployeeRepository();
            prEmployeeRepository.OpenSession(companyDataFolder, masterPRMFileNum);
            var prmEmployeeAcaDependentRepository = new PRMEmployeeACADependentRepository();
            prmEmployeeAcaDependentRepository.OpenSession(companyDataFolder, masterPRMFileNum);
            var prMasterSettingsRepository = new PRMasterSettingsRepository();
            prMasterSettingsRepository.OpenSession(companyDataFolder, masterPRMFileNum);
            // One PRDailyDistService is built per usable PRT file number, in array order.
            var prTDailyDists = new System.Collections.Generic.List<PRDailyDistService>();
            for (int i = 0; i < currentPRTFileNums.Length; i++)
            {
                // A zero ends the scan, so later entries are ignored even if nonzero. For example,
                // {12, 15, 0, 20} yields services for 12 and 15 only, and a leading zero or an
                // empty array yields an empty list.
                if (currentPRTFileNums[i] == 0)
                    break;

                // Each PRT file gets its own pair of daily-distribution and time repositories,
                // both opened on that same file number.
                var prTDailyDistRepository = new PRTDailyDistRepository();
                prTDailyDistRepository.OpenSession(companyDataFolder, currentPRTFileNums[i]);
                var prTTimeRepository = new PRTTimeRepository();
                prTTimeRepository.OpenSession(companyDataFolder, currentPRTFileNums[i]);
                prTDailyDists.Add(new PRDailyDistService(prTDailyDistRepository, prTTimeRepository));
            }
            // The pay repository opens on the system PRS file rather than the master PRM file.
            var prSPayRepository = new PRSPayRepository();
            prSPayRepository.OpenSession(companyDataFolder, systemPRSFileNum);

            //Instantiate services
            var prEmpAllocatedHoursService = new PREmpAllocatedHoursService(prEmpAllocatedHoursRepository);
            var prEmployeeService = new PREmployeeService(prEmployeeRepository);
            var prmEmployeeAcaDependentService = new PREmpDependentsService(prmEmployeeAcaDependentRepository);
            var prMasterSettingsService = new PRMasterSettingsService(prMasterSettingsRepository);
            var prSPayService = new PRSystemPayService(prSPayRepository);

            // The list view model receives every service, including the PRT list and the system
            // pay service. The window also keeps endTaskNotifier.
            var affordableCareReporting1095CWindow = new AffordableCareActHourAllocationsWindow(
                new AffordableCareActHourAllocationsViewModel(
                customDescriptionsRepository,
                prEmpAllocatedHoursService,
                prEmployeeService,
                prmEmployeeAcaDependentService,
                prMasterSettingsService,
                prTDailyDists,
                prSPayService),
                endTaskNotifier);

           
            // Assigning the host process's main window handle as Owner ties the WPF window to the
            // host window. If the process has no main window, MainWindowHandle is zero and the
            // window is left unowned.
            var manageAffordableCareActHourAllocationsWindowHelper = new WindowInteropHelper(affordableCareReporting1095CWindow);
            var manageAffordableCareActHourAllocationsMainHandle = Process.GetCurrentProcess().MainWindowHandle;
            manageAffordableCareActHourAllocationsWindowHelper.Owner = manageAffordableCareActHourAllocationsMainHandle;
            // Show is modeless, so this method returns while the window stays open.
            affordableCareReporting1095CWindow.Show();
        }

        /// <summary>
        /// This method is implementation of LaunchManageAffordableCareActHourAllocationDetailsWindow interface method.
        /// </summary>
        /// <param name="masterPRMFileNum">Master PRM file number.</param>
        /// <param name="employeeId">Employee Id.</param>
        /// <param name="payrollYear">Payroll year.</param>
        public void LaunchManageAffordableCareActHourAllocationDetailsWindow(int masterPRMFileNum, string employeeId, int payrollYear)
        {
            // Opens the same four master-file repositories as the list launcher. It opens no PRT
            // or PRS files.
            var companyDataFolder = CRESessionFactory.GetCRESession().CompanyDataFolder;

            //Instantiate the repository for custom lookup descriptions
            var customDescriptionsRepository = new CustomDescriptionsRepository();
            var prEmpAllocatedHoursRepository = new PREmpAllocatedHoursRepository();
            prEmpAllocatedHoursRepository.OpenSession(companyDataFolder, masterPRMFileNum);
            var prEmployeeRepository = new PREmployeeRepository();
            prEmployeeRepository.OpenSession(companyDataFolder, masterPRMFileNum);
            var prmEmployeeAcaDependentRepository = new PRMEmployeeACADependentRepository();
            prmEmployeeAcaDependentRepository.OpenSession(companyDataFolder, masterPRMFileNum);
            var prMasterSettingsRepository = new PRMasterSettingsRepository();
            prMasterSettingsRepository.OpenSession(companyDataFolder, masterPRMFileNum);

            //Instantiate services
            var prEmpAllocatedHoursService = new PREmpAllocatedHoursService(prEmpAllocatedHoursRepository);
            var prEmployeeService = new PREmployeeService(prEmployeeRepository);
            var prmEmployeeAcaDependentService = new PREmpDependentsService(prmEmployeeAcaDependentRepository);
            var prMasterSettingsService = new PRMasterSettingsService(prMasterSettingsRepository);

            // This constructor call omits the daily-distribution list and the system pay service.
            var affordableCareActHourAllocationsViewModel = new AffordableCareActHourAllocationsViewModel(
                customDescriptionsRepository,
                prEmpAllocatedHoursService,
                prEmployeeService,
                prmEmployeeAcaDependentService,
                prMasterSettingsService
                );

            // A plain SynchronizationContext is installed only when the thread has none; an
            // existing context is left in place. The base context posts continuations to the
            // thread pool, so they do not need the thread that blocks in Wait below.
            if (System.Threading.SynchronizationContext.Current == null)
                System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());

            // The arguments are passed as an object array of payroll year then employee id. Wait
            // blocks until the load finishes, so the checks below see the loaded rows.
            affordableCareActHourAllocationsViewModel.LoadDataCommandAsync.ExecuteAsync(new object[] { payrollYear, employeeId }).Wait();

            // SingleOrDefault yields null when no row has this employee id. It throws if more than
            // one row matches.
            AffordableCareActHourAllocationViewModel allocationViewModel =
            affordableCareActHourAllocationsViewModel.EmployeeHourAllocations.SingleOrDefault<AffordableCareActHourAllocationViewModel>(e => e.Employee == employeeId);

            // A missing row or a year index of -1 means the loaded data cannot back the details
            // view. In that case the user gets a message and no window opens.
            if (allocationViewModel == null || affordableCareActHourAllocationsViewModel.SelectedYearListIndex == -1)
            {
                MessageBox.Show(VelreLor.AccountingUI.Properties.Resources.IDS_ACA_FAILEDTOLAUNCHDETAILSFROMEMPLOYEESETUP);
                return;
            }

            // The details view model receives both the whole list view model and the selected
            // employee's row.
            var affordableCareReporting1094CDetailsWindow = new AffordableCareActHourAllocationDetailsWindow(
                new AffordableCareActHourAllocationDetailsViewModel(affordableCareActHourAllocationsViewModel, allocationViewModel));

            var manageAffordableCareActHourAllocationsWindowHelper = new WindowInteropHelper(affordableCareReporting1094CDetailsWindow);
            var manageAffordableCareActHourAllocationsMainHandle = Process.GetCurrentProcess().MainWindowHandle;
            manageAffordableCareActHourAllocationsWindowHelper.Owner = manageAffordableCareActHourAllocationsMainHandle;
            // ShowDialog blocks until the details window closes, so this method returns only after
            // the user is done.
            affordableCareReporting1094CDetailsWindow.ShowDialog();
        }

        #endregion
    }
}
