/*
 * Holds one employee's Affordable Care Act data for a year as a bindable view model: twelve
 * monthly unit counts, a status for each month, and employee-level code indexes and a premium
 * share. The constructor copies values from a PREmployee and, when one is given, a
 * PREmpAllocatedHours record. Without that record, every month starts at zero units and takes the
 * employee's own exempt code as its status. Each month exposes raw units, a Display value and an
 * Enabled flag; the last two depend on the month's status. Every change to units goes through
 * OnTotalsUpdated, which refreshes AllocatedUnits and raises TotalsUpdated. The two Replace
 * methods reload months from a newer record, and HasChanges compares the current units against
 * SourceHours.
 */
using System;
using System.Linq;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.ViewModels;

namespace VelreLor.AccountingUI.AffordableCareAct.ViewModel
{
    #region Child Windows View Models

    /// <summary>
    /// Represents the hour allocation limited to one employee.
    /// </summary>
    /// <remarks>
    /// This class was written to limited amount of code within the managing of AffordableCareAct Payroll Calendars.
    /// </remarks>
    public class AffordableCareActHourAllocationViewModel : ViewModelBase
    {
        #region Members

        /// <summary>
        /// Employee record the view model was built from. It is set once in the constructor and
        /// exposed read-only through SourceEmployee; the local setters below never write back to
        /// it.
        /// </summary>
        private PREmployee _sourceEmployee = null;
        /// <summary>
        /// Hours record the months were loaded from, and the baseline HasChanges compares against.
        /// It is null when the employee has no record yet, and only ReplaceSourceHours swaps it for
        /// another.
        /// </summary>
        private PREmpAllocatedHours _sourceHours = null;

        /// <summary>
        /// Copied from the prior year's record only when no current-year record is given; in every
        /// other case it stays false.
        /// </summary>
        private bool _priorYrEnrolledInSelfInsuredHealthcare;

        /// <summary>
        /// Local copies of the employee's identifier and name, filled in the constructor; changing
        /// them through the setters leaves SourceEmployee as it was.
        /// </summary>
        private string _employee;
        private string _employeeName;

        /// <summary>
        /// Zero-based indexes derived in the constructor by subtracting one from the employee's
        /// stored codes. The setters change only these copies and never touch any month status.
        /// </summary>
        private int _acaExemptIndex;
        private int _acaSafeHarborCodeIndex;
        private int _acaCoverageCodeIndex;
        private double _acaPremiumShare;
        /// <summary>
        /// Backing value for the AllocatedUnits getter, which overwrites it on every read, so its
        /// stored value is only as fresh as the last read.
        /// </summary>
        private double _allocatedUnits;
        /// <summary>
        /// Raw unit count for each month. A month's raw value can differ from what it shows: the
        /// matching Display property substitutes 130 or 0 depending on the month's status.
        /// </summary>
        private double _januaryUnits;
        /// <summary>
        /// Month statuses are plain auto-properties, so assigning one raises no change notification
        /// by itself. Code that changes a status must also raise the dependent Enabled and Display
        /// names, as both Replace methods do.
        /// </summary>
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus JanStatus { get; set; }
        private double _februaryUnits;
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus FebStatus { get; set; }
        private double _marchUnits;
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus MarStatus { get; set; }
        private double _aprilUnits;
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus AprStatus { get; set; }
        private double _mayUnits;
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus MayStatus { get; set; }
        private double _juneUnits;
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus JunStatus { get; set; }
        private double _julyUnits;
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus JulStatus { get; set; }
        private double _augustUnits;
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus AugStatus { get; set; }
        private double _septemberUnits;
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus SepStatus { get; set; }
        private double _octoberUnits;
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus OctStatus { get; set; }
        private double _novemberUnits;
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus NovStatus { get; set; }
        double _decemberUnits;
        public AffordableCareActHourAllocationsViewModel.ACAExemptStatus DecStatus { get; set; }
        #endregion

        #region Events

        /// <summary>
        /// Tells anyone listening that the number of hours worked have been updated.
        /// </summary>
        public event EventHandler TotalsUpdated;

        #endregion


        #region Nested Types

        /// <summary>
        /// Four month states numbered from zero in declared order: None is 0, Fulltime 1, Default 2
        /// and ExemptOrNotWorking 3. The month properties in this class use the ACAExemptStatus
        /// enum from AffordableCareActHourAllocationsViewModel instead.
        /// </summary>
        public enum MonthStatus
        {
            /// <summary>
            /// Should never be used.  Only here in case you are wondering.
            /// </summary>
            None = 0,
            /// <summary>
            /// This month is eligible for ACA Reporting and should have '130' units
            /// </summary>
            Fulltime,
            /// <summary>
            /// This is the Default value for the month.
            /// </summary>
            Default,
            /// <summary>
            /// The Employee was eligible to be reported under ACA requirements.  Cannot set unit counts.
            /// </summary>
            ExemptOrNotWorking
        }

