/*
 * Backs a details screen for one employee's hour-allocation record for one payroll year, together
 * with that employee's dependents. The parent list view model supplies the year, the data calls
 * and busy notices, and the row view model supplies the employee and the existing record, if there
 * is one. The load command builds a four-row month grid and fetches the dependents. The save
 * command checks the dependents, then creates or updates the allocation record and adds or updates
 * each dependent. It then reloads everything and reports any failures it collected. Busy state,
 * messages, prompts, exceptions and help all go out through the IsBusy event and the optional
 * View.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingUI.Properties;
using VelreLor.MvvmInfrastructure;
using VelreLor.MvvmInfrastructure.Commands;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.AccountingUI.AffordableCareAct.ViewModel
{
    /// <summary>
    /// Edits one employee/year allocation row. The grid in EmployeeInformationList must be built by
    /// the load command before the save command can read from it.
    /// </summary>
    public class AffordableCareActHourAllocationDetailsViewModel : ViewModelBase
    {
        /// <summary>
        /// Parent view model, held for this object's lifetime; it supplies the year list, labels
        /// and every data call, and raises the busy events relayed below.
        /// </summary>
        private AffordableCareActHourAllocationsViewModel mainViewModel;
        /// <summary>
        /// Row being edited. The save command replaces it with a fresh instance built from reloaded
        /// data, so the grid and the pass-through properties read the new instance afterwards.
        /// </summary>
        private AffordableCareActHourAllocationViewModel allocationViewModel;

        /// <summary>
        /// Starts empty, so name and SSN/DOB checks and the dependent save loop do nothing until
        /// dependents are loaded or added.
        /// </summary>
        private ObservableCollection<EmployeeDependentViewModel> dependentsList = new ObservableCollection<EmployeeDependentViewModel>();
        /// <summary>
        /// Starts empty; the save command indexes positions 0 to 3, so it needs the load command
        /// (or an earlier save) to have run CreateEmployeeList first. Otherwise the indexing throws
        /// and the exception is collected like any other save failure.
        /// </summary>
        private IList<EmployeeInformationViewModel> employeeInformationList = new List<EmployeeInformationViewModel>();

        /// <summary>
        /// Holds the enrollment flag only while the row has no SourceHours record; once a record
        /// exists, the property reads and writes the record instead.
        /// </summary>
        private bool _enrolledInSelfInsuredHealthcare;

        /// <summary>
        /// Both commands are created on first access and then reused, so bindings always get the
        /// same instance.
        /// </summary>
        private AsyncRelayCommand loadDependentsCommandAsync;
        private AsyncRelayCommand saveAndRefreshDataCommandAsync;

        /// <summary>
        /// Topic passed to View.ShowHelp by HelpCommand.
        /// </summary>
        private string _helpTopic = "ACA/win_details.htm";
        private ICommand _helpCommand;

        /// <summary>
        /// Rejects null arguments up front, because every property and command dereferences both
        /// view models without further checks.
        /// </summary>
        public AffordableCareActHourAllocationDetailsViewModel(AffordableCareActHourAllocationsViewModel mainViewModel, AffordableCareActHourAllocationViewModel allocationViewModel)
        {
            if (mainViewModel == null)
            {
                throw new ArgumentNullException("mainViewModel");
            }

            if (allocationViewModel == null)
            {
                throw new ArgumentNullException("allocationViewModel");
            }

            this.mainViewModel = mainViewModel;
            this.allocationViewModel = allocationViewModel;

            // Seeds the local flag from the prior year, so a row with no record yet shows and
            // saves last year's enrollment choice.
            _enrolledInSelfInsuredHealthcare = allocationViewModel.PriorYrEnrolledInSelfInsuredHealthcare;

            // Uses the parent's selected year when its list has entries, else the current payroll
            // year. For example, with three entries and SelectedYearListIndex 1, the second entry
            // is used. The index must lie within the list, or this throws.
            this.Year = this.mainViewModel.YearList.Count > 0 ? this.mainViewModel.YearList[this.mainViewModel.SelectedYearListIndex] : this.mainViewModel.CurrentPayrollYear;

            // Re-raises the parent's busy changes as this object's own IsBusy events. The handler
            // captures this instance and is never removed, so the parent keeps a reference to it.
            this.mainViewModel.IsBusy += (o, e) => { this.OnBusy(e.Value); };
        }

        #region Public Properties

        /// <summary>
        /// Raised by OnBusy with true when work starts and false when it ends, including for
        /// relayed parent events.
        /// </summary>
        public event EventHandler<GenericEventArgs<bool>> IsBusy;

        /// <summary>
        /// Optional; every On* method and the help command check it for null and do nothing without
        /// it.
        /// </summary>
        public IAffordableCareActHourAllocationDetailsViewModelView View { get; set; }

        /// <summary>
        /// The Year part of the Employee/Year Key.
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// The flag indicating whether/not the employee is enrolled in self-insured healthcare maintained by the employer.
        /// </summary>
        public bool EnrolledInSelfInsuredHealthcare
        {
            // Reads from the record when one exists, so the value matches what the update path
            // will persist.
            get
            {
                return this.allocationViewModel.SourceHours == null 
                    ? _enrolledInSelfInsuredHealthcare 
                    : this.allocationViewModel.SourceHours.EnrolledInSelfInsuredHealthcare;
            }

            // Writes to the same place the getter reads from, and raises a change notice only when
            // the value actually differs.
            set
            {
                if (this.allocationViewModel.SourceHours == null)
                {
                    if (!this._enrolledInSelfInsuredHealthcare.Equals(value))
                    {
                        this._enrolledInSelfInsuredHealthcare = value;
                        this.RaisePropertyChanged("EnrolledInSelfInsuredHealthcare");
                    }
                }
                else
                {
                    if (!this.allocationViewModel.SourceHours.EnrolledInSelfInsuredHealthcare.Equals(value))
                    {
                        // The update branch of the save does not copy this flag, so this direct
                        // write is how an edited value reaches UpdateHourAllocationRecordAsync.
                        this.allocationViewModel.SourceHours.EnrolledInSelfInsuredHealthcare = value;
                        this.RaisePropertyChanged("EnrolledInSelfInsuredHealthcare");
                    }
                }
            }
        }

        /// <summary>
        /// The building block instances that will be used to create the month column display data.
        /// </summary>
        public IList<EmployeeInformationViewModel> EmployeeInformationList
        {
            get
            {
                return this.employeeInformationList;
            }

            private set
            {
                // Compares references, so a new list always notifies even if its contents match,
                // while setting the same instance does not.
                if (!object.ReferenceEquals(value, this.employeeInformationList))
                {
                    this.employeeInformationList = value;
                    this.RaisePropertyChanged("EmployeeInformationList");
                }
            }
        }

        /// <summary>
        /// The dependents data.
        /// </summary>
        public ObservableCollection<EmployeeDependentViewModel> DependentsList
        {
            get
            {
                return this.dependentsList;
            }

            private set
            {
                // Notifies only when a new collection replaces the old one. Additions and removals
                // on the current collection are reported by ObservableCollection itself.
                if (!object.ReferenceEquals(value, this.dependentsList))
                {
                    this.dependentsList = value;
                    this.RaisePropertyChanged("DependentsList");
                }
            }
        }

        /// <summary>
        /// Label text comes from the parent, so it is the same for every details screen the parent
        /// opens.
        /// </summary>
        public string EmployeeLabel
        {
            get
            {
                return this.mainViewModel.EmployeeLabel;
            }
        }

        /// <summary>
        /// The data for the employee.
        /// </summary>
        public string Employee
        {
            // Pass-through to the current row; after a save it reflects the reloaded row.
            get
            {
                return this.allocationViewModel.Employee;
            }
        }

        public string EmployeeName
        {
            get
            {
                // Pass-through to the current row's name, read from whichever row instance is
                // current.
                return this.allocationViewModel.EmployeeName;
            }
        }

        #endregion
        #region Async Commands

        /// <summary>
        /// Builds the grid before the await, so the grid exists even if fetching dependents fails.
        /// </summary>
        public AsyncRelayCommand LoadDepdendentsCommandAsync
        {
            get
            {
                if (this.loadDependentsCommandAsync == null)
                {
                    this.loadDependentsCommandAsync = new AsyncRelayCommand(async (obj) =>
                    {
                        this.OnBusy(true);
                        try
                        {
                            this.CreateEmployeeList();
                            IList<EmployeeDependentViewModel> dependents = await this.mainViewModel.GetDependentsForEmployeeAsync(this.allocationViewModel.Employee);
                            // Copies the fetched list into a new ObservableCollection and assigns
                            // it through the setter, so bindings are told the collection changed.
                            this.DependentsList = new ObservableCollection<EmployeeDependentViewModel>(dependents);
                        }
                        catch (Exception ex)
                        {
                            // Load failures go to the view; the finally block below still clears
                            // the busy state.
                            this.OnException(ex);
                        }
                        finally
                        {
                            this.OnBusy(false);
                        }
                    });
                }

                return this.loadDependentsCommandAsync;
            }
        }

        /// <summary>
        /// Saves in three stages: the allocation record, each dependent, and then a full refresh.
        /// Failures in the first two stages are collected so that one failure does not stop the
        /// rest; they are reported only after the refresh.
        /// </summary>
        public AsyncRelayCommand SaveAndRefreshDataCommandAsync
        {
            get
            {
                if (this.saveAndRefreshDataCommandAsync == null)
                {
                    this.saveAndRefreshDataCommandAsync = new AsyncRelayCommand(async (obj) =>
                    {
                        this.OnBusy(true);

                        // Both early exits return before the try/finally, so each one clears the
                        // busy state itself.
                        if (!this.ValidateDependentNames())
                        {
                            this.OnError(string.Format(Resources.IDS_ONE_OR_MORE_DEPENDENT_NAMES_EMPTY, Resources.IDS_DEPENDENT_NAME_EMPTY));
                            this.OnBusy(false);
                            return;
                        }

                        // Asks only when some dependent lacks both SSN and DOB. With no view or an
                        // empty prompt text, OnShowPromptMessage returns true and the save goes
                        // ahead.
                        if (this.IsBlankDependentsDOBandSSN() && !this.OnShowPromptMessage(Resources.IDS_SSN_DOB_ONE_OR_MORE_BLANK_PROMPT_FOR_SAVE))
                        {
                            this.OnBusy(false);
                            return;
                        }

                        // Collects failures from the allocation save and from each dependent, to
                        // be rethrown or summarized after the refresh.
                        List<Exception> caughtExceptions = new List<Exception>();
                        try
                        {
                            #region Save Hour Allocations

                            try
                            {
                                // No record yet means a new one is created; otherwise the existing
                                // record object is changed in place and updated.
                                if (this.allocationViewModel.SourceHours == null)
                                {
                                    // Row 0 gives hours and exempt codes, row 1 coverage codes,
                                    // row 3 safe-harbor codes and row 2 premium shares, matching
                                    // the order in CreateEmployeeList. Codes are the selected
                                    // index plus one. Hours are kept only where the row-0 index is
                                    // 1. For example, January index 1 gives JanAllocatedHours =
                                    // JanuaryUnits and JanExemptCode 2; index 0 gives hours 0 and
                                    // code 1.
                                    PREmpAllocatedHours item = new PREmpAllocatedHours
                                    {
                                        Employee = this.allocationViewModel.Employee,
                                        PayrollYear = (ushort)this.Year,
                                        EnrolledInSelfInsuredHealthcare = this.EnrolledInSelfInsuredHealthcare,
                                        JanAllocatedHours = this.EmployeeInformationList[0].January.ItemListIndex == 1 ? this.allocationViewModel.JanuaryUnits : 0,
                                        FebAllocatedHours = this.EmployeeInformationList[0].February.ItemListIndex == 1 ? this.allocationViewModel.FebruaryUnits : 0,
                                        MarAllocatedHours = this.EmployeeInformationList[0].March.ItemListIndex == 1 ? this.allocationViewModel.MarchUnits : 0,
                                        AprAllocatedHours = this.EmployeeInformationList[0].April.ItemListIndex == 1 ? this.allocationViewModel.AprilUnits : 0,
                                        MayAllocatedHours = this.EmployeeInformationList[0].May.ItemListIndex == 1 ? this.allocationViewModel.MayUnits : 0,
                                        JunAllocatedHours = this.EmployeeInformationList[0].June.ItemListIndex == 1 ? this.allocationViewModel.JuneUnits : 0,
                                        JulAllocatedHours = this.EmployeeInformationList[0].July.ItemListIndex == 1 ? this.allocationViewModel.JulyUnits : 0,
                                        AugAllocatedHours = this.EmployeeInformationList[0].August.ItemListIndex == 1 ? this.allocationViewModel.AugustUnits : 0,
                                        SepAllocatedHours = this.EmployeeInformationList[0].September.ItemListIndex == 1 ? this.allocationViewModel.SeptemberUnits : 0,
                                        OctAllocatedHours = this.EmployeeInformationList[0].October.ItemListIndex == 1 ? this.allocationViewModel.OctoberUnits : 0,
                                        NovAllocatedHours = this.EmployeeInformationList[0].November.ItemListIndex == 1 ? this.allocationViewModel.NovemberUnits : 0,
                                        DecAllocatedHours = this.EmployeeInformationList[0].December.ItemListIndex == 1 ? this.allocationViewModel.DecemberUnits : 0,
                                        JanExemptCode = (short)(this.EmployeeInformationList[0].January.ItemListIndex + 1),
                                        FebExemptCode = (short)(this.EmployeeInformationList[0].February.ItemListIndex + 1),
                                        MarExemptCode = (short)(this.EmployeeInformationList[0].March.ItemListIndex + 1),
                                        AprExemptCode = (short)(this.EmployeeInformationList[0].April.ItemListIndex + 1),
                                        MayExemptCode = (short)(this.EmployeeInformationList[0].May.ItemListIndex + 1),
                                        JunExemptCode = (short)(this.EmployeeInformationList[0].June.ItemListIndex + 1),
                                        JulExemptCode = (short)(this.EmployeeInformationList[0].July.ItemListIndex + 1),
                                        AugExemptCode = (short)(this.EmployeeInformationList[0].August.ItemListIndex + 1),
                                        SepExemptCode = (short)(this.EmployeeInformationList[0].September.ItemListIndex + 1),
                                        OctExemptCode = (short)(this.EmployeeInformationList[0].October.ItemListIndex + 1),
                                        NovExemptCode = (short)(this.EmployeeInformationList[0].November.ItemListIndex + 1),
                                        DecExemptCode = (short)(this.EmployeeInformationList[0].December.ItemListIndex + 1),
                                        JanCoverageCode = (short)(this.EmployeeInformationList[1].January.ItemListIndex + 1),
                                        FebCoverageCode = (short)(this.EmployeeInformationList[1].February.ItemListIndex + 1),
                                        MarCoverageCode = (short)(this.EmployeeInformationList[1].March.ItemListIndex + 1),
                                        AprCoverageCode = (short)(this.EmployeeInformationList[1].April.ItemListIndex + 1),
                                        MayCoverageCode = (short)(this.EmployeeInformationList[1].May.ItemListIndex + 1),
                                        JunCoverageCode = (short)(this.EmployeeInformationList[1].June.ItemListIndex + 1),
                                        JulCoverageCode = (short)(this.EmployeeInformationList[1].July.ItemListIndex + 1),
                                        AugCoverageCode = (short)(this.EmployeeInformationList[1].August.ItemListIndex + 1),
                                        SepCoverageCode = (short)(this.EmployeeInformationList[1].September.ItemListIndex + 1),
                                        OctCoverageCode = (short)(this.EmployeeInformationList[1].October.ItemListIndex + 1),
                                        NovCoverageCode = (short)(this.EmployeeInformationList[1].November.ItemListIndex + 1),
                                        DecCoverageCode = (short)(this.EmployeeInformationList[1].December.ItemListIndex + 1),
                                        JanSafeHarborCode = (short)(this.EmployeeInformationList[3].January.ItemListIndex + 1),
                                        FebSafeHarborCode = (short)(this.EmployeeInformationList[3].February.ItemListIndex + 1),
                                        MarSafeHarborCode = (short)(this.EmployeeInformationList[3].March.ItemListIndex + 1),
                                        AprSafeHarborCode = (short)(this.EmployeeInformationList[3].April.ItemListIndex + 1),
                                        MaySafeHarborCode = (short)(this.EmployeeInformationList[3].May.ItemListIndex + 1),
                                        JunSafeHarborCode = (short)(this.EmployeeInformationList[3].June.ItemListIndex + 1),
                                        JulSafeHarborCode = (short)(this.EmployeeInformationList[3].July.ItemListIndex + 1),
                                        AugSafeHarborCode = (short)(this.EmployeeInformationList[3].August.ItemListIndex + 1),
                                        SepSafeHarborCode = (short)(this.EmployeeInformationList[3].September.ItemListIndex + 1),
                                        OctSafeHarborCode = (short)(this.EmployeeInformationList[3].October.ItemListIndex + 1),
                                        NovSafeHarborCode = (short)(this.EmployeeInformationList[3].November.ItemListIndex + 1),
                                        DecSafeHarborCode = (short)(this.EmployeeInformationList[3].December.ItemListIndex + 1),
                                        JanPremiumShare = this.EmployeeInformationList[2].January.ItemValue,
                                        FebPremiumShare = this.EmployeeInformationList[2].February.ItemValue,
                                        MarPremiumShare = this.EmployeeInformationList[2].March.ItemValue,
                                        AprPremiumShare = this.EmployeeInformationList[2].April.ItemValue,
                                        MayPremiumShare = this.EmployeeInformationList[2].May.ItemValue,
                                        JunPremiumShare = this.EmployeeInformationList[2].June.ItemValue,
                                        JulPremiumShare = this.EmployeeInformationList[2].July.ItemValue,
                                        AugPremiumShare = this.EmployeeInformationList[2].August.ItemValue,
                                        SepPremiumShare = this.EmployeeInformationList[2].September.ItemValue,
                                        OctPremiumShare = this.EmployeeInformationList[2].October.ItemValue,
                                        NovPremiumShare = this.EmployeeInformationList[2].November.ItemValue,
                                        DecPremiumShare = this.EmployeeInformationList[2].December.ItemValue,
                                    };

                                    // SourceHours is not set here; the refresh below fetches the
                                    // stored record and builds a new row from it.
                                    await this.mainViewModel.CreateNewHourAllocationRecordAsync(item, true);
                                }
                                else
                                {
                                    // Applies the same mapping as the creation branch, field for
                                    // field, to the existing record; enrollment is already on the
                                    // record through the property setter.
                                    this.allocationViewModel.SourceHours.JanAllocatedHours = this.EmployeeInformationList[0].January.ItemListIndex == 1 ? this.allocationViewModel.JanuaryUnits : 0;
                                    this.allocationViewModel.SourceHours.FebAllocatedHours = this.EmployeeInformationList[0].February.ItemListIndex == 1 ? this.allocationViewModel.FebruaryUnits : 0;
                                    this.allocationViewModel.SourceHours.MarAllocatedHours = this.EmployeeInformationList[0].March.ItemListIndex == 1 ? this.allocationViewModel.MarchUnits : 0;
                                    this.allocationViewModel.SourceHours.AprAllocatedHours = this.EmployeeInformationList[0].April.ItemListIndex == 1 ? this.allocationViewModel.AprilUnits : 0;
                                    this.allocationViewModel.SourceHours.MayAllocatedHours = this.EmployeeInformationList[0].May.ItemListIndex == 1 ? this.allocationViewModel.MayUnits : 0;
                                    this.allocationViewModel.SourceHours.JunAllocatedHours = this.EmployeeInformationList[0].June.ItemListIndex == 1 ? this.allocationViewModel.JuneUnits : 0;
                                    this.allocationViewModel.SourceHours.JulAllocatedHours = this.EmployeeInformationList[0].July.ItemListIndex == 1 ? this.allocationViewModel.JulyUnits : 0;
                                    this.allocationViewModel.SourceHours.AugAllocatedHours = this.EmployeeInformationList[0].August.ItemListIndex == 1 ? this.allocationViewModel.AugustUnits : 0;
                                    this.allocationViewModel.SourceHours.SepAllocatedHours = this.EmployeeInformationList[0].September.ItemListIndex == 1 ? this.allocationViewModel.SeptemberUnits : 0;
                                    this.allocationViewModel.SourceHours.OctAllocatedHours = this.EmployeeInformationList[0].October.ItemListIndex == 1 ? this.allocationViewModel.OctoberUnits : 0;
                                    this.allocationViewModel.SourceHours.NovAllocatedHours = this.EmployeeInformationList[0].November.ItemListIndex == 1 ? this.allocationViewModel.NovemberUnits : 0;
                                    this.allocationViewModel.SourceHours.DecAllocatedHours = this.EmployeeInformationList[0].December.ItemListIndex == 1 ? this.allocationViewModel.DecemberUnits : 0;
                                    this.allocationViewModel.SourceHours.JanExemptCode = (short)(this.EmployeeInformationList[0].January.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.FebExemptCode = (short)(this.EmployeeInformationList[0].February.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.MarExemptCode = (short)(this.EmployeeInformationList[0].March.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.AprExemptCode = (short)(this.EmployeeInformationList[0].April.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.MayExemptCode = (short)(this.EmployeeInformationList[0].May.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.JunExemptCode = (short)(this.EmployeeInformationList[0].June.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.JulExemptCode = (short)(this.EmployeeInformationList[0].July.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.AugExemptCode = (short)(this.EmployeeInformationList[0].August.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.SepExemptCode = (short)(this.EmployeeInformationList[0].September.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.OctExemptCode = (short)(this.EmployeeInformationList[0].October.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.NovExemptCode = (short)(this.EmployeeInformationList[0].November.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.DecExemptCode = (short)(this.EmployeeInformationList[0].December.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.JanCoverageCode = (short)(this.EmployeeInformationList[1].January.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.FebCoverageCode = (short)(this.EmployeeInformationList[1].February.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.MarCoverageCode = (short)(this.EmployeeInformationList[1].March.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.AprCoverageCode = (short)(this.EmployeeInformationList[1].April.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.MayCoverageCode = (short)(this.EmployeeInformationList[1].May.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.JunCoverageCode = (short)(this.EmployeeInformationList[1].June.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.JulCoverageCode = (short)(this.EmployeeInformationList[1].July.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.AugCoverageCode = (short)(this.EmployeeInformationList[1].August.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.SepCoverageCode = (short)(this.EmployeeInformationList[1].September.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.OctCoverageCode = (short)(this.EmployeeInformationList[1].October.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.NovCoverageCode = (short)(this.EmployeeInformationList[1].November.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.DecCoverageCode = (short)(this.EmployeeInformationList[1].December.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.JanSafeHarborCode = (short)(this.EmployeeInformationList[3].January.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.FebSafeHarborCode = (short)(this.EmployeeInformationList[3].February.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.MarSafeHarborCode = (short)(this.EmployeeInformationList[3].March.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.AprSafeHarborCode = (short)(this.EmployeeInformationList[3].April.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.MaySafeHarborCode = (short)(this.EmployeeInformationList[3].May.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.JunSafeHarborCode = (short)(this.EmployeeInformationList[3].June.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.JulSafeHarborCode = (short)(this.EmployeeInformationList[3].July.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.AugSafeHarborCode = (short)(this.EmployeeInformationList[3].August.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.SepSafeHarborCode = (short)(this.EmployeeInformationList[3].September.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.OctSafeHarborCode = (short)(this.EmployeeInformationList[3].October.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.NovSafeHarborCode = (short)(this.EmployeeInformationList[3].November.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.DecSafeHarborCode = (short)(this.EmployeeInformationList[3].December.ItemListIndex + 1);
                                    this.allocationViewModel.SourceHours.JanPremiumShare = this.EmployeeInformationList[2].January.ItemValue;
                                    this.allocationViewModel.SourceHours.FebPremiumShare = this.EmployeeInformationList[2].February.ItemValue;
                                    this.allocationViewModel.SourceHours.MarPremiumShare = this.EmployeeInformationList[2].March.ItemValue;
                                    this.allocationViewModel.SourceHours.AprPremiumShare = this.EmployeeInformationList[2].April.ItemValue;
                                    this.allocationViewModel.SourceHours.MayPremiumShare = this.EmployeeInformationList[2].May.ItemValue;
                                    this.allocationViewModel.SourceHours.JunPremiumShare = this.EmployeeInformationList[2].June.ItemValue;
                                    this.allocationViewModel.SourceHours.JulPremiumShare = this.EmployeeInformationList[2].July.ItemValue;
                                    this.allocationViewModel.SourceHours.AugPremiumShare = this.EmployeeInformationList[2].August.ItemValue;
                                    this.allocationViewModel.SourceHours.SepPremiumShare = this.EmployeeInformationList[2].September.ItemValue;
                                    this.allocationViewModel.SourceHours.OctPremiumShare = this.EmployeeInformationList[2].October.ItemValue;
                                    this.allocationViewModel.SourceHours.NovPremiumShare = this.EmployeeInformationList[2].November.ItemValue;
                                    this.allocationViewModel.SourceHours.DecPremiumShare = this.EmployeeInformationList[2].December.ItemValue;

                                    await this.mainViewModel.UpdateHourAllocationRecordAsync(this.allocationViewModel.SourceHours);
                                }
                            }
                            catch (Exception ex)
                            {
                                // The allocation failure is recorded, and dependents are still
                                // saved.
                                caughtExceptions.Add(ex);
                            }

                            #endregion

                            #region Save Dependents

                            // New dependents are numbered after the highest sequence among rows
                            // that already have a Source; an empty list or no saved rows starts at
                            // 0. For example, saved sequences 1 and 3 plus two new rows give the
                            // new rows 4 and 5.
                            int maxDependentSequence = this.DependentsList.Count > 0 ? this.DependentsList.Max(d => d.Source != null ? d.Source.Dependent_Sequence : 0) : 0;

                            foreach (EmployeeDependentViewModel item in this.DependentsList)
                            {
                                try
                                {
                                    if (item.Source == null)
                                    {
                                        uint ssn;
                                        // Any SSN text that does not parse as an unsigned integer,
                                        // including empty text or text with dashes or spaces, is
                                        // stored as 0; IsBlankDependentsDOBandSSN treats "0" as
                                        // blank.
                                        if (!UInt32.TryParse(item.SSN, out ssn))
                                        {
                                            ssn = 0;
                                        }

                                        // Employee and year give the dependent the same key as the
                                        // allocation record. The byte cast wraps past 255 in an
                                        // unchecked context and throws in a checked one.
                                        PRMEmployeeACADependent entity = new PRMEmployeeACADependent
                                        {
                                            Employee = this.Employee,
                                            Payroll_Year = (ushort)this.Year,
                                            Dependent_Sequence = (byte)++maxDependentSequence,
                                            Dependent_Name = item.Name,
                                            Dependent_SSN = ssn,
                                            Dependent_Date_Of_Birth = item.DOB,
                                            Jan_Coverage = item.January,
                                            Feb_Coverage = item.February,
                                            Mar_Coverage = item.March,
                                            Apr_Coverage = item.April,
                                            May_Coverage = item.May,
                                            Jun_Coverage = item.June,
                                            Jul_Coverage = item.July,
                                            Aug_Coverage = item.August,
                                            Sep_Coverage = item.September,
                                            Oct_Coverage = item.October,
                                            Nov_Coverage = item.November,
                                            Dec_Coverage = item.December,
                                        };

                                        // One call per new row. This row stays without a Source
                                        // until the refresh below replaces the list with fetched
                                        // rows.
                                        await this.mainViewModel.AddDependentAsync(entity);
                                    }
                                    else
                                    {
                                        uint ssn;
                                        // Same parse rule as for new rows, so an unparseable edit
                                        // overwrites a stored SSN with 0.
                                        if (!UInt32.TryParse(item.SSN, out ssn))
                                        {
                                            ssn = 0;
                                        }

                                        // Changes the fetched entity in place before handing it
                                        // back for update.
                                        item.Source.Dependent_Name = item.Name;
                                        item.Source.Dependent_SSN = ssn;
                                        item.Source.Dependent_Date_Of_Birth = item.DOB;
                                        item.Source.Jan_Coverage = item.January;
                                        item.Source.Feb_Coverage = item.February;
                                        item.Source.Mar_Coverage = item.March;
                                        item.Source.Apr_Coverage = item.April;
                                        item.Source.May_Coverage = item.May;
                                        item.Source.Jun_Coverage = item.June;
                                        item.Source.Jul_Coverage = item.July;
                                        item.Source.Aug_Coverage = item.August;
                                        item.Source.Sep_Coverage = item.September;
                                        item.Source.Oct_Coverage = item.October;
                                        item.Source.Nov_Coverage = item.November;
                                        item.Source.Dec_Coverage = item.December;

                                        await this.mainViewModel.UpdateDependentAsync(item.Source);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure affects only this dependent; the loop goes on to
                                    // the next one.
                                    caughtExceptions.Add(ex);
                                }
                            }

                            #endregion

                            #region Refresh the current data

                            // Kept from the old row, because the new row below is built from it
                            // and from the freshly fetched record.
                            PREmployee currentEmployee = this.allocationViewModel.SourceEmployee;
                            // Fetched after the saves, so a record just created is returned here.
                            // The next save then takes the update branch.
                            PREmpAllocatedHours currentHours = await this.mainViewModel.GetYearAllocationsForEmployeeAsync(this.Employee, this.Year);
                            // Replaces the row, so later reads of SourceHours, Employee and the
                            // month units come from reloaded data.
                            this.allocationViewModel = new AffordableCareActHourAllocationViewModel(currentEmployee, null, currentHours);

                            // Rebuilds the grid from the new row, so it shows what was stored.
                            this.CreateEmployeeList();
                            IList<EmployeeDependentViewModel> dependents = await this.mainViewModel.GetDependentsForEmployeeAsync(this.allocationViewModel.Employee);
                            // The dependents list is replaced even when a step failed. This gives
                            // saved rows their Source objects, so the next save updates them
                            // instead of adding them again.
                            this.DependentsList = new ObservableCollection<EmployeeDependentViewModel>(dependents);
                            // Reloads the parent's allocations for this employee so the list
                            // screen shows the saved values.
                            await this.mainViewModel.LoadHourAllocationsForEmployeeCommand.ExecuteAsync(this.allocationViewModel.Employee);

                            #endregion

                            #region Handle any exceptions
                            // A single failure is rethrown as is. Several failures are each logged
                            // and replaced by one generic error; for example, a failed allocation
                            // save plus two failed dependents gives three log entries and one
                            // message. A failure during the refresh bypasses this and goes
                            // straight to the catch below.
                            if (caughtExceptions.Count == 1)
                            {
                                throw caughtExceptions[0];
                            }
                            else if (caughtExceptions.Count > 0)
                            {
                                foreach (Exception ex in caughtExceptions)
                                {
                                    this.OnLogException(ex);
                                }

                                throw new ApplicationException(Resources.IDS_ACA_SAVE_GENERICERROR);
                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // Shows the rethrown or generic failure, or any refresh failure,
                            // through the view.
                            this.OnException(ex);
                        }
                        finally
                        {
                            // Busy is cleared however the try block ends.
                            this.OnBusy(false);
                        }
                    });
                }

                return this.saveAndRefreshDataCommandAsync;
            }
        }

        /// <summary>
        /// Stops at the first null or empty name; whitespace-only names pass, and an empty list is
        /// valid.
        /// </summary>
        private bool ValidateDependentNames()
        {
            bool isValid = true;

            foreach(EmployeeDependentViewModel emp in DependentsList)
            {
                if (string.IsNullOrEmpty(emp.Name))
                {
                    return false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Returns True if any dependent (i.e., one row of dependent info) has both a blank SSN and blank DOB.
        /// Used to validate inputs since Dependent Name and at least one of DOB and SSN are required per IRS rules.
        /// </summary>
        private bool IsBlankDependentsDOBandSSN()
        {
            // Checks each dependent on its own; one with an empty or "0" SSN and no DOB counts
            // both blanks and returns true at once. An empty list returns false.
            foreach (EmployeeDependentViewModel emp in DependentsList)
            {
                int BlankFieldCounter = 0;
                if (string.IsNullOrEmpty(emp.SSN) || emp.SSN == "0")
                {
                    BlankFieldCounter++;
                }

                if (!emp.DOB.HasValue)
                {
                    BlankFieldCounter++;
                }

                if (BlankFieldCounter == 2)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region View Events

        public void OnMessage(string message)
        {
            // Does nothing without a view or with an empty message.
            if (this.View != null && !string.IsNullOrEmpty(message))
            {
                this.View.ShowMessage(message);
            }
        }

        public void OnError(string message)
        {
            // Does nothing without a view or with an empty message.
            if (this.View != null && !string.IsNullOrEmpty(message))
            {
                this.View.ShowError(message);
            }
        }

        public bool OnShowPromptMessage(string message)
        {
            // Returns true when there is no view or no text, so callers carry on; otherwise it
            // returns the user's answer from the view.
            return this.View == null || string.IsNullOrEmpty(message) || this.View.ShowPromptMessage(message);
        }

        public void OnException(Exception ex)
        {
            // Without a view the exception is dropped.
            if (this.View != null && ex != null)
            {
                this.View.HandleException(ex);
            }
        }

        public void OnLogException(Exception ex)
        {
            // Used by the save command to record each of several failures before showing one
            // generic error.
            if (this.View != null && ex != null)
            {
                this.View.LogExceptionAndStackTrace(ex);
            }
        }
        #endregion

        /// <summary>
        /// Creates a new Employee Dependent on screen.
        /// </summary>
        public EmployeeDependentViewModel CreateNewDependentForInsert()
        {
            // Need to account for the field length limit.
            EmployeeDependentViewModel item = new EmployeeDependentViewModel() { NameLength = mainViewModel.DependentNameLength };
            // Added to the backing collection directly. The row has no Source, so the next save
            // adds it through AddDependentAsync and gives it the next sequence number.
            this.dependentsList.Add(item);

            return item;
        }

        /// <summary>
        /// Deletes a saved row before removing it from the screen, so a failed delete leaves the
        /// row visible. An unsaved row (no Source) is removed without a data call, and a null item
        /// changes nothing.
        /// </summary>
        public async Task RemoveDependentAsync(EmployeeDependentViewModel item)
        {
            this.OnBusy(true);
            try
            {
                if (item != null && item.Source != null)
                {
                    await this.mainViewModel.DeleteDependentAsync(item.Source);
                }

                if (this.DependentsList.Contains(item))
                {
                    this.DependentsList.Remove(item);
                }
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
            finally
            {
                this.OnBusy(false);
            }
        }

        private void OnBusy(bool state)
        {
            // Copies the delegate first, so a handler removed between the null check and the call
            // cannot cause a null invocation.
            EventHandler<GenericEventArgs<bool>> isBusy = this.IsBusy;
            if( isBusy != null)
            {
                isBusy(this, new GenericEventArgs<bool>(state));
            }
        }

        /// <summary>
        /// Builds the grid rows in a fixed order: status at 0, coverage at 1, premium share at 2
        /// and safe harbor at 3. The save command reads them by these positions. Each row is built
        /// from the current allocationViewModel, so this runs again after the save replaces that
        /// row.
        /// </summary>
        private void CreateEmployeeList()
        {
            this.EmployeeInformationList = new List<EmployeeInformationViewModel>(
                new[]
                {
                    new EmployeeInformationViewModel(EmployeeInformationType.ACAStatus, this.mainViewModel, this.allocationViewModel),
                    new EmployeeInformationViewModel(EmployeeInformationType.ACACoverage, this.mainViewModel, this.allocationViewModel),
                    new EmployeeInformationViewModel(EmployeeInformationType.ACAPremiumShare, this.mainViewModel, this.allocationViewModel),
                    new EmployeeInformationViewModel(EmployeeInformationType.ACASafeHarbor, this.mainViewModel, this.allocationViewModel),
                }
                );
        }

        #region Help Command

        /// <summary>
        /// Created on first access; it does nothing when no view is attached.
        /// </summary>
        public ICommand HelpCommand
        {
            get
            {
                if (_helpCommand == null)
                {
                    _helpCommand = new RelayCommand(param =>
                    {
                        if (this.View != null)
                        {
                            this.View.ShowHelp(_helpTopic);
                        }
                    });
                }

                return _helpCommand;
            }
        } 
        #endregion
    }
}
