/*
 * Drives an editing screen of per-employee, per-month ACA hour allocations for one payroll year
 * chosen from a four-year window. The load command reads code lists, defaults and the current
 * payroll year from master settings, then builds one row view model per employee from the stored
 * allocation records. The save command creates or updates each changed row and then reloads. The
 * generate command rebuilds hours from daily distribution data for not-exempt employees and then
 * saves. The selected-year index, the row list and the include-terminated flag are shared by all
 * commands; changing the year or the flag first offers to save pending edits and then reloads, and
 * a missing View makes every confirmation answer yes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using VelreLor.AccountingCore.Entities;
using VelreLor.Accounting;
using VelreLor.AccountingUI.AffordableCareAct.Services;
using VelreLor.AccountingUI.Properties;
using VelreLor.MvvmInfrastructure;
using VelreLor.MvvmInfrastructure.Commands;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.AccountingUI.AffordableCareAct.ViewModel
{
    /// <summary>
    /// Gets RaisePropertyChanged from ViewModelBase; View is assigned after construction and
    /// receives dialogs, help requests and footer refreshes.
    /// </summary>
    public class AffordableCareActHourAllocationsViewModel : ViewModelBase
    {
        /// <summary>
        /// Its numeric values run from 0 (None) to 6 (NotWorking) and are compared with short
        /// exempt codes on employee records; generation uses only NotExempt (2).
        /// </summary>
        public enum ACAExemptStatus
        {
            None = 0,
            Fulltime,
            NotExempt,
            ExemptEmployer,
            ExemptRelative,
            ExemptSeasonal,
            NotWorking
        };

        private ICustomDescriptionsRepository customDescriptionsRepository;
        private IPREmpAllocatedHoursService hoursService;
        private IPREmployeeService employeeService;
        private IPREmpDependentsService dependentService;
        private IPRMasterSettingsService masterSettingsService;
        /// <summary>
        /// During generation every service supplies distributions, and the first one also turns the
        /// combined set into allocated hours.
        /// </summary>
        private IEnumerable<IPRDailyDistService> dailyDistServices;
        /// <summary>
        /// Used only by the generate command, to list the system pays that count toward ACA hours.
        /// </summary>
        private IPRSystemPayService systemPayService;

        /// <summary>
        /// Raised with true when a command starts and with false in its finally block; calls are
        /// not counted, so a nested load inside save raises false before the outer save ends.
        /// </summary>
        public event EventHandler<GenericEventArgs<bool>> IsBusy;

        private IList<AffordableCareActHourAllocationViewModel> employeeHourAllocations = new List<AffordableCareActHourAllocationViewModel>();
        private IList<int> yearList = new List<int>();
        /// <summary>
        /// An index into yearList, not a year; -1 means no year is selected.
        /// </summary>
        private int selectedYearListIndex = -1;
        private IList<string> statusCodes = new List<string>();
        private IList<string> safeHarborCodes = new List<string>();
        private IList<string> coverageCodes = new List<string>();
        /// <summary>
        /// Replaced on every load and passed to the employee service queries that build the rows.
        /// </summary>
        private PRMasterSettings defaultValues = new PRMasterSettings();
        /// <summary>
        /// Changed only through ChangeIncludeTerminatedAsync and passed to GetAllEmployeesAsync on
        /// the next full load.
        /// </summary>
        private bool includeTerminated = false;
        /// <summary>
        /// The four command fields are created on first access by their property getters, so each
        /// property returns the same instance afterward.
        /// </summary>
        private AsyncRelayCommand loadDataCommandAsync;
        private AsyncRelayCommand loadHourAllocationsForEmployeeCommand;
        private AsyncRelayCommand saveDataCommandAsync;
        private AsyncRelayCommand generateHourAllocationsCommandAsync;
        private ICommand _helpCommand;
        private string _helpTopic = "ACA/win_hours.htm";

        /// <summary>
        /// Rejects null for the first five services; the daily distribution and system pay services
        /// are stored without a check.
        /// </summary>
        public AffordableCareActHourAllocationsViewModel(ICustomDescriptionsRepository customDescriptionsRepository,
                                        IPREmpAllocatedHoursService hoursService,
                                        IPREmployeeService employeeService,
                                        IPREmpDependentsService dependentService,
                                        IPRMasterSettingsService masterSettingsService,
                                        IEnumerable<IPRDailyDistService> dailyDistServices,
                                        IPRSystemPayService systemPayService)

        {
            if (customDescriptionsRepository == null)
            {
                throw new ArgumentNullException("customDescriptionsRepository");
            }

            if (hoursService == null)
            {
                throw new ArgumentNullException("hoursService");
            }

            if (employeeService == null)
            {
                throw new ArgumentNullException("employeeService");
            }

            if (dependentService == null)
            {
                throw new ArgumentNullException("dependentService");
            }

            if (masterSettingsService == null)
            {
                throw new ArgumentNullException("masterSettingsService");
            }

            this.customDescriptionsRepository = customDescriptionsRepository;
            this.hoursService = hoursService;
            this.employeeService = employeeService;
            this.dependentService = dependentService;
            this.masterSettingsService = masterSettingsService;
            this.dailyDistServices = dailyDistServices;
            this.systemPayService = systemPayService;
        }

        /// <summary>
        /// Passes null for the daily distribution and system pay services, which only the generate
        /// command uses.
        /// </summary>
        public AffordableCareActHourAllocationsViewModel(ICustomDescriptionsRepository customDescriptionsRepository,
                                                         IPREmpAllocatedHoursService hoursService,
                                                         IPREmployeeService employeeService,
                                                         IPREmpDependentsService dependentService,
                                                         IPRMasterSettingsService masterSettingsService)

            : this(customDescriptionsRepository, hoursService, employeeService, dependentService, masterSettingsService, null, null)
        {
        }

        /// <summary>
        /// Filled in by the load command; GetDependentNameLengthAsync queries the service again and
        /// does not read this.
        /// </summary>
        public UInt16 DependentNameLength { get; set; }
        public IAffordableCareActHourAllocationsViewModelView View { get; set; }
        /// <summary>
        /// Set during load from master settings, falling back to the year of the current date when
        /// no payroll year is stored.
        /// </summary>
        public Int32 CurrentPayrollYear { get; private set; }

        public Boolean IncludeTerminated => includeTerminated;

        /// <summary>
        /// Resolved through the custom descriptions repository each time it is read, so the label
        /// can differ from a fixed string.
        /// </summary>
        public String EmployeeLabel => customDescriptionsRepository.ReplaceCustomDescriptions("[28I]");

        public IList<int> YearList
        {
            get { return yearList; }
            private set
            {
                // Raises a change only when a new list object is assigned; editing the current
                // list in place sends no notification.
                if (value != yearList)
                {
                    yearList = value;
                    RaisePropertyChanged("YearList");
                }
            }
        }

        /// <summary>
        /// Read-only; load and ChangeSelectedYearIndexAsync write the field directly and raise the
        /// notification themselves.
        /// </summary>
        public int SelectedYearListIndex => selectedYearListIndex;

        public IList<AffordableCareActHourAllocationViewModel> EmployeeHourAllocations
        {
            get { return employeeHourAllocations; }
            private set
            {
                if (value != employeeHourAllocations)
                {
                    employeeHourAllocations = value;
                    RaisePropertyChanged("EmployeeHourAllocations");
                }
            }
        }

        public IList<string> StatusCodes
        {
            get { return statusCodes; }
            private set
            {
                if (value != statusCodes)
                {
                    statusCodes = value;
                    RaisePropertyChanged("StatusCodes");
                }
            }
        }

        public IList<string> SafeHarborCodes
        {
            get { return safeHarborCodes; }
            private set
            {
                if (value != safeHarborCodes)
                {
                    safeHarborCodes = value;
                    RaisePropertyChanged("SafeHarborCodes");
                }
            }
        }

        public IList<string> CoverageCodes
        {
            get { return coverageCodes; }
            private set
            {
                if (value != coverageCodes)
                {
                    coverageCodes = value;
                    RaisePropertyChanged("CoverageCodes");
                }
            }
        }
        public AsyncRelayCommand LoadHourAllocationsForEmployeeCommand
        {
            get
            {
                return loadHourAllocationsForEmployeeCommand ??
                       (loadHourAllocationsForEmployeeCommand = new AsyncRelayCommand(async obj =>
                       {
                           // A non-string or empty parameter is ignored without raising IsBusy.
                           if (obj is string sEmployee && !string.IsNullOrEmpty(sEmployee))
                           {
                               OnBusy(true);

                               try
                               {
                                   IEnumerable<PREmpAllocatedHours> allHours = await hoursService.GetAllAllocatedHoursAsync();
                                   // Needs a valid selected index; reads every stored record and
                                   // filters in memory, and SingleOrDefault throws if two records
                                   // match, which ends up in OnException.
                                   PREmpAllocatedHours employeeHoursForYear = allHours.SingleOrDefault(eh => eh.Employee == sEmployee && eh.PayrollYear == yearList[selectedYearListIndex]);
                                   AffordableCareActHourAllocationViewModel hourAllocation = EmployeeHourAllocations.SingleOrDefault(eh => eh.Employee == sEmployee);
                                   // If either the row or the stored record is missing, the row is
                                   // left as it was.
                                   if (hourAllocation != null && employeeHoursForYear != null)
                                   {
                                       hourAllocation.ReplaceSourceHours(employeeHoursForYear);
                                   }
                               }
                               catch (Exception ex)
                               {
                                   OnException(ex);
                               }
                               finally
                               {
                                   OnBusy(false);
                               }
                           }
                       }));
            }
        }

        public AsyncRelayCommand LoadDataCommandAsync
        {
            get
            {
                return loadDataCommandAsync ??
                       (loadDataCommandAsync = new AsyncRelayCommand(async obj =>
                       {
                           // Refreshes the code lists, defaults, year window and all rows; it runs
                           // after saves and after year or flag changes as well as on first
                           // display.
                           OnBusy(true);

                           try
                           {
                               StatusCodes = masterSettingsService.GetACAStatusList();
                               SafeHarborCodes = masterSettingsService.GetACASafeHarborCodeList();
                               CoverageCodes = masterSettingsService.GetACACoverageCodeList();
                               defaultValues = masterSettingsService.GetACADefaults();
                               // GetValueOrDefault uses the current date when the settings return
                               // no current payroll year.
                               CurrentPayrollYear = masterSettingsService.GetCurrentPRYear().GetValueOrDefault(DateTime.Now).Year;
                               DependentNameLength = await dependentService.GetNameLengthAsync();

                               var years = new List<int>();
                               // Builds four years around the current one: for 2024 the list is
                               // 2023, 2024, 2025, 2026, so the current year is always at index 1.
                               for (int year = CurrentPayrollYear - 1; year <= CurrentPayrollYear + 2; year++)
                               {
                                   years.Add(year);
                               }

                               YearList = years;

                               // A two-element array of year and employee code loads a single
                               // employee; any other parameter, including null, loads every
                               // employee for the selected year.
                               if (obj is object[] args && args.Length == 2 && args[0] is int && args[1] is string)
                               {
                                   var year = (int)args[0];
                                   var employee = (string)args[1];
                                   // IndexOf gives -1 when the year is outside the window, which
                                   // leaves no selection.
                                   selectedYearListIndex = yearList.IndexOf(year);

                                   var employees = await employeeService.GetEmployeeAsync(defaultValues, employee);

                                   // Task.WhenAll runs the per-employee lookups concurrently and
                                   // returns results in the original order.
                                   EmployeeHourAllocations = new List<AffordableCareActHourAllocationViewModel>(
                                           await Task.WhenAll(employees.Select(
                                                       async e =>
                                                       {
                                                           // Queries by the employee and year passed in, and
                                                           // the row gets no prior-year record.
                                                           PREmpAllocatedHours hours = (await hoursService.GetAllocatedHoursAsync(employee, year)).SingleOrDefault();
                                                           var vm = new AffordableCareActHourAllocationViewModel(e, null, hours);
                                                           // Each row's TotalsUpdated refreshes the view's
                                                           // footer totals.
                                                           vm.TotalsUpdated += (_, __) => OnUpdateViewFooterTotals();
                                                           return vm;
                                                       })
                                                       .ToList()));
                               }
                               else
                               {
                                   // YearList has already been replaced, so this reads the new
                                   // list at the old index; with four years in every window, an
                                   // existing selection keeps its position, and with none the
                                   // current payroll year is chosen.
                                   int gty = (selectedYearListIndex == -1) ? CurrentPayrollYear : yearList[selectedYearListIndex];
                                   int lty = yearList.IndexOf(gty);
                                   if (lty == -1) { lty = yearList.IndexOf(CurrentPayrollYear); }

                                   // Falls back to index 0 if neither year is found.
                                   selectedYearListIndex = (lty != -1) ? lty : 0;
                                   var selectedYear = yearList[selectedYearListIndex];

                                   IEnumerable<PREmpAllocatedHours> allHours = await hoursService.GetAllAllocatedHoursAsync();
                                   // Materialised once and then searched per employee for both the
                                   // prior-year and the selected-year record.
                                   var hourList = allHours.ToList();
                                   EmployeeHourAllocations = new List<AffordableCareActHourAllocationViewModel>((await employeeService.GetAllEmployeesAsync(defaultValues, selectedYear, includeTerminated)).Select((employee) =>
                                   {
                                       var vm = new AffordableCareActHourAllocationViewModel(employee,
                                           hourList.SingleOrDefault(h => h.Employee == employee.Employee && h.PayrollYear == selectedYear - 1),
                                           hourList.SingleOrDefault(h => h.Employee == employee.Employee && h.PayrollYear == selectedYear));
                                       vm.TotalsUpdated += (_, __) => OnUpdateViewFooterTotals();
                                       return vm;
                                   }));
                               }

                               // The index was set on the field, so the notification is raised by
                               // hand here for both branches.
                               RaisePropertyChanged("SelectedYearListIndex");
                           }
                           catch (Exception ex)
                           {
                               OnException(ex);
                           }
                           finally
                           {
                               OnBusy(false);
                           }
                       }));
            }
        }

        public AsyncRelayCommand SaveDataCommandAsync
        {
            get
            {
                return saveDataCommandAsync ??
                    (saveDataCommandAsync = new AsyncRelayCommand(async obj =>
                    {
                        // Saves only rows whose HasChanges is true, then reloads.
                        OnBusy(true);

                        var caughtExceptions = new List<Exception>();

                        try
                        {
                            // An int parameter sets the target year; a boxed nullable int with a
                            // value also matches, and anything else uses the selected year.
                            int currentYear = (obj is int) ? (int)obj : yearList[selectedYearListIndex];

                            // Deferred query, evaluated as the foreach runs.
                            var recordsToSave = from e in EmployeeHourAllocations
                                                where e.HasChanges()
                                                select e;

                            foreach (AffordableCareActHourAllocationViewModel item in recordsToSave)
                            {
                                // Each row has its own try so one failing row does not stop the
                                // others from saving.
                                try
                                {

                                    // A row with no stored record gets a new one built from its
                                    // current values for the target year.
                                    if (item.SourceHours == null)
                                    {
                                        await CreateNewHourAllocationRecordForYearAsync(item, currentYear);
                                    }
                                    else
                                    {
                                        item.SourceHours.JanAllocatedHours = item.JanuaryUnits;
                                        item.SourceHours.FebAllocatedHours = item.FebruaryUnits;
                                        item.SourceHours.MarAllocatedHours = item.MarchUnits;
                                        item.SourceHours.AprAllocatedHours = item.AprilUnits;
                                        item.SourceHours.MayAllocatedHours = item.MayUnits;
                                        item.SourceHours.JunAllocatedHours = item.JuneUnits;
                                        item.SourceHours.JulAllocatedHours = item.JulyUnits;
                                        item.SourceHours.AugAllocatedHours = item.AugustUnits;
                                        item.SourceHours.SepAllocatedHours = item.SeptemberUnits;
                                        item.SourceHours.OctAllocatedHours = item.OctoberUnits;
                                        item.SourceHours.NovAllocatedHours = item.NovemberUnits;
                                        item.SourceHours.DecAllocatedHours = item.DecemberUnits;

                                        // Month statuses are stored as short exempt codes, using
                                        // the enum's numeric values.
                                        item.SourceHours.JanExemptCode = (short)item.JanStatus;
                                        item.SourceHours.FebExemptCode = (short)item.FebStatus;
                                        item.SourceHours.MarExemptCode = (short)item.MarStatus;
                                        item.SourceHours.AprExemptCode = (short)item.AprStatus;
                                        item.SourceHours.MayExemptCode = (short)item.MayStatus;
                                        item.SourceHours.JunExemptCode = (short)item.JunStatus;
                                        item.SourceHours.JulExemptCode = (short)item.JulStatus;
                                        item.SourceHours.AugExemptCode = (short)item.AugStatus;
                                        item.SourceHours.SepExemptCode = (short)item.SepStatus;
                                        item.SourceHours.OctExemptCode = (short)item.OctStatus;
                                        item.SourceHours.NovExemptCode = (short)item.NovStatus;
                                        item.SourceHours.DecExemptCode = (short)item.DecStatus;

                                        await hoursService.UpdateAsync(item.SourceHours);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    caughtExceptions.Add(ex);
                                }
                            }

                            // One failure is rethrown unchanged; several are logged one by one and
                            // replaced by a single generic error, so the user sees one message.
                            if (caughtExceptions.Count == 1)
                            {
                                throw caughtExceptions[0];
                            }
                            else if (caughtExceptions.Count > 0)
                            {
                                foreach (var ex in caughtExceptions)
                                {
                                    OnLogException(ex);
                                }
                                throw new ApplicationException(Properties.Resources.IDS_ACA_SAVE_GENERICERROR);
                            }

                            // Reached only when no row failed; it passes null, so the reload uses
                            // the selected index and not currentYear.
                            await LoadDataCommandAsync.ExecuteAsync(null);
                        }
                        catch (Exception ex)
                        {
                            OnException(ex);
                        }
                        finally
                        {
                            OnBusy(false);
                        }
                    }));
            }
        }

        public ICommand HelpCommand
        {
            get
            {
                if (_helpCommand == null)
                {
                    // Does nothing when no View is attached.
                    _helpCommand = new RelayCommand(param =>
                    {
                        if (View != null)
                        {
                            View.ShowHelp(_helpTopic);
                        }
                    });
                }

                return _helpCommand;
            }
        }

        public AsyncRelayCommand GenerateHourAllocationsCommandAsync
        {
            get
            {
                return generateHourAllocationsCommandAsync ??
                       (generateHourAllocationsCommandAsync = new AsyncRelayCommand(async (obj) =>
                           {
                               // Recomputes hours from daily distributions for not-exempt
                               // employees, replaces their rows' source hours, then saves the
                               // target year.
                               OnBusy(true);

                               try
                               {
                                   // An int parameter sets the year; otherwise the selected year
                                   // is used.
                                   int currentYear = (obj is int) ? (int)obj : yearList[selectedYearListIndex];

                                   // Get all approved system pays that should count toward ACA hours.
                                   IEnumerable<PRSPay> approvedSPays = from x in systemPayService.GetSystemPays()
                                                                       where x.Include_in_ACA_hours == true
                                                                       select x;

                                   // Codes are collected first, so the loop below does not
                                   // enumerate the rows while they are being changed.
                                   List<string> reportedEmployees = new List<string>();

                                   foreach (var eh in this.EmployeeHourAllocations)
                                   {
                                       // Compares the employee record's short exempt code with
                                       // NotExempt (2); every other status is skipped.
                                       if (eh.SourceEmployee.ACAExempt == (short)ACAExemptStatus.NotExempt)
                                       {
                                           reportedEmployees.Add(eh.Employee);
                                       }
                                   }

                                   foreach (var employee in reportedEmployees)
                                   {
                                       // Starts empty and grows by Union, which drops
                                       // distributions already returned by an earlier service.
                                       IEnumerable<PRTDailyDist> dailyDists = new List<PRTDailyDist>();

                                       foreach (var dailyDistService in dailyDistServices)
                                       {
                                           IEnumerable<PRTDailyDist> newDailyDists = dailyDistService.GetEmployeeDailyDistributions(currentYear, employee, approvedSPays);
                                           dailyDists = dailyDists.Union(newDailyDists);
                                       }

                                       // Employees with no distributions from any service keep
                                       // their current hours.
                                       if (dailyDists.Count() > 0)
                                       {
                                           var eha = this.EmployeeHourAllocations.SingleOrDefault(eh => eh.Employee == employee);
                                           // Only the first service converts the combined
                                           // distributions into an allocated hours record.
                                           var empHours = dailyDistServices.First().GetEmpAllocatedHours(currentYear, employee, dailyDists);
                                           if (eha != null && empHours != null)
                                           {
                                               eha.ReplaceSourceHoursAndResetStatus(empHours);
                                           }
                                       }
                                   }

                                   // The save writes every row whose HasChanges reports a change
                                   // and then reloads, so the rows are rebuilt from storage
                                   // afterward.
                                   await SaveDataCommandAsync.ExecuteAsync(currentYear);
                               }
                               catch (Exception ex)
                               {
                                   OnException(ex);
                               }
                               finally
                               {
                                   OnBusy(false);
                               }
                           }));
            }
        }

        public async Task ChangeSelectedYearIndexAsync(int index)
        {
            // Selecting the current index again does nothing.
            if (index != selectedYearListIndex)
            {
                System.Nullable<int> oldSelectedYear = null;
                // Out-of-range indexes clear the selection; only a valid index records the
                // previously selected year for saving.
                if (index >= -1 && index < yearList.Count)
                {
                    oldSelectedYear = (selectedYearListIndex != -1) ? YearList[selectedYearListIndex] : null;
                    selectedYearListIndex = index;
                }
                else
                {
                    selectedYearListIndex = -1;
                }
                // Raised before any save or reload, so the view sees the new index at once.
                RaisePropertyChanged("SelectedYearListIndex");

                if (selectedYearListIndex != -1)
                {
                    // Pending edits are saved only if the user confirms; declining discards them
                    // through the reload below.
                    if (EmployeeHourAllocations.Any(h => h.HasChanges()) &&
                        OnConfirm(Properties.Resources.IDS_ACA_CONFIRM_SAVE_MESSAGE, Properties.Resources.IDS_ACA_CONFIRM_SAVE_CAPTION))
                    {
                        // Edits are saved under the old year; if nothing was selected before, the
                        // null parameter makes the save use the new selection.
                        await SaveDataCommandAsync.ExecuteAsync(oldSelectedYear);
                    }
                    else
                    {
                        await LoadDataCommandAsync.ExecuteAsync(null);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null, not a Task, when there is no selection, when the user declines to save
        /// pending edits, or when there are no pending edits and the user declines the overwrite
        /// warning.
        /// </summary>
        public Task GenerateHourAllocationsForSelectedYearAsync()
        {
            // With pending edits the user must agree to save first; without them the overwrite
            // warning is shown once before generating.
            if (selectedYearListIndex != -1)
            {
                if (EmployeeHourAllocations.Any(h => h.HasChanges()))
                {
                    if (!OnConfirm(Properties.Resources.IDS_ACA_CONFIRM_SAVE_MESSAGE, Properties.Resources.IDS_ACA_CONFIRM_SAVE_CAPTION))
                    {
                        return null; // So if they don't want to overwrite existing hours, the user can cancel out of the calculation.
                    }

                    // This path asks the overwrite question only after the save has finished.
                    return SaveAndGenerateHourAllocationsAsync(YearList[selectedYearListIndex]);
                }

                // Declining returns null, as when there is no selection.
                if (OnConfirm(Properties.Resources.IDS_ACA_WARNING_OVERWRITE_ALLOCATION_DATA_MESSAGE, Properties.Resources.IDS_ACA_WARNING_CONTINUE_CAPTION))
                {
                    return GenerateHourAllocationsCommandAsync.ExecuteAsync(YearList[selectedYearListIndex]);
                }
            }

            return null;
        }

        /// <summary>
        /// Saves the given year, then asks the overwrite question before generating for the same
        /// year.
        /// </summary>
        private async Task SaveAndGenerateHourAllocationsAsync(int year)
        {
            await SaveDataCommandAsync.ExecuteAsync(year);

            if (OnConfirm(Properties.Resources.IDS_ACA_WARNING_OVERWRITE_ALLOCATION_DATA_MESSAGE, Properties.Resources.IDS_ACA_WARNING_CONTINUE_CAPTION))
            {
                await GenerateHourAllocationsCommandAsync.ExecuteAsync(year);
            }
        }

        public async Task ChangeIncludeTerminatedAsync(bool include)
        {
            // Setting the same value again does nothing.
            if (include != includeTerminated)
            {
                includeTerminated = include;
                RaisePropertyChanged("IncludeTerminated");

                // Either path reloads with the new flag: the save reloads when it completes
                // without failures, and declining reloads directly and drops the edits.
                if (EmployeeHourAllocations.Any(h => h.HasChanges()) &&
                    OnConfirm(Properties.Resources.IDS_ACA_CONFIRM_SAVE_MESSAGE, Properties.Resources.IDS_ACA_CONFIRM_SAVE_CAPTION))
                {
                    await SaveDataCommandAsync.ExecuteAsync(null);
                }
                else
                {
                    await LoadDataCommandAsync.ExecuteAsync(null);
                }
            }
        }

        public void OnMessage(String message)
        {
            // Null or empty messages and a missing View are ignored.
            if (View != null && !String.IsNullOrEmpty(message))
            {
                View.ShowMessage(message);
            }
        }

        public Boolean OnConfirm(String message, String caption)
        {
            // Returns true without a View, so callers without a View always take the confirmed
            // branch.
            return View == null ? true : View.ShowConfirmation(message, caption);
        }

        public void OnError(String message)
        {
            // Shows nothing for empty text or when no View is attached.
            if (View != null && !String.IsNullOrEmpty(message))
            {
                View.ShowError(message);
            }
        }

        public void OnException(Exception ex)
        {
            // Exceptions are passed to the View for display; without a View they are dropped.
            if (View != null && ex != null)
            {
                View.HandleException(ex);
            }
        }

        public void OnLogException(Exception ex)
        {
            // Used by the save command to record each of several row failures before one generic
            // error is raised.
            if (View != null && ex != null)
            {
                View.LogExceptionAndStackTrace(ex);
            }
        }

        /// <summary>
        /// Needs a valid selected year index.
        /// </summary>
        public async Task<IList<EmployeeDependentViewModel>> GetDependentsForEmployeeAsync(String employee)
        {
            var currentSearchYear = YearList[SelectedYearListIndex];
            var dependentNameLength = await dependentService.GetNameLengthAsync();
            var priorYear = currentSearchYear - 1;
            // The existence check is synchronous, so it is moved to the thread pool with Task.Run.
            var exists = await Task.Run(() => hoursService.AllocatedHoursAlreadyExists(employee, currentSearchYear));
            // Uses the selected year's dependents when that year has an allocation record, else
            // the prior year's; for 2025 with no 2025 record, the 2024 dependents are returned.
            var workingYear = exists ? currentSearchYear : priorYear;
            var dependents = (await dependentService.GetEmployeeDependentsAsync(employee)).Where(d => d.Payroll_Year == workingYear).Select(d => new EmployeeDependentViewModel(d, dependentNameLength)).ToList();

            if (!exists)
            {
                // Don't carry forward prior year 12 months option; use the 12 months only as a template, don't overwrite the 
                // selection that was intended to be part of current year ACA allocation computation manual entry.
                foreach (var dependent in dependents)
                {
                    // Prior-year dependents are only a template, with every month reset to their
                    // December value.
                    AdjustDependent(dependent);
                }
            }

            return dependents;
        }

        /// <summary>
        /// DetachFromSource runs before any month is rewritten; then every month from January
        /// through November takes December's value, for example a December true makes all twelve
        /// months true.
        /// </summary>
        private void AdjustDependent(EmployeeDependentViewModel dependent)
        {
            dependent.DetachFromSource();
            var dec = dependent.December;
            dependent.January = dec;
            dependent.February = dec;
            dependent.March = dec;
            dependent.April = dec;
            dependent.May = dec;
            dependent.June = dec;
            dependent.July = dec;
            dependent.August = dec;
            dependent.September = dec;
            dependent.October = dec;
            dependent.November = dec;
            dependent.December = dec;
        }

        /// <summary>
        /// Queries the service each time instead of returning DependentNameLength.
        /// </summary>
        public async Task<UInt16> GetDependentNameLengthAsync()
        {
            var nameLength = await dependentService.GetNameLengthAsync();
            return nameLength;
        }

        public async Task<PREmpAllocatedHours> GetYearAllocationsForEmployeeAsync(String employee, Int32 year)
        {
            // Reads all records and filters in memory; returns null when none matches and throws
            // if more than one does.
            var employeeHours = (await hoursService.GetAllAllocatedHoursAsync()).SingleOrDefault(h => h.Employee == employee && h.PayrollYear == year);
            return employeeHours;
        }

        /// <summary>
        /// Builds a new stored record for a row that has none and creates it along with prior-year
        /// dependents.
        /// </summary>
        public async Task CreateNewHourAllocationRecordForYearAsync(AffordableCareActHourAllocationViewModel item, Int32 year)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Units are copied per month, while exempt, coverage and safe harbor codes come from
            // the row's list indexes plus one and are the same in all twelve months: index 0 gives
            // code 1, index -1 gives 0.
            var recordToSave = new PREmpAllocatedHours()
            {
                Employee = item.Employee,
                PayrollYear = (UInt16)year,
                EnrolledInSelfInsuredHealthcare = item.PriorYrEnrolledInSelfInsuredHealthcare,
                JanAllocatedHours = item.JanuaryUnits,
                FebAllocatedHours = item.FebruaryUnits,
                MarAllocatedHours = item.MarchUnits,
                AprAllocatedHours = item.AprilUnits,
                MayAllocatedHours = item.MayUnits,
                JunAllocatedHours = item.JuneUnits,
                JulAllocatedHours = item.JulyUnits,
                AugAllocatedHours = item.AugustUnits,
                SepAllocatedHours = item.SeptemberUnits,
                OctAllocatedHours = item.OctoberUnits,
                NovAllocatedHours = item.NovemberUnits,
                DecAllocatedHours = item.DecemberUnits,
                JanExemptCode = (short)(item.ACAExemptIndex + 1),
                FebExemptCode = (short)(item.ACAExemptIndex + 1),
                MarExemptCode = (short)(item.ACAExemptIndex + 1),
                AprExemptCode = (short)(item.ACAExemptIndex + 1),
                MayExemptCode = (short)(item.ACAExemptIndex + 1),
                JunExemptCode = (short)(item.ACAExemptIndex + 1),
                JulExemptCode = (short)(item.ACAExemptIndex + 1),
                AugExemptCode = (short)(item.ACAExemptIndex + 1),
                SepExemptCode = (short)(item.ACAExemptIndex + 1),
                OctExemptCode = (short)(item.ACAExemptIndex + 1),
                NovExemptCode = (short)(item.ACAExemptIndex + 1),
                DecExemptCode = (short)(item.ACAExemptIndex + 1),
                JanCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                FebCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                MarCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                AprCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                MayCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                JunCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                JulCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                AugCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                SepCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                OctCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                NovCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                DecCoverageCode = (short)(item.ACACoverageCodeIndex + 1),
                JanSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                FebSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                MarSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                AprSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                MaySafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                JunSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                JulSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                AugSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                SepSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                OctSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                NovSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                DecSafeHarborCode = (short)(item.ACASafeHarborCodeIndex + 1),
                JanPremiumShare = item.ACAPremiumShare,
                FebPremiumShare = item.ACAPremiumShare,
                MarPremiumShare = item.ACAPremiumShare,
                AprPremiumShare = item.ACAPremiumShare,
                MayPremiumShare = item.ACAPremiumShare,
                JunPremiumShare = item.ACAPremiumShare,
                JulPremiumShare = item.ACAPremiumShare,
                AugPremiumShare = item.ACAPremiumShare,
                SepPremiumShare = item.ACAPremiumShare,
                OctPremiumShare = item.ACAPremiumShare,
                NovPremiumShare = item.ACAPremiumShare,
                DecPremiumShare = item.ACAPremiumShare,
            };

            // Called without calledFromDetails, so dependents are copied from the prior year as
            // well.
            await CreateNewHourAllocationRecordAsync(recordToSave);
        }

        /// <summary>
        /// calledFromDetails true creates only the hours record and skips copying dependents from
        /// the prior year.
        /// </summary>
        public async Task CreateNewHourAllocationRecordAsync(PREmpAllocatedHours item, Boolean calledFromDetails = false)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            await hoursService.CreateAsync(item);

            // The dependent copy runs after the hours record is created and uses that record's
            // employee and payroll year.
            if (!calledFromDetails)
            {
                await dependentService.CreateDependentsFromPriorYearAsync(item.Employee, item.PayrollYear);
            }
        }

        /// <summary>
        /// Needs item.SourceHours to be present; writes employee, year and monthly units only,
        /// leaving the stored exempt, coverage and safe harbor codes unchanged.
        /// </summary>
        public async Task UpdateHourAllocationRecordForYearAsync(AffordableCareActHourAllocationViewModel item, Int32 year)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            item.SourceHours.Employee = item.Employee;
            item.SourceHours.PayrollYear = (UInt16)year;
            item.SourceHours.JanAllocatedHours = item.JanuaryUnits;
            item.SourceHours.FebAllocatedHours = item.FebruaryUnits;
            item.SourceHours.MarAllocatedHours = item.MarchUnits;
            item.SourceHours.AprAllocatedHours = item.AprilUnits;
            item.SourceHours.MayAllocatedHours = item.MayUnits;
            item.SourceHours.JunAllocatedHours = item.JuneUnits;
            item.SourceHours.JulAllocatedHours = item.JulyUnits;
            item.SourceHours.AugAllocatedHours = item.AugustUnits;
            item.SourceHours.SepAllocatedHours = item.SeptemberUnits;
            item.SourceHours.OctAllocatedHours = item.OctoberUnits;
            item.SourceHours.NovAllocatedHours = item.NovemberUnits;
            item.SourceHours.DecAllocatedHours = item.DecemberUnits;

            await UpdateHourAllocationRecordAsync(item.SourceHours);
        }

        /// <summary>
        /// Sends the record to the hours service unchanged after the null check.
        /// </summary>
        public async Task UpdateHourAllocationRecordAsync(PREmpAllocatedHours item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            await hoursService.UpdateAsync(item);
        }

        /// <summary>
        /// Each dependent method rejects null before calling the dependent service.
        /// </summary>
        public async Task AddDependentAsync(PRMEmployeeACADependent item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            await dependentService.CreateAsync(item);
        }

        public async Task UpdateDependentAsync(PRMEmployeeACADependent item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            await dependentService.UpdateAsync(item);
        }

        public async Task DeleteDependentAsync(PRMEmployeeACADependent item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Deletes by the dependent's PrimaryKey, not by the object itself.
            await dependentService.DeleteAsync(item.PrimaryKey);
        }

        void OnBusy(Boolean state)
        {
            // The handler is copied to a local first so an unsubscribe between the null check and
            // the call cannot leave it null.
            EventHandler<GenericEventArgs<Boolean>> evnt = this.IsBusy;
            if (evnt != null)
            {
                evnt(this, new GenericEventArgs<Boolean>(state));
            }
        }

        /// <summary>
        /// Hooked to every row's TotalsUpdated during load; does nothing without a View.
        /// </summary>
        void OnUpdateViewFooterTotals()
        {
            if (View != null)
            {
                View.UpdateFooterTotals();
            }
        }
    }
}
