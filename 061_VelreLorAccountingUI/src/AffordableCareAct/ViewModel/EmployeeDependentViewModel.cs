using System;
using Resources = VelreLor.AccountingUI.Properties.Resources;
using System.Runtime.CompilerServices;
using VelreLor.MvvmInfrastructure.ViewModels;
using Entities = VelreLor.AccountingCore.Entities;
using System.Globalization;

namespace VelreLor.AccountingUI.AffordableCareAct.ViewModel
{
    /// <summary>
    /// ViewModel representation of an employee dependent for ACA coverage reporting
    /// </summary>
    public class EmployeeDependentViewModel : ValidatableViewModelBase
    {
        Entities.PRMEmployeeACADependent sourceDependent;
        string name;
        DateTime? dob;

        /// <summary>
        /// Creates an EmployeeDependentViewModel with default values
        /// </summary>
        public EmployeeDependentViewModel()
        {

        }

        /// <summary>
        /// Creates an EmployeeDependentViewModel with the given values
        /// </summary>
        /// <param name="dependent">The PRMEmployeeACADependent from which to initially populate the properties, and which to populate as part of the Update operation</param>
        /// <param name="nameLength">The value to which to initialize the <see cref="NameLength"/> property</param>
        /// <exception cref="ArgumentNullException"><paramref name="dependent"/> is null</exception>
        public EmployeeDependentViewModel(Entities.PRMEmployeeACADependent dependent, ushort nameLength)
        {
            if (dependent == null)
                throw new ArgumentNullException(nameof(dependent));

            sourceDependent = dependent;
            Name = dependent.Dependent_Name;
            // A stored SSN of zero is shown as empty; any other value is left-padded to nine
            // digits, so 12345678 becomes "012345678".
            SSN = dependent.Dependent_SSN == 0 ? string.Empty : dependent.Dependent_SSN.ToString(CultureInfo.InvariantCulture).PadLeft(9, '0');
            DOB = dependent.Dependent_Date_Of_Birth;
            // Months are assigned January first, and each setter cascades its value forward, so
            // the later assignments overwrite what the cascade set and each month ends up with its
            // own stored flag.
            January = dependent.Jan_Coverage;
            February = dependent.Feb_Coverage;
            March = dependent.Mar_Coverage;
            April = dependent.Apr_Coverage;
            May = dependent.May_Coverage;
            June = dependent.Jun_Coverage;
            July = dependent.Jul_Coverage;
            August = dependent.Aug_Coverage;
            September = dependent.Sep_Coverage;
            October = dependent.Oct_Coverage;
            November = dependent.Nov_Coverage;
            December = dependent.Dec_Coverage;
            // NameLength is set last and has no effect on the coverage flags or on validation of
            // Name.
            NameLength = nameLength;
        }

        /// <summary>
        /// Detaches the backing PRMEmployeeACADependent from this ViewModel so that it can be disposed in another context
        /// </summary>
        public void DetachFromSource()
        {
            // After this call Source returns null, so callers must not rely on it to write values
            // back.
            sourceDependent = null;
        }

        /// <summary>
        /// A reference to the underlying PRMEmployeeACADependent from which this ViewModel gets its initial values, and on which Commit() is implemented 
        /// </summary>
        public Entities.PRMEmployeeACADependent Source => sourceDependent;

