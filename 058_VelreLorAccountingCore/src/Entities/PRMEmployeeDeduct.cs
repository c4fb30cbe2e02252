/*
 * Holds one employee deduction record as an in-memory entity: every column value lives in a single
 * private struct field, and each public property reads or writes one member of it and then calls
 * OnPropertyChanged with that property's name. The composite key pairs Employee with Deduction_ID.
 * PrimaryKey builds a fresh key object from those two properties on read and writes them back
 * through their setters on assignment. A static table maps property names to display labels, and
 * GetHumanReadableDescription looks names up in it. No setter checks or converts its input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Entity whose key type is PRMEmployeeDeductKey. The overrides of PrimaryKey, DateTimeStamp
    /// and Row_ID fill in members declared by EntityBase, while every other property is declared
    /// only here.
    /// </summary>
    public class PRMEmployeeDeduct : EntityBase<PRMEmployeeDeductKey>
    {
        #region Data Definition

        /// <summary>
        /// Backing storage for every property, one member per column. Because it is a struct held
        /// in a field, a new entity starts with all numbers at zero, flags false, strings and
        /// Prenote_Date null, and DateTimeStamp at DateTime.MinValue until something assigns them.
        /// </summary>
        private struct PRMEmployeeDeductData
        {
            internal string Employee;
            internal string Deduction_ID;
            internal short Calc_Method;
            internal double Amount;
            internal string Formula;
            internal bool Automatic;
            internal short Frequency;
            internal double Limit;
            internal short Period;
            internal byte Sequence;
            internal double Prior_Year_Deduction;
            internal double YTD_Deduction;
            internal double Prior_Qtr_Deduction;
            internal double QTD_Deduction;
            internal double Prior_Month_Deduction;
            internal double MTD_Deduction;
            internal double Transfer_Deduction;
            internal uint Bank_ID;
            internal string Bank_Account;
            internal short Account_Type;
            internal bool Prenote_Only;
            internal DateTime? Prenote_Date;
            internal string Title_of_Account;
            internal ushort Institution_ID;
            internal uint Branch_Routing_Number;
            internal string Canadian_Bank_Account;
            internal string Fund_ID;
            internal bool Other_Contributor_Type;
            internal string Other_Contributor_Name;
            internal string Fund_Member_ID;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        #endregion Data Definition

        #region Fields

        /// <summary>
        /// The setters assign to members of this field directly, which changes the stored values in
        /// place because _data is a field. If it became a property, this._data.X = value would not
        /// compile, since a struct returned by a property getter is a copy.
        /// </summary>
        private PRMEmployeeDeduct.PRMEmployeeDeductData _data;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The Primary Key. Used 
        /// during Updates and for general primary key use.
        /// </summary>
        public override PRMEmployeeDeductKey PrimaryKey
        {
            // Returns a new PRMEmployeeDeductKey on each read, copying the current Employee and
            // Deduction_ID. Changing a returned key does not touch the entity; assign it back
            // through the setter to apply it. For Employee "E100" and Deduction_ID "D1", two reads
            // give two separate key objects with the same field values.
            get
            {
                return new PRMEmployeeDeductKey
                {
                    Employee = this.Employee, 
                    Deduction_ID = this.Deduction_ID, 
                };
            }
            // Copies both key parts through the public setters, so Employee and Deduction_ID each
            // raise their own notification before the final PrimaryKey one, for three calls in
            // all. A null key throws NullReferenceException on the first read of value.Employee,
            // before anything is stored.
            set
            {
                this.Employee = value.Employee;
                this.Deduction_ID = value.Deduction_ID;
                this.OnPropertyChanged("PrimaryKey");
            }
        }
        /// <summary>
        /// Dictionary to index the propertyName to its human readable representation
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Employee", "Employee" },
            { "Deduction_ID", "Deduction ID" },
            { "Calc_Method", "Calc Method" },
            { "Amount", "Amount" },
            { "Formula", "Formula" },
            { "Automatic", "Automatic" },
            { "Frequency", "Frequency" },
            { "Limit", "Limit" },
            { "Period", "Period" },
            { "Sequence", "Sequence" },
            { "Prior_Year_Deduction", "Prior Year Deduction" },
            { "YTD_Deduction", "YTD Deduction" },
            { "Prior_Qtr_Deduction", "Prior Qtr Deduction" },
            { "QTD_Deduction", "QTD Deduction" },
            { "Prior_Month_Deduction", "Prior Month Deduction" },
            { "MTD_Deduction", "MTD Deduction" },
            { "Transfer_Deduction", "Transfer Deduction" },
            { "Bank_ID", "Bank ID" },
            { "Bank_Account", "Bank Account" },
            { "Account_Type", "Account Type" },
            { "Prenote_Only", "Prenote Only" },
            { "Prenote_Date", "Prenote Date" },
            { "Title_of_Account", "Title of Account" },
            { "Institution_ID", "Institution ID" },
            { "Branch_Routing_Number", "Branch Routing Number" },
            { "Canadian_Bank_Account", "Canadian Bank Account" },
            { "Fund_ID", "Fund ID" },
            { "Other_Contributor_Type", "Other Contributor Type" },
            { "Other_Contributor_Name", "Other Contributor Name" },
            { "Fund_Member_ID", "Fund Member ID" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" }
        };
        /// <summary>
        /// Returns the display label for a property name, or null when the name is not a key in
        /// PropertyDescriptionMappingDictionary. Matching uses the dictionary's default comparer,
        /// so it is exact and case-sensitive: "Deduction_ID" gives "Deduction ID", while
        /// "deduction_id" or "DateTimeStamp", which has no entry, gives null.
        /// </summary>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Rejects null up front with the caller's parameter name, because a Dictionary cannot
            // look up a null key.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string propertyDescription;
            // The bool result is ignored. On a miss, TryGetValue leaves propertyDescription as
            // null, which becomes the return value.
            PRMEmployeeDeduct.PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescription);

            return propertyDescription;
        }

        /// <summary>
        /// First part of the composite key; assigning it here changes what PrimaryKey returns on
        /// its next read.
        /// </summary>
        public string Employee
        {
            get
            {
                return this._data.Employee;
            }
            set
            {
                // The value is stored before the notification call, so anything that reads
                // Employee in response already sees the new value. Setting the same value again
                // still notifies, because nothing compares old and new.
                this._data.Employee = value;
                this.OnPropertyChanged("Employee");
            }
        }

        /// <summary>
        /// Second part of the composite key, read and written by PrimaryKey together with Employee.
        /// </summary>
        public string Deduction_ID
        {
            get
            {
                return this._data.Deduction_ID;
            }
            set
            {
                this._data.Deduction_ID = value;
                this.OnPropertyChanged("Deduction_ID");
            }
        }

        /// <summary>
        /// Any short value is accepted as given, with no range check.
        /// </summary>
        public short Calc_Method
        {
            get
            {
                return this._data.Calc_Method;
            }
            set
            {
                this._data.Calc_Method = value;
                this.OnPropertyChanged("Calc_Method");
            }
        }

        /// <summary>
        /// Amount and the deduction totals below are double values, so sums of them carry binary
        /// floating-point rounding, such as 0.1 + 0.2 giving 0.30000000000000004.
        /// </summary>
        public double Amount
        {
            get
            {
                return this._data.Amount;
            }
            set
            {
                this._data.Amount = value;
                this.OnPropertyChanged("Amount");
            }
        }

        public string Formula
        {
            get
            {
                return this._data.Formula;
            }
            set
            {
                this._data.Formula = value;
                this.OnPropertyChanged("Formula");
            }
        }

        public bool Automatic
        {
            get
            {
                return this._data.Automatic;
            }
            set
            {
                this._data.Automatic = value;
                this.OnPropertyChanged("Automatic");
            }
        }

        public short Frequency
        {
            get
            {
                return this._data.Frequency;
            }
            set
            {
                this._data.Frequency = value;
                this.OnPropertyChanged("Frequency");
            }
        }

        public double Limit
        {
            get
            {
                return this._data.Limit;
            }
            set
            {
                this._data.Limit = value;
                this.OnPropertyChanged("Limit");
            }
        }

        public short Period
        {
            get
            {
                return this._data.Period;
            }
            set
            {
                this._data.Period = value;
                this.OnPropertyChanged("Period");
            }
        }

        /// <summary>
        /// A byte, so it holds 0 to 255. A caller casting a larger int in an unchecked context
        /// wraps; for example, 256 becomes 0.
        /// </summary>
        public byte Sequence
        {
            get
            {
                return this._data.Sequence;
            }
            set
            {
                this._data.Sequence = value;
                this.OnPropertyChanged("Sequence");
            }
        }

        /// <summary>
        /// Prior_Year_Deduction through Transfer_Deduction are plain stored totals. No setter
        /// updates any other, so keeping them consistent with each other is left to whoever writes
        /// them.
        /// </summary>
        public double Prior_Year_Deduction
        {
            get
            {
                return this._data.Prior_Year_Deduction;
            }
            set
            {
                this._data.Prior_Year_Deduction = value;
                this.OnPropertyChanged("Prior_Year_Deduction");
            }
        }

        public double YTD_Deduction
        {
            get
            {
                return this._data.YTD_Deduction;
            }
            set
            {
                this._data.YTD_Deduction = value;
                this.OnPropertyChanged("YTD_Deduction");
            }
        }

        public double Prior_Qtr_Deduction
        {
            get
            {
                return this._data.Prior_Qtr_Deduction;
            }
            set
            {
                this._data.Prior_Qtr_Deduction = value;
                this.OnPropertyChanged("Prior_Qtr_Deduction");
            }
        }

        public double QTD_Deduction
        {
            get
            {
                return this._data.QTD_Deduction;
            }
            set
            {
                this._data.QTD_Deduction = value;
                this.OnPropertyChanged("QTD_Deduction");
            }
        }

        public double Prior_Month_Deduction
        {
            get
            {
                return this._data.Prior_Month_Deduction;
            }
            set
            {
                this._data.Prior_Month_Deduction = value;
                this.OnPropertyChanged("Prior_Month_Deduction");
            }
        }

        public double MTD_Deduction
        {
            get
            {
                return this._data.MTD_Deduction;
            }
            set
            {
                this._data.MTD_Deduction = value;
                this.OnPropertyChanged("MTD_Deduction");
            }
        }

        public double Transfer_Deduction
        {
            get
            {
                return this._data.Transfer_Deduction;
            }
            set
            {
                this._data.Transfer_Deduction = value;
                this.OnPropertyChanged("Transfer_Deduction");
            }
        }

        /// <summary>
        /// Unsigned 32-bit, 0 to 4294967295; negative values cannot be stored.
        /// </summary>
        public uint Bank_ID
        {
            get
            {
                return this._data.Bank_ID;
            }
            set
            {
                this._data.Bank_ID = value;
                this.OnPropertyChanged("Bank_ID");
            }
        }

        public string Bank_Account
        {
            get
            {
                return this._data.Bank_Account;
            }
            set
            {
                this._data.Bank_Account = value;
                this.OnPropertyChanged("Bank_Account");
            }
        }

        public short Account_Type
        {
            get
            {
                return this._data.Account_Type;
            }
            set
            {
                this._data.Account_Type = value;
                this.OnPropertyChanged("Account_Type");
            }
        }

        public bool Prenote_Only
        {
            get
            {
                return this._data.Prenote_Only;
            }
            set
            {
                this._data.Prenote_Only = value;
                this.OnPropertyChanged("Prenote_Only");
            }
        }

        /// <summary>
        /// The only nullable date here, so a record can carry no prenote date at all; null is
        /// stored and reported like any other value.
        /// </summary>
        public DateTime? Prenote_Date
        {
            get
            {
                return this._data.Prenote_Date;
            }
            set
            {
                this._data.Prenote_Date = value;
                this.OnPropertyChanged("Prenote_Date");
            }
        }

        public string Title_of_Account
        {
            get
            {
                return this._data.Title_of_Account;
            }
            set
            {
                this._data.Title_of_Account = value;
                this.OnPropertyChanged("Title_of_Account");
            }
        }

        /// <summary>
        /// Unsigned 16-bit, limited to 0 through 65535.
        /// </summary>
        public ushort Institution_ID
        {
            get
            {
                return this._data.Institution_ID;
            }
            set
            {
                this._data.Institution_ID = value;
                this.OnPropertyChanged("Institution_ID");
            }
        }

        /// <summary>
        /// Held as a number, so leading zeros in an entered value are not kept; a value such as
        /// 012345 is stored as 12345.
        /// </summary>
        public uint Branch_Routing_Number
        {
            get
            {
                return this._data.Branch_Routing_Number;
            }
            set
            {
                this._data.Branch_Routing_Number = value;
                this.OnPropertyChanged("Branch_Routing_Number");
            }
        }

        public string Canadian_Bank_Account
        {
            get
            {
                return this._data.Canadian_Bank_Account;
            }
            set
            {
                this._data.Canadian_Bank_Account = value;
                this.OnPropertyChanged("Canadian_Bank_Account");
            }
        }

        public string Fund_ID
        {
            get
            {
                return this._data.Fund_ID;
            }
            set
            {
                this._data.Fund_ID = value;
                this.OnPropertyChanged("Fund_ID");
            }
        }

        public bool Other_Contributor_Type
        {
            get
            {
                return this._data.Other_Contributor_Type;
            }
            set
            {
                this._data.Other_Contributor_Type = value;
                this.OnPropertyChanged("Other_Contributor_Type");
            }
        }

        public string Other_Contributor_Name
        {
            get
            {
                return this._data.Other_Contributor_Name;
            }
            set
            {
                this._data.Other_Contributor_Name = value;
                this.OnPropertyChanged("Other_Contributor_Name");
            }
        }

        public string Fund_Member_ID
        {
            get
            {
                return this._data.Fund_Member_ID;
            }
            set
            {
                this._data.Fund_Member_ID = value;
                this.OnPropertyChanged("Fund_Member_ID");
            }
        }

        public string Operator_Stamp
        {
            get
            {
                return this._data.Operator_Stamp;
            }
            set
            {
                this._data.Operator_Stamp = value;
                this.OnPropertyChanged("Operator_Stamp");
            }
        }

        /// <summary>
        /// Overrides the base class member but keeps its value in _data like every other column. It
        /// has no entry in PropertyDescriptionMappingDictionary, so GetHumanReadableDescription
        /// returns null for it.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return this._data.DateTimeStamp;
            }
            set
            {
                this._data.DateTimeStamp = value;
                this.OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Also a base class override backed by _data; unlike DateTimeStamp, it does have a display
        /// label.
        /// </summary>
        public override string Row_ID
        {
            get
            {
                return this._data.Row_ID;
            }
            set
            {
                this._data.Row_ID = value;
                this.OnPropertyChanged("Row_ID");
            }
        }

        /// <summary>
        /// Declared only in this class, not as an override, and stored as a string with no format
        /// check.
        /// </summary>
        public string Row_Version
        {
            get
            {
                return this._data.Row_Version;
            }
            set
            {
                this._data.Row_Version = value;
                this.OnPropertyChanged("Row_Version");
            }
        }
        #endregion Properties
    }
}
