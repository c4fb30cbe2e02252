/*
 * Holds one employee tax record as properties backed by a single private struct. Each property
 * setter writes its struct field and then calls the base OnPropertyChanged with that property's
 * name. The three fields Employee, Tax_Level and Tax_ID make up the composite key. The key can be
 * read as a new key object or applied all at once through PrimaryKey. A static dictionary maps
 * property names to display labels, and GetHumanReadableDescription reads from it.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// This entity class represents a PRM_EMPLOYEE_TAX record.
    /// </summary>
    public class PRMEmployeeTax : EntityBase<PRMEmployeeTaxKey>
    {
        #region Primary Key
        /// <summary>
        /// Gets or sets the primary key for this or updates the internal fields from the specified key.
        /// </summary>
        /// <remarks>You can use this property to set the internal fields of this object, or you can use this to get
        /// the primary key for this object with the internal fields already set.</remarks>
        /// <value>
        /// The primary key.
        /// </value>
        public override PRMEmployeeTaxKey PrimaryKey
        {
            // Each read builds a new key object from the current values. Changing the returned key
            // does not change this entity; the caller must assign it back to PrimaryKey to take
            // effect.
            get
            {
                // Example: with Employee "E1", Tax_Level 2 and Tax_ID "A", the getter returns a
                // key holding "E1", 2 and "A". A later Tax_Level change is not reflected in a key
                // already returned.
                return new PRMEmployeeTaxKey
                {
                    Employee = Employee,
                    Tax_Level = Tax_Level,
                    Tax_ID = Tax_ID,
                };
            }

            // Assigning a null key throws NullReferenceException when value.Employee is read,
            // before any field has changed.
            set
            {
                // These assignments go through the public properties rather than _data. Each one
                // raises its own notification, so listeners see Employee, Tax_Level and Tax_ID,
                // then PrimaryKey, in that order.
                Employee = value.Employee;
                Tax_Level = value.Tax_Level;
                Tax_ID = value.Tax_ID;
                // Raised only after all three parts are set, so a listener reacting to PrimaryKey
                // sees the complete new key. Listeners on the individual fields can see a key that
                // is only partly updated.
                OnPropertyChanged("PrimaryKey");
            }
        }
        #endregion

        #region Property Information
        /// <summary>
        /// Maps an entity's property name (such as Tax_Level) to its human readable description (such as "Tax Level").
        /// </summary>
        /// <remarks>
        /// <para>The method <see cref="M:VelreLor.AccountingCore.Entities.PRMEmployeeTax.GetHumanReadableDescription(System.String)" /> uses this dictionary to get the description from the property name provided.</para>
        /// </remarks>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Employee", "Employee"},
            { "Tax_Level", "Tax Level"},
            { "Tax_ID", "Tax ID"},
            { "Adj_Method", "Adj Method"},
            { "Adj_Amount", "Adj Amount"},
            { "Adj_Formula", "Adj Formula"},
            { "Reciprocal_Tax", "Reciprocal Tax"},
            { "Prior_Year_Tax", "Prior Year Tax"},
            { "YTD_Tax", "YTD Tax"},
            { "Prior_Year_Taxable", "Prior Year Taxable"},
            { "YTD_Taxable", "YTD Taxable"},
            { "Prior_Year_Subjectto", "Prior Year Subject-to"},
            { "YTD_Subjectto", "YTD Subject-to"},
            { "Prior_Qtr_Tax", "Prior Qtr Tax"},
            { "QTD_Tax", "QTD Tax"},
            { "Prior_Qtr_Taxable", "Prior Qtr Taxable"},
            { "QTD_Taxable", "QTD Taxable"},
            { "Prior_Qtr_Subjectto", "Prior Qtr Subject-to"},
            { "QTD_Subjectto", "QTD Subject-to"},
            { "Prior_Month_Tax", "Prior Month Tax"},
            { "MTD_Tax", "MTD Tax"},
            { "Prior_Month_Taxable", "Prior Month Taxable"},
            { "MTD_Taxable", "MTD Taxable"},
            { "Prior_Month_Subjectto", "Prior Month Subject-to"},
            { "MTD_Subjectto", "MTD Subject-to"},
            { "Transfer_Tax", "Transfer Tax"},
            { "Transfer_Taxable", "Transfer Taxable"},
            { "Transfer_Subjto", "Transfer Subj-to"},
            { "Operator_Stamp", "Operator Stamp"},
            { "Prior_QTD_SUI_Hours", "Prior QTD SUI Hours"},
            { "QTD_SUI_Hours", "QTD SUI Hours"},
            { "Prior_QTD_SUI_Weeks", "Prior QTD SUI Weeks"},
            { "QTD_SUI_Weeks", "QTD SUI Weeks"},
            { "Row_ID", "Row ID"},
            { "Row_Version", "Row Version"},
        };

        /// <summary>
        /// Gets the human readable description of a specific property (field) in the object.
        /// </summary>
        /// <param name="propertyName">The name (as a string) of the property to retrieve.</param>
        /// <returns>The description of the related property, or null if the property is unknown.</returns>
        /// <remarks>
        /// <para><seealso cref="P:VelreLor.AccountingCore.Entities.PRMEmployeeTax.PropertyDescriptionMappingDictionary" /></para>
        /// </remarks>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Dictionary.TryGetValue would throw on a null key anyway. Checking here makes the
            // exception name propertyName as the bad argument.
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));
            // An unknown name leaves result as null, and null is returned. The dictionary uses the
            // default ordinal, case-sensitive comparer, so "Tax_Level" gives "Tax Level" while
            // "tax_level" gives null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var result);
            return result;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Because _data is a struct held in a field, the setters change it in place. A new entity
        /// starts with every number at zero, every string null and DateTimeStamp at
        /// DateTime.MinValue.
        /// </summary>
        private PRMEmployeeTaxData _data; // Backing field that holds all native properties in a struct for maintainability.
        /// <summary>Backing storage for the field properties.</summary>
        private struct PRMEmployeeTaxData
        {
            internal string Employee;
            /// <summary>
            /// Int16 holds only -32768 to 32767; wider values must be narrowed explicitly before
            /// assignment.
            /// </summary>
            internal Int16 Tax_Level;
            internal string Tax_ID;
            internal Int16 Adj_Method;
            /// <summary>
            /// Amounts are stored as binary double, so sums such as 0.1 + 0.2 do not equal 0.3
            /// exactly. Compare totals with a tolerance rather than with ==.
            /// </summary>
            internal double Adj_Amount;
            internal string Adj_Formula;
            internal string Reciprocal_Tax;
            internal double Prior_Year_Tax;
            internal double YTD_Tax;
            internal double Prior_Year_Taxable;
            internal double YTD_Taxable;
            internal double Prior_Year_Subjectto;
            internal double YTD_Subjectto;
            internal double Prior_Qtr_Tax;
            internal double QTD_Tax;
            internal double Prior_Qtr_Taxable;
            internal double QTD_Taxable;
            internal double Prior_Qtr_Subjectto;
            internal double QTD_Subjectto;
            internal double Prior_Month_Tax;
            internal double MTD_Tax;
            internal double Prior_Month_Taxable;
            internal double MTD_Taxable;
            internal double Prior_Month_Subjectto;
            internal double MTD_Subjectto;
            internal double Transfer_Tax;
            internal double Transfer_Taxable;
            internal double Transfer_Subjto;
            internal string Operator_Stamp;
            /// <summary>
            /// DateTimeStamp has no entry in PropertyDescriptionMappingDictionary, so
            /// GetHumanReadableDescription("DateTimeStamp") returns null.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal double Prior_QTD_SUI_Hours;
            internal double QTD_SUI_Hours;
            internal double Prior_QTD_SUI_Weeks;
            internal double QTD_SUI_Weeks;
            internal string Row_ID;
            internal string Row_Version;
        }

        #region Field Properties
        /// <summary>
        /// First part of the composite key. Changing it changes what the next PrimaryKey read
        /// returns.
        /// </summary>
        public string Employee
        {
            get
            {
                return _data.Employee;
            }
            // The setter notifies even when the new value equals the current one, because nothing
            // is compared first.
            set
            {
                _data.Employee = value;
                // The literal must match the property name exactly and its key in the description
                // dictionary. Renaming the property means updating both, or listeners and label
                // lookups stop matching.
                OnPropertyChanged("Employee");
            }
        }
        /// <summary>
        /// Second part of the composite key, stored as Int16 in the struct.
        /// </summary>
        public Int16 Tax_Level
        {
            get
            {
                return _data.Tax_Level;
            }
            set
            {
                _data.Tax_Level = value;
                OnPropertyChanged("Tax_Level");
            }
        }
        /// <summary>
        /// Third part of the composite key. Null is accepted and is copied as-is into any key built
        /// by PrimaryKey.
        /// </summary>
        public string Tax_ID
        {
            get
            {
                return _data.Tax_ID;
            }
            set
            {
                _data.Tax_ID = value;
                OnPropertyChanged("Tax_ID");
            }
        }
        /// <summary>
        /// Stored as a raw Int16 code. No range or meaning is checked here.
        /// </summary>
        public Int16 Adj_Method
        {
            get
            {
                return _data.Adj_Method;
            }
            set
            {
                _data.Adj_Method = value;
                OnPropertyChanged("Adj_Method");
            }
        }
        /// <summary>
        /// Accepts any double, including negatives and NaN. No validation is done here.
        /// </summary>
        public double Adj_Amount
        {
            get
            {
                return _data.Adj_Amount;
            }
            set
            {
                _data.Adj_Amount = value;
                OnPropertyChanged("Adj_Amount");
            }
        }
        /// <summary>
        /// Kept as plain text. The entity does not parse or evaluate the formula.
        /// </summary>
        public string Adj_Formula
        {
            get
            {
                return _data.Adj_Formula;
            }
            set
            {
                _data.Adj_Formula = value;
                OnPropertyChanged("Adj_Formula");
            }
        }
        /// <summary>
        /// Unlike the other *_Tax members this is a string, not a double, so it cannot be summed
        /// with them.
        /// </summary>
        public string Reciprocal_Tax
        {
            get
            {
                return _data.Reciprocal_Tax;
            }
            set
            {
                _data.Reciprocal_Tax = value;
                OnPropertyChanged("Reciprocal_Tax");
            }
        }
        /// <summary>
        /// Prior-year and year-to-date values are separate fields. Setting one never updates its
        /// partner, so callers keep each pair in step themselves.
        /// </summary>
        public double Prior_Year_Tax
        {
            get
            {
                return _data.Prior_Year_Tax;
            }
            set
            {
                _data.Prior_Year_Tax = value;
                OnPropertyChanged("Prior_Year_Tax");
            }
        }
        public double YTD_Tax
        {
            get
            {
                return _data.YTD_Tax;
            }
            set
            {
                _data.YTD_Tax = value;
                OnPropertyChanged("YTD_Tax");
            }
        }
        public double Prior_Year_Taxable
        {
            get
            {
                return _data.Prior_Year_Taxable;
            }
            set
            {
                _data.Prior_Year_Taxable = value;
                OnPropertyChanged("Prior_Year_Taxable");
            }
        }
        public double YTD_Taxable
        {
            get
            {
                return _data.YTD_Taxable;
            }
            set
            {
                _data.YTD_Taxable = value;
                OnPropertyChanged("YTD_Taxable");
            }
        }
        /// <summary>
        /// The property and its dictionary key are spelled "Subjectto" with no separator, while the
        /// label reads "Subject-to".
        /// </summary>
        public double Prior_Year_Subjectto
        {
            get
            {
                return _data.Prior_Year_Subjectto;
            }
            set
            {
                _data.Prior_Year_Subjectto = value;
                OnPropertyChanged("Prior_Year_Subjectto");
            }
        }
        public double YTD_Subjectto
        {
            get
            {
                return _data.YTD_Subjectto;
            }
            set
            {
                _data.YTD_Subjectto = value;
                OnPropertyChanged("YTD_Subjectto");
            }
        }
        /// <summary>
        /// Quarter fields follow the same separate-pair pattern as the year fields. No roll-up
        /// between periods happens here.
        /// </summary>
        public double Prior_Qtr_Tax
        {
            get
            {
                return _data.Prior_Qtr_Tax;
            }
            set
            {
                _data.Prior_Qtr_Tax = value;
                OnPropertyChanged("Prior_Qtr_Tax");
            }
        }
        public double QTD_Tax
        {
            get
            {
                return _data.QTD_Tax;
            }
            set
            {
                _data.QTD_Tax = value;
                OnPropertyChanged("QTD_Tax");
            }
        }
        public double Prior_Qtr_Taxable
        {
            get
            {
                return _data.Prior_Qtr_Taxable;
            }
            set
            {
                _data.Prior_Qtr_Taxable = value;
                OnPropertyChanged("Prior_Qtr_Taxable");
            }
        }
        public double QTD_Taxable
        {
            get
            {
                return _data.QTD_Taxable;
            }
            set
            {
                _data.QTD_Taxable = value;
                OnPropertyChanged("QTD_Taxable");
            }
        }
        public double Prior_Qtr_Subjectto
        {
            get
            {
                return _data.Prior_Qtr_Subjectto;
            }
            set
            {
                _data.Prior_Qtr_Subjectto = value;
                OnPropertyChanged("Prior_Qtr_Subjectto");
            }
        }
        public double QTD_Subjectto
        {
            get
            {
                return _data.QTD_Subjectto;
            }
            set
            {
                _data.QTD_Subjectto = value;
                OnPropertyChanged("QTD_Subjectto");
            }
        }
        /// <summary>
        /// Month fields also mirror the year and quarter pattern. Each setter touches only its own
        /// struct field.
        /// </summary>
        public double Prior_Month_Tax
        {
            get
            {
                return _data.Prior_Month_Tax;
            }
            set
            {
                _data.Prior_Month_Tax = value;
                OnPropertyChanged("Prior_Month_Tax");
            }
        }
        public double MTD_Tax
        {
            get
            {
                return _data.MTD_Tax;
            }
            set
            {
                _data.MTD_Tax = value;
                OnPropertyChanged("MTD_Tax");
            }
        }
        public double Prior_Month_Taxable
        {
            get
            {
                return _data.Prior_Month_Taxable;
            }
            set
            {
                _data.Prior_Month_Taxable = value;
                OnPropertyChanged("Prior_Month_Taxable");
            }
        }
        public double MTD_Taxable
        {
            get
            {
                return _data.MTD_Taxable;
            }
            set
            {
                _data.MTD_Taxable = value;
                OnPropertyChanged("MTD_Taxable");
            }
        }
        public double Prior_Month_Subjectto
        {
            get
            {
                return _data.Prior_Month_Subjectto;
            }
            set
            {
                _data.Prior_Month_Subjectto = value;
                OnPropertyChanged("Prior_Month_Subjectto");
            }
        }
        public double MTD_Subjectto
        {
            get
            {
                return _data.MTD_Subjectto;
            }
            set
            {
                _data.MTD_Subjectto = value;
                OnPropertyChanged("MTD_Subjectto");
            }
        }
        /// <summary>
        /// Transfer fields have no prior or current partner. They are stored alone.
        /// </summary>
        public double Transfer_Tax
        {
            get
            {
                return _data.Transfer_Tax;
            }
            set
            {
                _data.Transfer_Tax = value;
                OnPropertyChanged("Transfer_Tax");
            }
        }
        public double Transfer_Taxable
        {
            get
            {
                return _data.Transfer_Taxable;
            }
            set
            {
                _data.Transfer_Taxable = value;
                OnPropertyChanged("Transfer_Taxable");
            }
        }
        /// <summary>
        /// This is spelled "Subjto", not "Subjectto" like the other subject-to fields. Description
        /// lookups and notifications must use this exact spelling.
        /// </summary>
        public double Transfer_Subjto
        {
            get
            {
                return _data.Transfer_Subjto;
            }
            set
            {
                _data.Transfer_Subjto = value;
                OnPropertyChanged("Transfer_Subjto");
            }
        }
        /// <summary>
        /// A null Operator_Stamp is stored as given. Nothing here fills it in automatically.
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
                OnPropertyChanged("Operator_Stamp");
            }
        }
        /// <summary>
        /// Overrides the base class member but keeps the value in _data like the other fields. It
        /// raises "DateTimeStamp" on change.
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
                OnPropertyChanged("DateTimeStamp");
            }
        }
        /// <summary>
        /// Stored as a double, so fractional hours are kept as they are.
        /// </summary>
        public double Prior_QTD_SUI_Hours
        {
            get
            {
                return _data.Prior_QTD_SUI_Hours;
            }
            set
            {
                _data.Prior_QTD_SUI_Hours = value;
                OnPropertyChanged("Prior_QTD_SUI_Hours");
            }
        }
        public double QTD_SUI_Hours
        {
            get
            {
                return _data.QTD_SUI_Hours;
            }
            set
            {
                _data.QTD_SUI_Hours = value;
                OnPropertyChanged("QTD_SUI_Hours");
            }
        }
        public double Prior_QTD_SUI_Weeks
        {
            get
            {
                return _data.Prior_QTD_SUI_Weeks;
            }
            set
            {
                _data.Prior_QTD_SUI_Weeks = value;
                OnPropertyChanged("Prior_QTD_SUI_Weeks");
            }
        }
        /// <summary>
        /// Also a double, so fractional weeks are allowed and are not rounded here.
        /// </summary>
        public double QTD_SUI_Weeks
        {
            get
            {
                return _data.QTD_SUI_Weeks;
            }
            set
            {
                _data.QTD_SUI_Weeks = value;
                OnPropertyChanged("QTD_SUI_Weeks");
            }
        }
        /// <summary>
        /// Overrides a base member. Its value lives in _data and its change is reported under
        /// "Row_ID".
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
                OnPropertyChanged("Row_ID");
            }
        }
        /// <summary>
        /// A plain property, not an override, unlike Row_ID and DateTimeStamp. The value is held as
        /// an opaque string.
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
                OnPropertyChanged("Row_Version");
            }
        }
        #endregion
        #endregion
    }
}
