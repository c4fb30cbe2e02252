using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore;
using VelreLor.MvvmInfrastructure.ViewModels;
using Entities = VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingUI.AffordableCareAct.ViewModel
{
    /// <summary>
    /// ViewModel representation of either the ACA Status (Exempt), applicable Safe Harbor, or Coverage Code code, or the employee share of premium, for a given Employee for a given Year
    /// </summary>
    public class EmployeeInformationMonthViewModel : ViewModelBase
    {
        EmployeeInformationType itemType;
        IList<string> itemList;
        int itemListIndex;
        double itemValue;

        /// <summary>
        /// Creates an EmployeeInformationMonthViewModel with the ability to select from the provided list and, optionally, keep up with the employee share of premium. 
        /// </summary>
        public EmployeeInformationMonthViewModel(EmployeeInformationType itemInformationTypeType, IList<string> list, int listIndex, double value)
        {
            if (list == null)
                throw new ArgumentNullException(nameof(list));

            // An index of -1 is allowed and means no selection; any other index must fall inside
            // the list.
            if (listIndex < -1 || listIndex >= list.Count)
                throw new ArgumentOutOfRangeException(nameof(listIndex));

            itemType = itemInformationTypeType;
            itemList = list;
            itemListIndex = listIndex;
            itemValue = value;

            // Chaining starts out false, so a plain set is ignored when the value is unchanged.
            Chaining = false;
        }

        /// <summary>
        /// The current list of possible codes, the active one of which corresponds to the current list index
        /// </summary>
        public IList<string> ItemList => itemList;

        /// <summary>
        /// Gets or sets the index into <see cref="ItemList"/> which corresponds to the selected code. A value of -1 indicates that nothing is selected.
        /// </summary>
        public int ItemListIndex
        {
            get => itemListIndex;
            set
            {
                // While Chaining is set, an equal value still raises change notifications, so the
                // update keeps moving to later months even when this month already matches. An
                // out-of-range index is silently ignored rather than thrown.
                if (Chaining || (value != itemListIndex))
                {
                    if (value < -1 || value >= itemList.Count)
                        return;

                    itemListIndex = value;
                    RaisePropertyChanged();
                    // The display value depends on the index, so its binding must be refreshed as
                    // well.
                    RaisePropertyChanged(nameof(ItemDisplayValue));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value representing, for those which have an employee share of premium, the amount contributed by the employee. If <see cref="EmployeeInformationType"/> is 
        /// <see cref="EmployeeInformationType.ACAPremiumShare"/> and the user modifies it, by default, the value is updated throughout all months for the current Employee and year.
        /// </summary>
        public double ItemValue
        {
            get => itemValue;
            set
            {
                // The comparison goes through AcctgMath.IsNotEqual instead of ==, so values
                // differing only by tiny floating-point amounts are treated as unchanged.
                if (Chaining || AcctgMath.IsNotEqual(value, itemValue))
                {
                    itemValue = value;
                    RaisePropertyChanged();
                    RaisePropertyChanged(nameof(ItemDisplayValue));
                }
            }
        }

        /// <summary>
        /// Gets a read-only value returning either the employee share of premium, or the currently selected item if it is not that share
        /// </summary>
        public string ItemDisplayValue => itemType == EmployeeInformationType.ACAPremiumShare ? string.Format(CultureInfo.InvariantCulture, "{0:f2}", itemValue) : (ItemListIndex < 0 ? string.Empty : ItemList[ItemListIndex]);

        /// <summary>
        /// A value indicating the object binding is synchronizing the list index and value between months
        /// </summary>
        public bool Chaining { get; set; }
    }

    /// <summary>
    /// ViewModel representation of either the ACA Status (Exempt), applicable Safe Harbor, or Coverage Code code, or the employee share of premium, for a given Employee for a given Year
    /// </summary>
    public class EmployeeInformationViewModel : ViewModelBase
    {
        EmployeeInformationType informationType;
        AffordableCareActHourAllocationsViewModel mainViewModel;
        AffordableCareActHourAllocationViewModel allocationViewModel;

        /// <summary>
        /// Creates an EmployeeInformationViewModel holding one EmployeeInformationMonthViewModel per month, chained so that a change in one month carries on to the following months. 
        /// </summary>
        public EmployeeInformationViewModel(EmployeeInformationType informationType,
            AffordableCareActHourAllocationsViewModel mainViewModel, AffordableCareActHourAllocationViewModel allocationViewModel)
        {
            if (mainViewModel == null)
                throw new ArgumentNullException(nameof(mainViewModel));

            if (allocationViewModel == null)
                throw new ArgumentNullException(nameof(allocationViewModel));

            this.informationType = informationType;
            this.mainViewModel = mainViewModel;
            this.allocationViewModel = allocationViewModel;

            // The premium share type has no code list, so it keeps this empty list, and its months
            // always use index -1.
            IList<string> list = new List<string>();
            switch (informationType)
            {
                case EmployeeInformationType.ACAStatus:
                    list = this.mainViewModel.StatusCodes;
                    break;
                case EmployeeInformationType.ACASafeHarbor:
                    list = this.mainViewModel.SafeHarborCodes;
                    break;
                case EmployeeInformationType.ACACoverage:
                    list = this.mainViewModel.CoverageCodes;
                    break;
            }

            // When stored hours exist, each month loads its own saved code. Otherwise every month
            // starts from the single default held on the allocation view model.
            var hours = this.allocationViewModel.SourceHours;
            if (hours != null)
            {
                switch (informationType)
                {
                    case EmployeeInformationType.ACAStatus:
                        // The stored codes are one-based with 0 meaning none, so subtracting 1
                        // gives a list index. For example, stored 3 selects ItemList[2], and
                        // stored 0 gives -1. A stored code larger than the list count makes the
                        // month constructor throw.
                        January = new EmployeeInformationMonthViewModel(informationType, list, hours.JanExemptCode - 1, 0);
                        February = new EmployeeInformationMonthViewModel(informationType, list, hours.FebExemptCode - 1, 0);
                        March = new EmployeeInformationMonthViewModel(informationType, list, hours.MarExemptCode - 1, 0);
                        April = new EmployeeInformationMonthViewModel(informationType, list, hours.AprExemptCode - 1, 0);
                        May = new EmployeeInformationMonthViewModel(informationType, list, hours.MayExemptCode - 1, 0);
                        June = new EmployeeInformationMonthViewModel(informationType, list, hours.JunExemptCode - 1, 0);
                        July = new EmployeeInformationMonthViewModel(informationType, list, hours.JulExemptCode - 1, 0);
                        August = new EmployeeInformationMonthViewModel(informationType, list, hours.AugExemptCode - 1, 0);
                        September = new EmployeeInformationMonthViewModel(informationType, list, hours.SepExemptCode - 1, 0);
                        October = new EmployeeInformationMonthViewModel(informationType, list, hours.OctExemptCode - 1, 0);
                        November = new EmployeeInformationMonthViewModel(informationType, list, hours.NovExemptCode - 1, 0);
                        December = new EmployeeInformationMonthViewModel(informationType, list, hours.DecExemptCode - 1, 0);
                        break;
                    case EmployeeInformationType.ACASafeHarbor:
                        January = new EmployeeInformationMonthViewModel(informationType, list, hours.JanSafeHarborCode - 1, 0);
                        February = new EmployeeInformationMonthViewModel(informationType, list, hours.FebSafeHarborCode - 1, 0);
                        March = new EmployeeInformationMonthViewModel(informationType, list, hours.MarSafeHarborCode - 1, 0);
                        April = new EmployeeInformationMonthViewModel(informationType, list, hours.AprSafeHarborCode - 1, 0);
                        May = new EmployeeInformationMonthViewModel(informationType, list, hours.MaySafeHarborCode - 1, 0);
                        June = new EmployeeInformationMonthViewModel(informationType, list, hours.JunSafeHarborCode - 1, 0);
                        July = new EmployeeInformationMonthViewModel(informationType, list, hours.JulSafeHarborCode - 1, 0);
                        August = new EmployeeInformationMonthViewModel(informationType, list, hours.AugSafeHarborCode - 1, 0);
                        September = new EmployeeInformationMonthViewModel(informationType, list, hours.SepSafeHarborCode - 1, 0);
                        October = new EmployeeInformationMonthViewModel(informationType, list, hours.OctSafeHarborCode - 1, 0);
                        November = new EmployeeInformationMonthViewModel(informationType, list, hours.NovSafeHarborCode - 1, 0);
                        December = new EmployeeInformationMonthViewModel(informationType, list, hours.DecSafeHarborCode - 1, 0);
                        break;
                    case EmployeeInformationType.ACACoverage:
                        January = new EmployeeInformationMonthViewModel(informationType, list, hours.JanCoverageCode - 1, 0);
                        February = new EmployeeInformationMonthViewModel(informationType, list, hours.FebCoverageCode - 1, 0);
                        March = new EmployeeInformationMonthViewModel(informationType, list, hours.MarCoverageCode - 1, 0);
                        April = new EmployeeInformationMonthViewModel(informationType, list, hours.AprCoverageCode - 1, 0);
                        May = new EmployeeInformationMonthViewModel(informationType, list, hours.MayCoverageCode - 1, 0);
                        June = new EmployeeInformationMonthViewModel(informationType, list, hours.JunCoverageCode - 1, 0);
                        July = new EmployeeInformationMonthViewModel(informationType, list, hours.JulCoverageCode - 1, 0);
                        August = new EmployeeInformationMonthViewModel(informationType, list, hours.AugCoverageCode - 1, 0);
                        September = new EmployeeInformationMonthViewModel(informationType, list, hours.SepCoverageCode - 1, 0);
                        October = new EmployeeInformationMonthViewModel(informationType, list, hours.OctCoverageCode - 1, 0);
                        November = new EmployeeInformationMonthViewModel(informationType, list, hours.NovCoverageCode - 1, 0);
                        December = new EmployeeInformationMonthViewModel(informationType, list, hours.DecCoverageCode - 1, 0);
                        break;
                    case EmployeeInformationType.ACAPremiumShare:
                        January = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.JanPremiumShare);
                        February = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.FebPremiumShare);
                        March = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.MarPremiumShare);
                        April = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.AprPremiumShare);
                        May = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.MayPremiumShare);
                        June = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.JunPremiumShare);
                        July = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.JulPremiumShare);
                        August = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.AugPremiumShare);
                        September = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.SepPremiumShare);
                        October = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.OctPremiumShare);
                        November = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.NovPremiumShare);
                        December = new EmployeeInformationMonthViewModel(informationType, list, -1, hours.DecPremiumShare);
                        break;
                }
            }
            else
            {
                int index = -1;
                double value = 0;
                switch (informationType)
                {
                    case EmployeeInformationType.ACAStatus:
                        index = this.allocationViewModel.ACAExemptIndex;
                        break;
                    case EmployeeInformationType.ACASafeHarbor:
                        index = this.allocationViewModel.ACASafeHarborCodeIndex;
                        break;
                    case EmployeeInformationType.ACACoverage:
                        index = this.allocationViewModel.ACACoverageCodeIndex;
                        break;
                    case EmployeeInformationType.ACAPremiumShare:
                        value = this.allocationViewModel.ACAPremiumShare;
                        break;
                }

                // With no stored hours, all twelve months share the same starting index and value.
                January = new EmployeeInformationMonthViewModel(informationType, list, index, value);
                February = new EmployeeInformationMonthViewModel(informationType, list, index, value);
                March = new EmployeeInformationMonthViewModel(informationType, list, index, value);
                April = new EmployeeInformationMonthViewModel(informationType, list, index, value);
                May = new EmployeeInformationMonthViewModel(informationType, list, index, value);
                June = new EmployeeInformationMonthViewModel(informationType, list, index, value);
                July = new EmployeeInformationMonthViewModel(informationType, list, index, value);
                August = new EmployeeInformationMonthViewModel(informationType, list, index, value);
                September = new EmployeeInformationMonthViewModel(informationType, list, index, value);
                October = new EmployeeInformationMonthViewModel(informationType, list, index, value);
                November = new EmployeeInformationMonthViewModel(informationType, list, index, value);
                December = new EmployeeInformationMonthViewModel(informationType, list, index, value);
            }

            // The handler is wired after all twelve months are built, so the initial loading above
            // does not cascade.
            Action<EmployeeInformationMonthViewModel, EmployeeInformationMonthViewModel> makeChain = 
            (a, b) =>
            {
                // A change in month a is copied into month b. Because b then raises its own
                // notifications, the change keeps moving forward to December; earlier months are
                // never touched.
                a.PropertyChanged += (pO, pE) =>
                {
                    if (pE.PropertyName == nameof(EmployeeInformationMonthViewModel.ItemValue))
                    {
                        // Chaining is held true only around the copy, so b re-raises even when its
                        // value already matches. This keeps the whole chain aligned with the
                        // edited month; only direct edits are skipped when unchanged.
                        b.Chaining = true;
                        b.ItemValue = a.ItemValue;
                        b.Chaining = false;
                    }
                    else if (pE.PropertyName == nameof(EmployeeInformationMonthViewModel.ItemListIndex))
                    {
                        b.Chaining = true;
                        b.ItemListIndex = a.ItemListIndex;
                        b.Chaining = false;
                    }
                };
            };

            // The links run one way only, January toward December, so editing a month overwrites
            // every later month and leaves earlier ones alone.
            makeChain(January, February);
            makeChain(February, March);
            makeChain(March, April);
            makeChain(April, May);
            makeChain(May, June);
            makeChain(June, July);
            makeChain(July, August);
            makeChain(August, September);
            makeChain(September, October);
            makeChain(October, November);
            makeChain(November, December);
        }

        /// <summary>
        /// A descriptive title corresponding to <see cref="EmployeeInformationType"/>
        /// </summary>
        public string Description
        {
            // These titles are fixed English strings, not resource lookups, and any other type
            // returns an empty string.
            get
            {
                switch (informationType)
                {
                    case EmployeeInformationType.ACACoverage:
                        return "Offer of Coverage";
                    case EmployeeInformationType.ACAPremiumShare:
                        return "Employee Share of Premium";
                    case EmployeeInformationType.ACASafeHarbor:
                        return "Applicable Safe Harbor";
                    case EmployeeInformationType.ACAStatus:
                        return "ACA Exemption Status";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the type of information being edited
        /// </summary>
        public EmployeeInformationType EmployeeInformationType => informationType;

        /// <summary>
        /// Gets or sets the January employee information
        /// </summary>
        public EmployeeInformationMonthViewModel January { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="January"/> is numeric
        /// </summary>
        public bool JanuaryDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;

        /// <summary>
        /// Gets or sets the February employee information
        /// </summary>
        public EmployeeInformationMonthViewModel February { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="February"/> is numeric
        /// </summary>
        public bool FebruaryDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;

        /// <summary>
        /// Gets or sets the March employee information
        /// </summary>
        public EmployeeInformationMonthViewModel March { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="March"/> is numeric
        /// </summary>
        public bool MarchDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;

        /// <summary>
        /// Gets or sets the April employee information
        /// </summary>
        public EmployeeInformationMonthViewModel April { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="April"/> is numeric
        /// </summary>
        public bool AprilDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;

        /// <summary>
        /// Gets or sets the May employee information
        /// </summary>
        public EmployeeInformationMonthViewModel May { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="May"/> is numeric
        /// </summary>
        public bool MayDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;

        /// <summary>
        /// Gets or sets the June employee information
        /// </summary>
        public EmployeeInformationMonthViewModel June { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="June"/> is numeric
        /// </summary>
        public bool JuneDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;

        /// <summary>
        /// Gets or sets the July employee information
        /// </summary>
        public EmployeeInformationMonthViewModel July { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="July"/> is numeric
        /// </summary>
        public bool JulyDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;

        /// <summary>
        /// Gets or sets the August employee information
        /// </summary>
        public EmployeeInformationMonthViewModel August { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="August"/> is numeric
        /// </summary>
        public bool AugustDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;

        /// <summary>
        /// Gets or sets the September employee information
        /// </summary>
        public EmployeeInformationMonthViewModel September { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="September"/> is numeric
        /// </summary>
        public bool SeptemberDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;

        /// <summary>
        /// Gets or sets the October employee information
        /// </summary>
        public EmployeeInformationMonthViewModel October { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="October"/> is numeric
        /// </summary>
        public bool OctoberDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;

        /// <summary>
        /// Gets or sets the November employee information
        /// </summary>
        public EmployeeInformationMonthViewModel November { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="November"/> is numeric
        /// </summary>
        public bool NovemberDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;

        /// <summary>
        /// Gets or sets the December employee information
        /// </summary>
        public EmployeeInformationMonthViewModel December { get; set; }

        /// <summary>
        /// Gets a value indicating if the dispay value of <see cref="December"/> is numeric
        /// </summary>
        public bool DecemberDisplayValueNumeric => informationType == EmployeeInformationType.ACAPremiumShare;
    }
}