        #endregion

        #region Constructors

        /// <summary>
        /// priorYearSourceHours is read only when sourceHours is null, and then only for its
        /// self-insured flag. Months are written straight to the backing fields and status
        /// properties, so no units setter runs and TotalsUpdated does not fire while the object is
        /// still being built.
        /// </summary>
        public AffordableCareActHourAllocationViewModel(PREmployee sourceEmployee, PREmpAllocatedHours priorYearSourceHours, PREmpAllocatedHours sourceHours)
            : base()
        {
            // Only the employee is required; either hours record may be null.
            if (sourceEmployee == null) throw new ArgumentNullException("sourceEmployee");

            //Save to Private Members .. because saving to Public Properties has member context.
            this._sourceEmployee = sourceEmployee;
            // sourceHours may be null. In that case HasChanges reports true until
            // ReplaceSourceHours supplies a record.
            this._sourceHours = sourceHours;



            //Setup Locals
            this._employee = sourceEmployee.Employee;
            this._employeeName = sourceEmployee.EmployeeName;

            // Stored codes are shifted down to zero-based indexes: a code of 1 becomes index 0,
            // and a code of 3 becomes 2. A stored 0 gives -1.
            this._acaCoverageCodeIndex = sourceEmployee.ACACoverageCode - 1;
            this._acaExemptIndex = sourceEmployee.ACAExempt - 1;
            this._acaSafeHarborCodeIndex = sourceEmployee.ACASafeHarborCode - 1;
            // The premium share is copied as stored, with no shift.
            this._acaPremiumShare = sourceEmployee.ACAPremiumShare;

            // With a current-year record, each month takes its allocated hours and its own exempt
            // code from that record exactly as stored. The 130 cap used in
            // ReplaceSourceHoursAndResetStatus is not applied here, so a month stored at 150 loads
            // as 150.
            if (sourceHours != null)
            {
                //Units
                _januaryUnits = sourceHours.JanAllocatedHours;
                // MapIntToACAExemptStatus turns the stored integer code into the ACAExemptStatus
                // value that the Enabled and Display properties switch on.
                this.JanStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.JanExemptCode);
                _februaryUnits = sourceHours.FebAllocatedHours;
                this.FebStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.FebExemptCode);
                _marchUnits = sourceHours.MarAllocatedHours;
                this.MarStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.MarExemptCode);
                _aprilUnits = sourceHours.AprAllocatedHours;
                this.AprStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.AprExemptCode);
                _mayUnits = sourceHours.MayAllocatedHours;
                this.MayStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.MayExemptCode);
                _juneUnits = sourceHours.JunAllocatedHours;
                this.JunStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.JunExemptCode);
                _julyUnits = sourceHours.JulAllocatedHours;
                this.JulStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.JulExemptCode);
                _augustUnits = sourceHours.AugAllocatedHours;
                this.AugStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.AugExemptCode);
                _septemberUnits = sourceHours.SepAllocatedHours;
                this.SepStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.SepExemptCode);
                _octoberUnits = sourceHours.OctAllocatedHours;
                this.OctStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.OctExemptCode);
                _novemberUnits = sourceHours.NovAllocatedHours;
                this.NovStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.NovExemptCode);
                _decemberUnits = sourceHours.DecAllocatedHours;
                this.DecStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.DecExemptCode);

            }
            else
            {
                // Without a current-year record, the prior year's self-insured flag is carried
                // forward, but only when a prior-year record exists.
                if (priorYearSourceHours != null) _priorYrEnrolledInSelfInsuredHealthcare = priorYearSourceHours.EnrolledInSelfInsuredHealthcare;

                //Units
                _januaryUnits = 0.0;
                // Each month starts with the employee-level ACAExempt code, passed as stored
                // rather than minus one as for ACAExemptIndex. All twelve months therefore share
                // one status until a record is loaded.
                this.JanStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
                _februaryUnits = 0.0;
                this.FebStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
                _marchUnits = 0.0;
                this.MarStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
                _aprilUnits = 0.0;
                this.AprStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
                _mayUnits = 0.0;
                this.MayStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
                _juneUnits = 0.0;
                this.JunStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
                _julyUnits = 0.0;
                this.JulStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
                _augustUnits = 0.0;
                this.AugStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
                _septemberUnits = 0.0;
                this.SepStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
                _octoberUnits = 0.0;
                this.OctStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
                _novemberUnits = 0.0;
                this.NovStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
                _decemberUnits = 0.0;
                // After this branch every raw month is 0.0. AllocatedUnits therefore starts at 0,
                // or at 130 for each month whose mapped status is Fulltime.
                this.DecStatus = CommonEnums.MapIntToACAExemptStatus(sourceEmployee.ACAExempt);
            }

        }
        #endregion

        #region Methods

        /// <summary>
        /// Replaces the existing source ACA Hours entry with a new source entry.  The existing source is discarded.
        /// </summary>
        /// <param name="sourceHours">A copy of the existing source with updated values.</param>
        /// <remarks>
        /// Use this method to replace the Source Hours with an updated version.  The typical pattern is to use the Clone method on the existing member and updated values on the clone.
        /// </remarks>
        public void ReplaceSourceHours(PREmpAllocatedHours sourceHours)
        {
            //No point in replacing the hours with a null object.  The cloned object can have an ID of 0 if changes are not saved to database.
            if (sourceHours == null) return;

            //Save the new Source...
            this._sourceHours = sourceHours;

            //...then update our local properties to reflect the new source, properties and units
            //Update Fields and Units...
            _januaryUnits = sourceHours.JanAllocatedHours;
            // Each month is reloaded exactly as stored, status included, with no 130 cap. The
            // status is assigned before the notifications so that bindings rereading Enabled and
            // Display see the new status.
            this.JanStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.JanExemptCode);
            // Enabled and Display are raised with the units because they are derived from the
            // status. The status name itself, such as JanStatus, is not raised in this method.
            RaisePropertyChanged("JanuaryUnitsEnabled"); RaisePropertyChanged("JanuaryUnitsDisplay"); RaisePropertyChanged("JanuaryUnits");
            _februaryUnits = sourceHours.FebAllocatedHours;
            this.FebStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.FebExemptCode);
            // February repeats January's steps: units, status, then the three notifications. The
            // remaining months follow the same order.
            RaisePropertyChanged("FebruaryUnitsEnabled"); RaisePropertyChanged("FebruaryUnitsDisplay"); RaisePropertyChanged("FebruaryUnits");
            _marchUnits = sourceHours.MarAllocatedHours;
            this.MarStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.MarExemptCode);
            RaisePropertyChanged("MarchUnitsEnabled"); RaisePropertyChanged("MarchUnitsDisplay"); RaisePropertyChanged("MarchUnits");
            _aprilUnits = sourceHours.AprAllocatedHours;
            this.AprStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.AprExemptCode);
            RaisePropertyChanged("AprilUnitsEnabled"); RaisePropertyChanged("AprilUnitsDisplay"); RaisePropertyChanged("AprilUnits");
            _mayUnits = sourceHours.MayAllocatedHours;
            this.MayStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.MayExemptCode);
            RaisePropertyChanged("MayUnitsEnabled"); RaisePropertyChanged("MayUnitsDisplay"); RaisePropertyChanged("MayUnits");
            _juneUnits = sourceHours.JunAllocatedHours;
            this.JunStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.JunExemptCode);
            RaisePropertyChanged("JuneUnitsEnabled"); RaisePropertyChanged("JuneUnitsDisplay"); RaisePropertyChanged("JuneUnits");
            _julyUnits = sourceHours.JulAllocatedHours;
            this.JulStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.JulExemptCode);
            RaisePropertyChanged("JulyUnitsEnabled"); RaisePropertyChanged("JulyUnitsDisplay"); RaisePropertyChanged("JulyUnits");
            _augustUnits = sourceHours.AugAllocatedHours;
            this.AugStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.AugExemptCode);
            RaisePropertyChanged("AugustUnitsEnabled"); RaisePropertyChanged("AugustUnitsDisplay"); RaisePropertyChanged("AugustUnits");
            _septemberUnits = sourceHours.SepAllocatedHours;
            this.SepStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.SepExemptCode);
            RaisePropertyChanged("SeptemberUnitsEnabled"); RaisePropertyChanged("SeptemberUnitsDisplay"); RaisePropertyChanged("SeptemberUnits");
            _octoberUnits = sourceHours.OctAllocatedHours;
            this.OctStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.OctExemptCode);
            RaisePropertyChanged("OctoberUnitsEnabled"); RaisePropertyChanged("OctoberUnitsDisplay"); RaisePropertyChanged("OctoberUnits");
            _novemberUnits = sourceHours.NovAllocatedHours;
            this.NovStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.NovExemptCode);
            RaisePropertyChanged("NovemberUnitsEnabled"); RaisePropertyChanged("NovemberUnitsDisplay"); RaisePropertyChanged("NovemberUnits");
            _decemberUnits = sourceHours.DecAllocatedHours;
            this.DecStatus = CommonEnums.MapIntToACAExemptStatus(sourceHours.DecExemptCode);
            // Notifications are raised for all twelve months whether or not a given month's value
            // actually changed.
            RaisePropertyChanged("DecemberUnitsEnabled"); RaisePropertyChanged("DecemberUnitsDisplay"); RaisePropertyChanged("DecemberUnits");

            //...finally notify our subscribers that all of the count have changed.
            OnTotalsUpdated();
        }

        /// <summary>
        /// Replaces the existing source ACA Hours entry with a new source entry.  The existing source is discarded.
        /// </summary>
        /// <param name="sourceHours">A copy of the existing source with updated values.</param>
        /// <remarks>
        /// Use this method to replace the Source Hours with an updated version.  The typical pattern is to use the Clone method on the existing member and updated values on the clone.
        /// </remarks>
        public void ReplaceSourceHoursAndResetStatus(PREmpAllocatedHours sourceHours)
        {
            //No point in replacing the hours with a null object.  The cloned object can have an ID of 0 if changes are not saved to database.
            if (sourceHours == null) return;

            // A month is touched only when its stored units differ from the new record by exact
            // comparison. An unchanged month keeps its current status, even one set by hand.
            // Unlike ReplaceSourceHours, this method reads the record but does not keep it as
            // SourceHours.
            if (this._januaryUnits != sourceHours.JanAllocatedHours)
            {
                // The status is derived from hours alone: 130 or more means Fulltime, anything
                // less means NotExempt. Any exempt or not-working status is therefore cleared for
                // a month whose hours changed. Example: 150 hours gives Fulltime and 80 gives
                // NotExempt.
                this.JanStatus = sourceHours.JanAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                // Units are capped at 130: 150 becomes 130 and 80 stays 80. The comparison above
                // uses the uncapped record value, so a record holding 150 differs from the stored
                // 130 on every later call and the month is processed again.
                _januaryUnits = sourceHours.JanAllocatedHours >= 130 ? 130 : sourceHours.JanAllocatedHours;
                // Unlike ReplaceSourceHours, the month's status name is raised as well, because
                // the status may have just changed.
                RaisePropertyChanged("JanuaryUnitsEnabled"); RaisePropertyChanged("JanuaryUnitsDisplay"); RaisePropertyChanged("JanuaryUnits"); RaisePropertyChanged("JanStatus");
            }

            // Same rule as January: compare exactly, derive Fulltime or NotExempt at the 130
            // threshold, cap the units, then notify.
            if (this._februaryUnits != sourceHours.FebAllocatedHours)
            {
                this.FebStatus = sourceHours.FebAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                _februaryUnits = sourceHours.FebAllocatedHours >= 130 ? 130 : sourceHours.FebAllocatedHours;
                RaisePropertyChanged("FebruaryUnitsEnabled"); RaisePropertyChanged("FebruaryUnitsDisplay"); RaisePropertyChanged("FebruaryUnits"); RaisePropertyChanged("FebStatus");
            }

            // March follows the January rule; for example, 129.5 hours stays 129.5 units with
            // status NotExempt.
            if (this._marchUnits != sourceHours.MarAllocatedHours)
            {
                this.MarStatus = sourceHours.MarAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                _marchUnits = sourceHours.MarAllocatedHours >= 130 ? 130 : sourceHours.MarAllocatedHours;
                RaisePropertyChanged("MarchUnitsEnabled"); RaisePropertyChanged("MarchUnitsDisplay"); RaisePropertyChanged("MarchUnits"); RaisePropertyChanged("MarStatus");
            }

            // April follows the January rule; exactly 130 hours counts as Fulltime because the
            // test is greater-or-equal.
            if (this._aprilUnits != sourceHours.AprAllocatedHours)
            {
                this.AprStatus = sourceHours.AprAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                _aprilUnits = sourceHours.AprAllocatedHours >= 130 ? 130 : sourceHours.AprAllocatedHours;
                RaisePropertyChanged("AprilUnitsEnabled"); RaisePropertyChanged("AprilUnitsDisplay"); RaisePropertyChanged("AprilUnits"); RaisePropertyChanged("AprStatus");
            }

            // May follows the January rule.
            if (this._mayUnits != sourceHours.MayAllocatedHours)
            {
                this.MayStatus = sourceHours.MayAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                _mayUnits = sourceHours.MayAllocatedHours >= 130 ? 130 : sourceHours.MayAllocatedHours;
                RaisePropertyChanged("MayUnitsEnabled"); RaisePropertyChanged("MayUnitsDisplay"); RaisePropertyChanged("MayUnits"); RaisePropertyChanged("MayStatus");
            }

            // June follows the January rule.
            if (this._juneUnits != sourceHours.JunAllocatedHours)
            {
                this.JunStatus = sourceHours.JunAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                _juneUnits = sourceHours.JunAllocatedHours >= 130 ? 130 : sourceHours.JunAllocatedHours;
                RaisePropertyChanged("JuneUnitsEnabled"); RaisePropertyChanged("JuneUnitsDisplay"); RaisePropertyChanged("JuneUnits"); RaisePropertyChanged("JunStatus");
            }

            // July follows the January rule.
            if (this._julyUnits != sourceHours.JulAllocatedHours)
            {
                this.JulStatus = sourceHours.JulAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                _julyUnits = sourceHours.JulAllocatedHours >= 130 ? 130 : sourceHours.JulAllocatedHours;
                RaisePropertyChanged("JulyUnitsEnabled"); RaisePropertyChanged("JulyUnitsDisplay"); RaisePropertyChanged("JulyUnits"); RaisePropertyChanged("JulStatus");
            }

            // August follows the January rule.
            if (this._augustUnits != sourceHours.AugAllocatedHours)
            {
                this.AugStatus = sourceHours.AugAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                _augustUnits = sourceHours.AugAllocatedHours >= 130 ? 130 : sourceHours.AugAllocatedHours;
                RaisePropertyChanged("AugustUnitsEnabled"); RaisePropertyChanged("AugustUnitsDisplay"); RaisePropertyChanged("AugustUnits"); RaisePropertyChanged("AugStatus");
            }

            // September follows the January rule.
            if (this._septemberUnits != sourceHours.SepAllocatedHours)
            {
                this.SepStatus = sourceHours.SepAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                _septemberUnits = sourceHours.SepAllocatedHours >= 130 ? 130 : sourceHours.SepAllocatedHours;
                RaisePropertyChanged("SeptemberUnitsEnabled"); RaisePropertyChanged("SeptemberUnitsDisplay"); RaisePropertyChanged("SeptemberUnits"); RaisePropertyChanged("SepStatus");
            }

            // October follows the January rule.
            if (this._octoberUnits != sourceHours.OctAllocatedHours)
            {
                this.OctStatus = sourceHours.OctAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                _octoberUnits = sourceHours.OctAllocatedHours >= 130 ? 130 : sourceHours.OctAllocatedHours;
                RaisePropertyChanged("OctoberUnitsEnabled"); RaisePropertyChanged("OctoberUnitsDisplay"); RaisePropertyChanged("OctoberUnits"); RaisePropertyChanged("OctStatus");
            }

            // November follows the January rule.
            if (this._novemberUnits != sourceHours.NovAllocatedHours)
            {
                this.NovStatus = sourceHours.NovAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                _novemberUnits = sourceHours.NovAllocatedHours >= 130 ? 130 : sourceHours.NovAllocatedHours;
                RaisePropertyChanged("NovemberUnitsEnabled"); RaisePropertyChanged("NovemberUnitsDisplay"); RaisePropertyChanged("NovemberUnits"); RaisePropertyChanged("NovStatus");
            }

            // December is the last month checked. OnTotalsUpdated then runs once for the whole
            // call, even when no month differed.
            if (this._decemberUnits != sourceHours.DecAllocatedHours)
            {
                this.DecStatus = sourceHours.DecAllocatedHours >= 130 ? AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime : AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
                _decemberUnits = sourceHours.DecAllocatedHours >= 130 ? 130 : sourceHours.DecAllocatedHours;
                RaisePropertyChanged("DecemberUnitsEnabled"); RaisePropertyChanged("DecemberUnitsDisplay"); RaisePropertyChanged("DecemberUnits"); RaisePropertyChanged("DecStatus");
            }

            //...finally notify our subscribers that all of the count have changed.
            OnTotalsUpdated();
        }

        /// <summary>
        /// Returns true if the current state of the view model differs from the original state.
        /// </summary>
        /// <returns></returns>
        public bool HasChanges()
        {
            // With no source record there is nothing to match, so the model counts as changed; a
            // newly created allocation is therefore always reported as changed.
            if (SourceHours == null) return true;

            // Only the twelve unit counts are compared. Status, the code indexes, the premium
            // share and the names play no part. Values are compared through AcctgMath.IsNotEqual
            // rather than !=, and the first differing month returns true without checking the
            // rest.
            if (AcctgMath.IsNotEqual(SourceHours.JanAllocatedHours, this.JanuaryUnits)) return true;
            if (AcctgMath.IsNotEqual(SourceHours.FebAllocatedHours, this.FebruaryUnits)) return true;
            if (AcctgMath.IsNotEqual(SourceHours.MarAllocatedHours, this.MarchUnits)) return true;
            if (AcctgMath.IsNotEqual(SourceHours.AprAllocatedHours, this.AprilUnits)) return true;
            if (AcctgMath.IsNotEqual(SourceHours.MayAllocatedHours, this.MayUnits)) return true;
            if (AcctgMath.IsNotEqual(SourceHours.JunAllocatedHours, this.JuneUnits)) return true;
            if (AcctgMath.IsNotEqual(SourceHours.JulAllocatedHours, this.JulyUnits)) return true;
            if (AcctgMath.IsNotEqual(SourceHours.AugAllocatedHours, this.AugustUnits)) return true;
            if (AcctgMath.IsNotEqual(SourceHours.SepAllocatedHours, this.SeptemberUnits)) return true;
            if (AcctgMath.IsNotEqual(SourceHours.OctAllocatedHours, this.OctoberUnits)) return true;
            if (AcctgMath.IsNotEqual(SourceHours.NovAllocatedHours, this.NovemberUnits)) return true;
            if (AcctgMath.IsNotEqual(SourceHours.DecAllocatedHours, this.DecemberUnits)) return true;

            // All twelve months matched the source.
            return false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read-only; the employee cannot be swapped after construction.
        /// </summary>
        public PREmployee SourceEmployee
        {
            get { return this._sourceEmployee; }
        }

        /// <summary>
        /// Read-only here; ReplaceSourceHours is the only member that replaces the record.
        /// </summary>
        public PREmpAllocatedHours SourceHours
        {
            get { return this._sourceHours; }
        }

        /// <summary>
        /// Filled only from a prior-year record, and only when no current-year record was given.
        /// </summary>
        public bool PriorYrEnrolledInSelfInsuredHealthcare
        {
            get { return _priorYrEnrolledInSelfInsuredHealthcare; }
        }

        /// <summary>
        /// Changing this updates only the local copy and raises Employee; the value in
        /// SourceEmployee is left as it was.
        /// </summary>
        public string Employee
        {
            get { return this._employee; }
            set
            {
                if (value != this._employee)
                {
                    this._employee = value;
                    RaisePropertyChanged("Employee");
                }
            }
        }

        /// <summary>
        /// Same pattern as Employee: a local copy with change notification only when the value
        /// differs.
        /// </summary>
        public string EmployeeName
        {
            get { return this._employeeName; }
            set
            {
                if (value != this._employeeName)
                {
                    this._employeeName = value;
                    RaisePropertyChanged("EmployeeName");
                }
            }
        }

        /// <summary>
        /// Sums all twelve months, counting a Fulltime month as 130 no matter what its raw units
        /// hold. Only Fulltime is substituted; every other status, exempt ones included, adds its
        /// raw units. Example: January Fulltime with 90 stored, February NotExempt with 40, and
        /// every other month 0 gives 130 + 40 = 170.
        /// </summary>
        public double AllocatedUnits
        {
            get
            {
                //Sum the units for each month, if month status is Fulltime set unit count to 130.0
                _allocatedUnits = (this.JanStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.JanuaryUnits)
                    + (this.FebStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.FebruaryUnits)
                    + (this.MarStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.MarchUnits)
                    + (this.AprStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.AprilUnits)
                    + (this.MayStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.MayUnits)
                    + (this.JunStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.JuneUnits)
                    + (this.JulStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.JulyUnits)
                    + (this.AugStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.AugustUnits)
                    + (this.SepStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.SeptemberUnits)
                    + (this.OctStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.OctoberUnits)
                    + (this.NovStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.NovemberUnits)
                    + (this.DecStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime ? 130.0 : this.DecemberUnits);
                // Only OnTotalsUpdated raises AllocatedUnits, so bound views refresh the total
                // only after a units setter runs or a Replace method is called, and not after a
                // status is assigned directly.
                return _allocatedUnits;
            }
        }

        /// <summary>
        /// A zero-based index shifted from SourceEmployee.ACAExempt in the constructor. Setting it
        /// raises only its own name; no month status is recomputed.
        /// </summary>
        public int ACAExemptIndex
        {
            get { return this._acaExemptIndex; }
            set
            {
                if (value != this._acaExemptIndex)
                {
                    this._acaExemptIndex = value;
                    RaisePropertyChanged("ACAExemptIndex");
                }
            }
        }

        /// <summary>
        /// A zero-based index derived from ACASafeHarborCode minus one; changing it only notifies.
        /// </summary>
        public int ACASafeHarborCodeIndex
        {
            get { return this._acaSafeHarborCodeIndex; }
            set
            {
                if (value != this._acaSafeHarborCodeIndex)
                {
                    this._acaSafeHarborCodeIndex = value;
                    RaisePropertyChanged("ACASafeHarborCodeIndex");
                }
            }
        }

        /// <summary>
        /// A zero-based index derived from ACACoverageCode minus one; changing it only notifies.
        /// </summary>
        public int ACACoverageCodeIndex
        {
            get { return this._acaCoverageCodeIndex; }
            set
            {
                if (value != this._acaCoverageCodeIndex)
                {
                    this._acaCoverageCodeIndex = value;
                    RaisePropertyChanged("ACACoverageCodeIndex");
                }
            }
        }

        /// <summary>
        /// Uses AcctgMath.IsNotEqual rather than != for the double comparison, like the unit
        /// setters. It does not call OnTotalsUpdated because the premium share is not part of
        /// AllocatedUnits.
        /// </summary>
        public double ACAPremiumShare
        {
            get { return this._acaPremiumShare; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._acaPremiumShare))
                {
                    this._acaPremiumShare = value;
                    RaisePropertyChanged("ACAPremiumShare");
                }
            }
        }

        /// <summary>
        /// The setter stores the raw count whatever the month's status is. Display is raised
        /// because it returns these units for NotExempt months. OnTotalsUpdated then refreshes
        /// AllocatedUnits and raises TotalsUpdated. Enabled is not raised, because the status has
        /// not changed.
        /// </summary>
        public double JanuaryUnits
        {
            get { return this._januaryUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._januaryUnits))
                {
                    this._januaryUnits = value;
                    RaisePropertyChanged("JanuaryUnits");
                    RaisePropertyChanged("JanuaryUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// Only NotExempt months are editable. Fulltime, each exempt status and NotWorking lock the
        /// field, and so does any other mapped value.
        /// </summary>
        public bool JanuaryUnitsEnabled
        {
            get
            {
                return this.JanStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Shows what the month counts as rather than what is stored. Example: a Fulltime month
        /// with 90 stored shows 130, an ExemptSeasonal month with 90 shows 0, and a NotExempt month
        /// with 90 shows 90.
        /// </summary>
        public double JanuaryUnitsDisplay
        {
            get
            {
                switch (this.JanStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    // Any status not named above also shows the raw units.
                    default:
                        return this._januaryUnits;
                }
            }
        }

        /// <summary>
        /// February follows JanuaryUnits: store the raw value, refresh Display, then the totals.
        /// </summary>
        public double FebruaryUnits
        {
            get { return this._februaryUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._februaryUnits))
                {
                    this._februaryUnits = value;
                    RaisePropertyChanged("FebruaryUnits");
                    RaisePropertyChanged("FebruaryUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// February is editable only when its status is NotExempt.
        /// </summary>
        public bool FebruaryUnitsEnabled
        {
            get
            {
                return this.FebStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Same mapping as January: Fulltime shows 130, exempt and not-working show 0, everything
        /// else shows the raw units.
        /// </summary>
        public double FebruaryUnitsDisplay
        {
            get
            {
                switch (this.FebStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    default:
                        return this._februaryUnits;
                }
            }
        }

        /// <summary>
        /// March follows JanuaryUnits: store the raw value, refresh Display, then the totals.
        /// </summary>
        public double MarchUnits
        {
            get { return this._marchUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._marchUnits))
                {
                    this._marchUnits = value;
                    RaisePropertyChanged("MarchUnits");
                    RaisePropertyChanged("MarchUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// March is editable only when its status is NotExempt.
        /// </summary>
        public bool MarchUnitsEnabled
        {
            get
            {
                return this.MarStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Same mapping as January, based on MarStatus.
        /// </summary>
        public double MarchUnitsDisplay
        {
            get
            {
                switch (this.MarStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    default:
                        return this._marchUnits;
                }
            }
        }

        /// <summary>
        /// April follows JanuaryUnits.
        /// </summary>
        public double AprilUnits
        {
            get { return this._aprilUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._aprilUnits))
                {
                    this._aprilUnits = value;
                    RaisePropertyChanged("AprilUnits");
                    RaisePropertyChanged("AprilUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// April is editable only when its status is NotExempt.
        /// </summary>
        public bool AprilUnitsEnabled
        {
            get
            {
                return this.AprStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Same mapping as January, based on AprStatus.
        /// </summary>
        public double AprilUnitsDisplay
        {
            get
            {
                switch (this.AprStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    default:
                        return this._aprilUnits;
                }
            }
        }

        /// <summary>
        /// May follows JanuaryUnits.
        /// </summary>
        public double MayUnits
        {
            get { return this._mayUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._mayUnits))
                {
                    this._mayUnits = value;
                    RaisePropertyChanged("MayUnits");
                    RaisePropertyChanged("MayUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// May is editable only when its status is NotExempt.
        /// </summary>
        public bool MayUnitsEnabled
        {
            get
            {
                return this.MayStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Same mapping as January, based on MayStatus.
        /// </summary>
        public double MayUnitsDisplay
        {
            get
            {
                switch (this.MayStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    default:
                        return this._mayUnits;
                }
            }
        }

        /// <summary>
        /// June follows JanuaryUnits.
        /// </summary>
        public double JuneUnits
        {
            get { return this._juneUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._juneUnits))
                {
                    this._juneUnits = value;
                    RaisePropertyChanged("JuneUnits");
                    RaisePropertyChanged("JuneUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// June is editable only when its status is NotExempt.
        /// </summary>
        public bool JuneUnitsEnabled
        {
            get
            {
                return this.JunStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Same mapping as January, based on JunStatus.
        /// </summary>
        public double JuneUnitsDisplay
        {
            get
            {
                switch (this.JunStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    default:
                        return this._juneUnits;
                }
            }
        }

        /// <summary>
        /// July follows JanuaryUnits.
        /// </summary>
        public double JulyUnits
        {
            get { return this._julyUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._julyUnits))
                {
                    this._julyUnits = value;
                    RaisePropertyChanged("JulyUnits");
                    RaisePropertyChanged("JulyUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// July is editable only when its status is NotExempt.
        /// </summary>
        public bool JulyUnitsEnabled
        {
            get
            {
                return this.JulStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Same mapping as January, based on JulStatus.
        /// </summary>
        public double JulyUnitsDisplay
        {
            get
            {
                switch (this.JulStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    default:
                        return this._julyUnits;
                }
            }
        }

        /// <summary>
        /// August follows JanuaryUnits.
        /// </summary>
        public double AugustUnits
        {
            get { return this._augustUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._augustUnits))
                {
                    this._augustUnits = value;
                    RaisePropertyChanged("AugustUnits");
                    RaisePropertyChanged("AugustUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// August is editable only when its status is NotExempt.
        /// </summary>
        public bool AugustUnitsEnabled
        {
            get
            {
                return this.AugStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Same mapping as January, based on AugStatus.
        /// </summary>
        public double AugustUnitsDisplay
        {
            get
            {
                switch (this.AugStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    default:
                        return this._augustUnits;
                }
            }
        }

        /// <summary>
        /// September follows JanuaryUnits.
        /// </summary>
        public double SeptemberUnits
        {
            get { return this._septemberUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._septemberUnits))
                {
                    this._septemberUnits = value;
                    RaisePropertyChanged("SeptemberUnits");
                    RaisePropertyChanged("SeptemberUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// September is editable only when its status is NotExempt.
        /// </summary>
        public bool SeptemberUnitsEnabled
        {
            get
            {
                return this.SepStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Same mapping as January, based on SepStatus.
        /// </summary>
        public double SeptemberUnitsDisplay
        {
            get
            {
                switch (this.SepStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    default:
                        return this._septemberUnits;
                }
            }
        }

        /// <summary>
        /// October follows JanuaryUnits.
        /// </summary>
        public double OctoberUnits
        {
            get { return this._octoberUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._octoberUnits))
                {
                    this._octoberUnits = value;
                    RaisePropertyChanged("OctoberUnits");
                    RaisePropertyChanged("OctoberUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// October is editable only when its status is NotExempt.
        /// </summary>
        public bool OctoberUnitsEnabled
        {
            get
            {
                return this.OctStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Same mapping as January, based on OctStatus.
        /// </summary>
        public double OctoberUnitsDisplay
        {
            get
            {
                switch (this.OctStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    default:
                        return this._octoberUnits;
                }
            }
        }

        /// <summary>
        /// November follows JanuaryUnits.
        /// </summary>
        public double NovemberUnits
        {
            get { return this._novemberUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._novemberUnits))
                {
                    this._novemberUnits = value;
                    RaisePropertyChanged("NovemberUnits");
                    RaisePropertyChanged("NovemberUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// November is editable only when its status is NotExempt.
        /// </summary>
        public bool NovemberUnitsEnabled
        {
            get
            {
                return this.NovStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Same mapping as January, based on NovStatus.
        /// </summary>
        public double NovemberUnitsDisplay
        {
            get
            {
                switch (this.NovStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    default:
                        return this._novemberUnits;
                }
            }
        }

        /// <summary>
        /// December follows JanuaryUnits and is the last month to feed OnTotalsUpdated.
        /// </summary>
        public double DecemberUnits
        {
            get { return this._decemberUnits; }
            set
            {
                if (AcctgMath.IsNotEqual(value, this._decemberUnits))
                {
                    this._decemberUnits = value;
                    RaisePropertyChanged("DecemberUnits");
                    RaisePropertyChanged("DecemberUnitsDisplay");
                    OnTotalsUpdated();
                }
            }
        }
        /// <summary>
        /// December is editable only when its status is NotExempt.
        /// </summary>
        public bool DecemberUnitsEnabled
        {
            get
            {
                return this.DecStatus == AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt;
            }
        }
        /// <summary>
        /// Same mapping as January, based on DecStatus. Even when this shows 130 for a Fulltime
        /// month, the raw December units may still hold any number.
        /// </summary>
        public double DecemberUnitsDisplay
        {
            get
            {
                switch (this.DecStatus)
                {
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.Fulltime:
                        return 130.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptEmployer:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptRelative:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.ExemptSeasonal:
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotWorking:
                        return 0.0;
                    case ViewModel.AffordableCareActHourAllocationsViewModel.ACAExemptStatus.NotExempt:
                    default:
                        return this._decemberUnits;
                }
            }
        }
        #endregion

        /// <summary>
        /// Raises the TotalsUpdated event, if listeners are configured.
        /// </summary>
        /// <remarks>
        /// The TotalsUpdated event is raised when the Total Hours Worked are calculated.  Total Hours Worked are calculated when a change is made to a month's Status or Units and the Allocated Units should be raised.
        /// </remarks>
        private void OnTotalsUpdated()
        {
            //Update the Allocated Units prior to notifying listeners.
            RaisePropertyChanged("AllocatedUnits");

            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot leave a null reference to invoke.
            EventHandler tempEvent = TotalsUpdated;
            // The sender is this view model, so a listener handling many employees can tell whose
            // totals changed, and can read the already refreshed AllocatedUnits.
            if (tempEvent != null) tempEvent(this, EventArgs.Empty);
        }
    }

    #endregion
}
