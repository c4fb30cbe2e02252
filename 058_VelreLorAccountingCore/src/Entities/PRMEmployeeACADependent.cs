using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using Newtonsoft.Json;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Composite key: employee, payroll year and dependent sequence together pick out one dependent
    /// row.
    /// </summary>
    public class PRMEmployeeACADependentKey
    {
        public string Employee { get; set; }

        /// <summary>
        /// Unsigned 16-bit, so the year is limited to 0 through 65535.
        /// </summary>
        public ushort Payroll_Year { get; set; }

        /// <summary>
        /// A byte, so there can be at most 256 sequence values, 0 through 255, per employee and
        /// year.
        /// </summary>
        public byte Dependent_Sequence { get; set; }
    }

    /// <summary>
    /// One health-coverage dependent of an employee for one payroll year, with a flag for each
    /// month.
    /// </summary>
    public class PRMEmployeeACADependent : EntityBase<PRMEmployeeACADependentKey>
    {
        #region local data
        /// <summary>
        /// The struct holds all columns; a new object has every month flag false, which means no
        /// coverage.
        /// </summary>
        private struct PRMEmployeeACADependentData
        {
            internal string Employee;
            internal ushort Payroll_Year;
            internal byte Dependent_Sequence;
            internal string Dependent_Name;
            /// <summary>
            /// Held as an unsigned number, so leading zeros are not kept; format the value with
            /// padding when showing it as a nine-digit number.
            /// </summary>
            internal uint Dependent_SSN;
            internal DateTime? Dependent_Date_Of_Birth;
            /// <summary>
            /// Twelve separate flags, January through December; nothing here ties them to
            /// Payroll_Year or to each other.
            /// </summary>
            internal bool Jan_Coverage;
            internal bool Feb_Coverage;
            internal bool Mar_Coverage;
            internal bool Apr_Coverage;
            internal bool May_Coverage;
            internal bool Jun_Coverage;
            internal bool Jul_Coverage;
            internal bool Aug_Coverage;
            internal bool Sep_Coverage;
            internal bool Oct_Coverage;
            internal bool Nov_Coverage;
            internal bool Dec_Coverage;
            internal string Operator_Stamp;
            /// <summary>
            /// Holds DateTime.MinValue until it is set.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        private PRMEmployeeACADependentData _data;

        public override PRMEmployeeACADependentKey PrimaryKey
        {
            // The key is built fresh from the three fields on each read, so changes to the
            // returned object are not written back.
            get => new PRMEmployeeACADependentKey
            {
                Employee = this.Employee,
                Payroll_Year = this.Payroll_Year,
                Dependent_Sequence = this.Dependent_Sequence
            };
            set
            {
                // Each assignment raises its own notification, then PrimaryKey raises one, so four
                // events fire in all.
                Employee = value.Employee;
                Payroll_Year = value.Payroll_Year;
                Dependent_Sequence = value.Dependent_Sequence;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        #endregion local data

        #region Dictionary to provide display friendly descriptions
        /// <summary>
        /// Maps property names to display titles. DateTimeStamp has no entry, so looking it up
        /// gives null.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
        {
            { nameof(Employee), @"Employee" },
            { nameof(Payroll_Year), @"Payroll Year" },
            { nameof(Dependent_Sequence), @"Dependent Sequence" },
            { nameof(Dependent_Name), @"Dependent Name" },
            { nameof(Dependent_SSN), @"Dependent SSN" },
            { nameof(Dependent_Date_Of_Birth), @"Dependent Date Of Birth" },
            { nameof(Jan_Coverage), @"Jan Coverage" },
            { nameof(Feb_Coverage), @"Feb Coverage" },
            { nameof(Mar_Coverage), @"Mar Coverage" },
            { nameof(Apr_Coverage), @"Apr Coverage" },
            { nameof(May_Coverage), @"May Coverage" },
            { nameof(Jun_Coverage), @"Jun Coverage" },
            { nameof(Jul_Coverage), @"Jul Coverage" },
            { nameof(Aug_Coverage), @"Aug Coverage" },
            { nameof(Sep_Coverage), @"Sep Coverage" },
            { nameof(Oct_Coverage), @"Oct Coverage" },
            { nameof(Nov_Coverage), @"Nov Coverage" },
            { nameof(Dec_Coverage), @"Dec Coverage" },
            { nameof(Operator_Stamp), @"Operator Stamp" },
            { nameof(Row_ID), @"Row ID" },
            { nameof(Row_Version), @"Row Version" }
        };

        /// <summary>
        /// Get the human readable property description for a given property name.
        /// </summary>
        /// <param name="propertyName">Name of the property</param>
        /// <returns>The human readable title for the input parameter.</returns>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // A null name is rejected up front, because Dictionary.TryGetValue would throw on a
            // null key.
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            string readableName;
            // The result of TryGetValue is ignored on purpose: a name that is not in the map
            // leaves readableName null, and null is what gets returned.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out readableName);
            return readableName;
        }
        #endregion Dictionary to provide display friendly descriptions

        #region Properties
        /// <summary>
        /// Gets or sets the Employee field for the record.
        /// </summary>     
        public string Employee
        {
            get
            {
                return _data.Employee;
            }
            set
            {
                _data.Employee = value;
                OnPropertyChanged(nameof(Employee));
            }
        }

        /// <summary>
        /// Gets or sets the Payroll Year of the record.
        /// </summary>
        public ushort Payroll_Year
        {
            get
            {
                return _data.Payroll_Year;
            }
            set
            {
                _data.Payroll_Year = value;
                OnPropertyChanged(nameof(Payroll_Year));
            }
        }

        /// <summary>
        /// Gets or sets the dependent sequence.
        /// </summary>
        public byte Dependent_Sequence
        {
            get
            {
                return _data.Dependent_Sequence;
            }
            set
            {
                _data.Dependent_Sequence = value;
                OnPropertyChanged(nameof(Dependent_Sequence));
            }
        }

        /// <summary>
        /// Gets or sets the dependent name.
        /// </summary>
        public string Dependent_Name
        {
            get
            {
                return _data.Dependent_Name;
            }
            set
            {
                _data.Dependent_Name = value;
                OnPropertyChanged(nameof(Dependent_Name));
            }
        }

        /// <summary>
        /// Gets or sets the dependent SSN/TIN.
        /// </summary>
        public uint Dependent_SSN
        {
            get
            {
                return _data.Dependent_SSN;
            }
            set
            {
                // The value is stored without a check on its number of digits.
                _data.Dependent_SSN = value;
                OnPropertyChanged(nameof(Dependent_SSN));
            }
        }

        /// <summary>
        /// Gets or sets the date of birth of dependent.
        /// </summary>
        public DateTime? Dependent_Date_Of_Birth
        {
            get
            {
                return _data.Dependent_Date_Of_Birth;
            }
            set
            {
                _data.Dependent_Date_Of_Birth = value;
                OnPropertyChanged(nameof(Dependent_Date_Of_Birth));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in January
        /// </summary>
        public bool Jan_Coverage
        {
            get
            {
                return _data.Jan_Coverage;
            }
            set
            {
                _data.Jan_Coverage = value;
                OnPropertyChanged(nameof(Jan_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in February
        /// </summary>
        public bool Feb_Coverage
        {
            get
            {
                return _data.Feb_Coverage;
            }
            set
            {
                _data.Feb_Coverage = value;
                OnPropertyChanged(nameof(Feb_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in March
        /// </summary>
        public bool Mar_Coverage
        {
            get
            {
                return _data.Mar_Coverage;
            }
            set
            {
                _data.Mar_Coverage = value;
                OnPropertyChanged(nameof(Mar_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in April
        /// </summary>
        public bool Apr_Coverage
        {
            get
            {
                return _data.Apr_Coverage;
            }
            set
            {
                _data.Apr_Coverage = value;
                OnPropertyChanged(nameof(Apr_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in May
        /// </summary>
        public bool May_Coverage
        {
            get
            {
                return _data.May_Coverage;
            }
            set
            {
                _data.May_Coverage = value;
                OnPropertyChanged(nameof(May_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in June
        /// </summary>
        public bool Jun_Coverage
        {
            get
            {
                return _data.Jun_Coverage;
            }
            set
            {
                _data.Jun_Coverage = value;
                OnPropertyChanged(nameof(Jun_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in July
        /// </summary>
        public bool Jul_Coverage
        {
            get
            {
                return _data.Jul_Coverage;
            }
            set
            {
                _data.Jul_Coverage = value;
                OnPropertyChanged(nameof(Jul_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in August
        /// </summary>
        public bool Aug_Coverage
        {
            get
            {
                return _data.Aug_Coverage;
            }
            set
            {
                _data.Aug_Coverage = value;
                OnPropertyChanged(nameof(Aug_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in September
        /// </summary>
        public bool Sep_Coverage
        {
            get
            {
                return _data.Sep_Coverage;
            }
            set
            {
                _data.Sep_Coverage = value;
                OnPropertyChanged(nameof(Sep_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in October
        /// </summary>
        public bool Oct_Coverage
        {
            get
            {
                return _data.Oct_Coverage;
            }
            set
            {
                _data.Oct_Coverage = value;
                OnPropertyChanged(nameof(Oct_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in November
        /// </summary>
        public bool Nov_Coverage
        {
            get
            {
                return _data.Nov_Coverage;
            }
            set
            {
                _data.Nov_Coverage = value;
                OnPropertyChanged(nameof(Nov_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets a flag indicating Coverage in December
        /// </summary>
        public bool Dec_Coverage
        {
            get
            {
                return _data.Dec_Coverage;
            }
            set
            {
                _data.Dec_Coverage = value;
                OnPropertyChanged(nameof(Dec_Coverage));
            }
        }

        /// <summary>
        /// Gets or sets the operator stamp
        /// </summary>
        public string Operator_Stamp
        {
            get
            {
                return _data.Operator_Stamp;
            }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged(nameof(Operator_Stamp));
            }
        }

        /// <summary>
        /// Gets or sets the date time stamp
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return _data.DateTimeStamp;
            }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }

        /// <summary>
        /// Gets or sets row ID
        /// </summary>
        public override string Row_ID
        {
            get
            {
                return _data.Row_ID;
            }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged(nameof(Row_ID));
            }
        }

        /// <summary>
        /// Gets or sets the row_version of the record
        /// </summary>
        public string Row_Version
        {
            get
            {
                return _data.Row_Version;
            }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged(nameof(Row_Version));
            }
        }
        #endregion Properties
    }
}