        /// <summary>
        /// The name of the employee dependent 
        /// </summary>
        public string Name
        {
            get => name;
            set
            {
                // The error state is refreshed only when the value actually changes, so setting
                // the same name again leaves any existing error unchanged.
                if (value != name)
                {
                    name = value;
                    // A null or empty name records a validation error under the Name key; any
                    // non-empty name clears it.
                    if (string.IsNullOrEmpty(value))
                        SetError(nameof(Name), Resources.IDS_DEPENDENT_NAME_EMPTY);
                    else
                        ClearError(nameof(Name));

                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// The social security number of the employee dependent
        /// </summary>
        public string SSN { get; set; }

        /// <summary>
        /// The date of birth of the employee dependent 
        /// </summary>
        public DateTime? DOB
        {
            get => dob;
            set
            {
                if (value != dob)
                {
                    dob = value;
                    RaisePropertyChanged();
                }
            }
        }

        bool _janCoverage;
        bool _febCoverage;
        bool _marCoverage;
        bool _aprCoverage;
        bool _mayCoverage;
        bool _junCoverage;
        bool _julCoverage;
        bool _augCoverage;
        bool _sepCoverage;
        bool _octCoverage;
        bool _novCoverage;
        bool _decCoverage;
        ushort _nameLength;

        /// <summary>
        /// ACA Coverage indicator for January
        /// </summary>
        public bool January
        {
            get => _janCoverage;
            set
            {
                // Each month setter passes a changed value on to the next month, so checking
                // January checks every month through December. Because the pass-on only happens on
                // a change, the cascade stops at the first month that already holds the value.
                if (value != _janCoverage)
                {
                    _janCoverage = value;
                    RaisePropertyChanged();
                    // This cascade also runs while the constructor loads stored values, which is
                    // why the constructor must assign the months in calendar order.
                    February = value;
                }
            }
        }

        /// <summary>
        /// ACA Coverage indicator for February
        /// </summary>
        public bool February
        {
            get => _febCoverage;
            set
            {
                if (value != _febCoverage)
                {
                    _febCoverage = value;
                    RaisePropertyChanged();
                    March = value;
                }
            }
        }

        /// <summary>
        /// ACA Coverage indicator for March
        /// </summary>
        public bool March
        {
            get => _marCoverage;
            set
            {
                if (value != _marCoverage)
                {
                    _marCoverage = value;
                    RaisePropertyChanged();
                    April = value;
                }
            }
        }

        /// <summary>
        /// ACA Coverage indicator for April
        /// </summary>
        public bool April
        {
            get => _aprCoverage;
            set
            {
                if (value != _aprCoverage)
                {
                    _aprCoverage = value;
                    RaisePropertyChanged();
                    May = value;
                }
            }
        }

        /// <summary>
        /// ACA Coverage indicator for May
        /// </summary>
        public bool May
        {
            get => _mayCoverage;
            set
            {
                if (value != _mayCoverage)
                {
                    _mayCoverage = value;
                    RaisePropertyChanged();
                    June = value;
                }
            }
        }

        /// <summary>
        /// ACA Coverage indicator for June
        /// </summary>
        public bool June
        {
            get => _junCoverage;
            set
            {
                if (value != _junCoverage)
                {
                    _junCoverage = value;
                    RaisePropertyChanged();
                    July = value;
                }
            }
        }

        /// <summary>
        /// ACA Coverage indicator for July
        /// </summary>
        public bool July
        {
            get => _julCoverage;
            set
            {
                if (value != _julCoverage)
                {
                    _julCoverage = value;
                    RaisePropertyChanged();
                    August = value;
                }
            }
        }

        /// <summary>
        /// ACA Coverage indicator for August
        /// </summary>
        public bool August
        {
            get => _augCoverage;
            set
            {
                if (value != _augCoverage)
                {
                    _augCoverage = value;
                    RaisePropertyChanged();
                    September = value;
                }
            }
        }

        /// <summary>
        /// ACA Coverage indicator for September
        /// </summary>
        public bool September
        {
            get => _sepCoverage;
            set
            {
                if (value != _sepCoverage)
                {
                    _sepCoverage = value;
                    RaisePropertyChanged();
                    October = value;
                }
            }
        }

        /// <summary>
        /// ACA Coverage indicator for October
        /// </summary>
        public bool October
        {
            get => _octCoverage;
            set
            {
                if (value != _octCoverage)
                {
                    _octCoverage = value;
                    RaisePropertyChanged();
                    November = value;
                }
            }
        }

        /// <summary>
        /// ACA Coverage indicator for November
        /// </summary>
        public bool November
        {
            get => _novCoverage;
            set
            {
                if (value != _novCoverage)
                {
                    _novCoverage = value;
                    RaisePropertyChanged();
                    December = value;
                }
            }
        }

        /// <summary>
        /// ACA Coverage indicator for December
        /// </summary>
        public bool December
        {
            get => _decCoverage;
            set
            {
                if (value != _decCoverage)
                {
                    // December is the end of the chain and passes nothing on.
                    _decCoverage = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ushort NameLength
        {
            get => _nameLength;
            set
            {
                if (value != _nameLength)
                {
                    _nameLength = value;
                    RaisePropertyChanged();
                }
            }
        }
    }
}
