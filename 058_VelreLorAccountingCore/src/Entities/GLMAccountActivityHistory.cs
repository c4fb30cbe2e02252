/*
 * Holds one account's activity history for a given number of years back. The record has four
 * groups of doubles, each a total plus twelve numbered periods: the Activity set, the Debit set,
 * and their CYr and CDebit counterparts. It also carries operator, timestamp, row ID and row
 * version fields. Every property reads and writes a field of the single private _data struct, and
 * each setter then calls OnPropertyChanged with the property's own name. PrimaryKey pairs Account
 * and Years_Ago through GLMAccountActivityHistoryKey. A static name-to-label dictionary backs
 * GetHumanReadableDescription.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities{
    /// <summary>
    /// Carrier for the entity's two-part key. PrimaryKey fills a new instance from Account and
    /// Years_Ago on each read and copies both values back on write. The class declares no Equals or
    /// GetHashCode, so == and Equals on two instances compare object identity, not the two property
    /// values.
    /// </summary>
    public class GLMAccountActivityHistoryKey
    {
        /// <summary>
        /// Auto-property that starts out null until assigned. PrimaryKey copies it straight into
        /// the entity's Account with no check.
        /// </summary>
        public string Account {get; set;}
        /// <summary>
        /// A byte, so it spans 0 to 255 and nothing here narrows it to three years. An int must be
        /// cast to fit; in an unchecked context, (byte)256 wraps to 0.
        /// </summary>
        public byte Years_Ago {get; set;}
    }

    /// <summary>
    /// The Account Activity History file contains three year's of activity of detail
    /// accounts.
    /// </summary>
    public class GLMAccountActivityHistory : EntityBase<GLMAccountActivityHistoryKey>
    {


        /// <summary>
        /// Returns the human readable description value of a property on this class.
        /// </summary>
        /// <param name="propertyName">The name of the property on this class to retrieve.
        /// This is restricted to being a member of the property descriptions
        /// dictionary, i.e. a property with a defined friendly field description.</param>
        /// <returns>If the property exists then the human readable description value, 
        /// otherwise <c>null</c>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">Thrown if the 
        /// <paramref name="propertyName"/> is <c>null</c>.</exception>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Checked first because Dictionary.TryGetValue itself throws ArgumentNullException on
            // a null key. Testing here makes the exception name propertyName instead of the
            // dictionary's own parameter.
            if (propertyName == null)
            {
                throw new System.ArgumentNullException("propertyName");
            }

            // Needs no initial value, because TryGetValue always assigns its out argument: the
            // label on a hit, or null, the default for string, on a miss.
            string returnValue;
            // The bool result is ignored. A miss still shows as a null return, because every label
            // in the dictionary is a non-empty string. The dictionary uses the default
            // case-sensitive comparer, so "account" misses where "Account" hits. Readonly on the
            // dictionary fixes only the reference; its entries can still be changed at run time.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out returnValue);
            // For example, "Year_X_Period_3_Activity" returns "Year X Period 3 Activity".
            // "DateTimeStamp" and "PrimaryKey" have no entry, so both return null.
            return returnValue;
        }

        #region Properties

        /// <summary>
        /// account (standard)
        /// </summary>
        public string Account
        {
            // Reads the struct field directly, so a record whose Account was never set returns
            // null.
            get { return _data.Account; }
            // The setter does no validation or equality test. Null, empty and unchanged values are
            // all stored, and each assignment still calls OnPropertyChanged.
            set
            {
                // Writes the field in place. This works because _data is a field; a property
                // returning the struct would hand back a copy instead.
                _data.Account = value;
                // Called after the store, so anything it runs that reads Account gets the new
                // value. The name is a plain string the compiler does not tie to the property. A
                // rename must also update this literal, the dictionary key and the PrimaryKey
                // code.
                OnPropertyChanged("Account");
            }

        }

        /// <summary>
        /// Last three years
        /// </summary>
        public byte Years_Ago
        {
            // Returns 0 until assigned, since byte fields of the struct default to zero.
            get { return _data.Years_Ago; }
            set
            {
                _data.Years_Ago = value;
                // Assigning Years_Ago directly changes the key that PrimaryKey reports, but only
                // Years_Ago is named in the notification. Assigning through PrimaryKey adds a
                // PrimaryKey notification as well.
                OnPropertyChanged("Years_Ago");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double X_Years_Ago_Activity
        {
            // Year total for the Activity set. It is stored as given and never summed from the
            // twelve period properties. With period 1 at 100.0, period 2 at 50.0 and the rest 0,
            // this still returns its last assigned value rather than 150.0.
            get { return _data.X_Years_Ago_Activity; }
            set
            {
                // Amounts are doubles, so figures built from them follow binary floating point.
                // For example, 0.1 + 0.2 yields 0.30000000000000004, not exactly 0.3.
                _data.X_Years_Ago_Activity = value;
                OnPropertyChanged("X_Years_Ago_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_1_Activity
        {
            // First of twelve numbered period slots, with no array behind them. Code that walks
            // periods must name each property or build the name, such as "Year_X_Period_" + 7 +
            // "_Activity". The description dictionary accepts that built name as well.
            get { return _data.Year_X_Period_1_Activity; }
            set
            {
                _data.Year_X_Period_1_Activity = value;
                OnPropertyChanged("Year_X_Period_1_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_2_Activity
        {
            // Like every period getter, it returns 0 for a record that was never filled. A zero
            // cannot distinguish an empty period from one that was never loaded.
            get { return _data.Year_X_Period_2_Activity; }
            set
            {
                _data.Year_X_Period_2_Activity = value;
                OnPropertyChanged("Year_X_Period_2_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_3_Activity
        {
            get { return _data.Year_X_Period_3_Activity; }
            set
            {
                _data.Year_X_Period_3_Activity = value;
                OnPropertyChanged("Year_X_Period_3_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_4_Activity
        {
            get { return _data.Year_X_Period_4_Activity; }
            set
            {
                _data.Year_X_Period_4_Activity = value;
                OnPropertyChanged("Year_X_Period_4_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_5_Activity
        {
            get { return _data.Year_X_Period_5_Activity; }
            set
            {
                _data.Year_X_Period_5_Activity = value;
                OnPropertyChanged("Year_X_Period_5_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_6_Activity
        {
            get { return _data.Year_X_Period_6_Activity; }
            set
            {
                _data.Year_X_Period_6_Activity = value;
                OnPropertyChanged("Year_X_Period_6_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_7_Activity
        {
            get { return _data.Year_X_Period_7_Activity; }
            set
            {
                _data.Year_X_Period_7_Activity = value;
                OnPropertyChanged("Year_X_Period_7_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_8_Activity
        {
            get { return _data.Year_X_Period_8_Activity; }
            set
            {
                _data.Year_X_Period_8_Activity = value;
                OnPropertyChanged("Year_X_Period_8_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_9_Activity
        {
            get { return _data.Year_X_Period_9_Activity; }
            set
            {
                _data.Year_X_Period_9_Activity = value;
                OnPropertyChanged("Year_X_Period_9_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_10_Activity
        {
            get { return _data.Year_X_Period_10_Activity; }
            set
            {
                _data.Year_X_Period_10_Activity = value;
                OnPropertyChanged("Year_X_Period_10_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_11_Activity
        {
            get { return _data.Year_X_Period_11_Activity; }
            set
            {
                _data.Year_X_Period_11_Activity = value;
                OnPropertyChanged("Year_X_Period_11_Activity");
            }

        }

        /// <summary>
        /// Credit Amount
        /// </summary>
        public double Year_X_Period_12_Activity
        {
            // Period 12 is the last slot in this set; no thirteenth period field exists in the
            // record.
            get { return _data.Year_X_Period_12_Activity; }
            set
            {
                _data.Year_X_Period_12_Activity = value;
                OnPropertyChanged("Year_X_Period_12_Activity");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Years_Ago
        {
            // Debit total that sits beside X_Years_Ago_Activity for the same key. The two are
            // stored separately, and neither is computed from the other.
            get { return _data.Debit_X_Years_Ago; }
            set
            {
                _data.Debit_X_Years_Ago = value;
                OnPropertyChanged("Debit_X_Years_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_1_Per_Ago
        {
            // The debit periods are named Debit_X_Yr_N_Per_Ago, not Year_X_Period_N_Activity, so a
            // name built for one set does not fit the other. This one shares only the number 1
            // with Year_X_Period_1_Activity.
            get { return _data.Debit_X_Yr_1_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_1_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_1_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_2_Per_Ago
        {
            // No sign rule applies here: negative and positive doubles are stored alike, and the
            // setter does not flip or check the sign.
            get { return _data.Debit_X_Yr_2_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_2_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_2_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_3_Per_Ago
        {
            get { return _data.Debit_X_Yr_3_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_3_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_3_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_4_Per_Ago
        {
            get { return _data.Debit_X_Yr_4_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_4_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_4_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_5_Per_Ago
        {
            get { return _data.Debit_X_Yr_5_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_5_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_5_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_6_Per_Ago
        {
            get { return _data.Debit_X_Yr_6_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_6_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_6_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_7_Per_Ago
        {
            get { return _data.Debit_X_Yr_7_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_7_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_7_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_8_Per_Ago
        {
            get { return _data.Debit_X_Yr_8_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_8_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_8_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_9_Per_Ago
        {
            get { return _data.Debit_X_Yr_9_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_9_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_9_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_10_Per_Ago
        {
            get { return _data.Debit_X_Yr_10_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_10_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_10_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_11_Per_Ago
        {
            get { return _data.Debit_X_Yr_11_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_11_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_11_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double Debit_X_Yr_12_Per_Ago
        {
            get { return _data.Debit_X_Yr_12_Per_Ago; }
            set
            {
                _data.Debit_X_Yr_12_Per_Ago = value;
                OnPropertyChanged("Debit_X_Yr_12_Per_Ago");
            }

        }

        /// <summary>
        /// Fiscal Year
        /// </summary>
        public double CYr_X_Ago_Activity
        {
            // Opens the second pair of sets, which has the same shape as the first: a total,
            // twelve periods, then a CDebit total and twelve CDebit periods. No value is copied or
            // derived between the first and second pairs.
            get { return _data.CYr_X_Ago_Activity; }
            set
            {
                _data.CYr_X_Ago_Activity = value;
                OnPropertyChanged("CYr_X_Ago_Activity");
            }

        }

        /// <summary>
        /// Last Fiscal Year
        /// </summary>
        public double CYr_X_Period_1_Activity
        {
            // The second set's total is named CYr_X_Ago_Activity, not CYr_X_Years_Ago_Activity.
            // Code that builds property names from a pattern must treat that total separately from
            // the periods.
            get { return _data.CYr_X_Period_1_Activity; }
            set
            {
                _data.CYr_X_Period_1_Activity = value;
                OnPropertyChanged("CYr_X_Period_1_Activity");
            }

        }

        /// <summary>
        /// last fiscal year
        /// </summary>
        public double CYr_X_Period_2_Activity
        {
            // NaN and infinities are accepted, since no setter checks ranges. A NaN stored in any
            // period makes any sum over those periods NaN as well.
            get { return _data.CYr_X_Period_2_Activity; }
            set
            {
                _data.CYr_X_Period_2_Activity = value;
                OnPropertyChanged("CYr_X_Period_2_Activity");
            }

        }

        /// <summary>
        /// last fiscal year
        /// </summary>
        public double CYr_X_Period_3_Activity
        {
            get { return _data.CYr_X_Period_3_Activity; }
            set
            {
                _data.CYr_X_Period_3_Activity = value;
                OnPropertyChanged("CYr_X_Period_3_Activity");
            }

        }

        /// <summary>
        /// last fiscal year
        /// </summary>
        public double CYr_X_Period_4_Activity
        {
            get { return _data.CYr_X_Period_4_Activity; }
            set
            {
                _data.CYr_X_Period_4_Activity = value;
                OnPropertyChanged("CYr_X_Period_4_Activity");
            }

        }

        /// <summary>
        /// last fiscal year
        /// </summary>
        public double CYr_X_Period_5_Activity
        {
            get { return _data.CYr_X_Period_5_Activity; }
            set
            {
                _data.CYr_X_Period_5_Activity = value;
                OnPropertyChanged("CYr_X_Period_5_Activity");
            }

        }

        /// <summary>
        /// last fiscal year
        /// </summary>
        public double CYr_X_Period_6_Activity
        {
            get { return _data.CYr_X_Period_6_Activity; }
            set
            {
                _data.CYr_X_Period_6_Activity = value;
                OnPropertyChanged("CYr_X_Period_6_Activity");
            }

        }

        /// <summary>
        /// last fiscal year
        /// </summary>
        public double CYr_X_Period_7_Activity
        {
            get { return _data.CYr_X_Period_7_Activity; }
            set
            {
                _data.CYr_X_Period_7_Activity = value;
                OnPropertyChanged("CYr_X_Period_7_Activity");
            }

        }

        /// <summary>
        /// last fiscal year
        /// </summary>
        public double CYr_X_Period_8_Activity
        {
            get { return _data.CYr_X_Period_8_Activity; }
            set
            {
                _data.CYr_X_Period_8_Activity = value;
                OnPropertyChanged("CYr_X_Period_8_Activity");
            }

        }

        /// <summary>
        /// last fiscal year
        /// </summary>
        public double CYr_X_Period_9_Activity
        {
            get { return _data.CYr_X_Period_9_Activity; }
            set
            {
                _data.CYr_X_Period_9_Activity = value;
                OnPropertyChanged("CYr_X_Period_9_Activity");
            }

        }

        /// <summary>
        /// last fiscal year
        /// </summary>
        public double CYr_X_Period_10_Activity
        {
            get { return _data.CYr_X_Period_10_Activity; }
            set
            {
                _data.CYr_X_Period_10_Activity = value;
                OnPropertyChanged("CYr_X_Period_10_Activity");
            }

        }

        /// <summary>
        /// last fiscal year
        /// </summary>
        public double CYr_X_Period_11_Activity
        {
            get { return _data.CYr_X_Period_11_Activity; }
            set
            {
                _data.CYr_X_Period_11_Activity = value;
                OnPropertyChanged("CYr_X_Period_11_Activity");
            }

        }

        /// <summary>
        /// last fiscal year
        /// </summary>
        public double CYr_X_Period_12_Activity
        {
            get { return _data.CYr_X_Period_12_Activity; }
            set
            {
                _data.CYr_X_Period_12_Activity = value;
                OnPropertyChanged("CYr_X_Period_12_Activity");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Years_Ago
        {
            // Debit total for the second pair, named with a C prefix on the first pair's
            // Debit_X_Years_Ago. Its storage, getter and setter are independent of that field.
            get { return _data.CDebit_X_Years_Ago; }
            set
            {
                _data.CDebit_X_Years_Ago = value;
                OnPropertyChanged("CDebit_X_Years_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_1_Per_Ago
        {
            // Follows the CDebit_X_Yr_N_Per_Ago pattern, which is the Debit pattern with a leading
            // C.
            get { return _data.CDebit_X_Yr_1_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_1_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_1_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_2_Per_Ago
        {
            get { return _data.CDebit_X_Yr_2_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_2_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_2_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_3_Per_Ago
        {
            get { return _data.CDebit_X_Yr_3_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_3_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_3_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_4_Per_Ago
        {
            get { return _data.CDebit_X_Yr_4_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_4_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_4_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_5_Per_Ago
        {
            get { return _data.CDebit_X_Yr_5_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_5_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_5_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_6_Per_Ago
        {
            get { return _data.CDebit_X_Yr_6_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_6_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_6_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_7_Per_Ago
        {
            get { return _data.CDebit_X_Yr_7_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_7_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_7_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_8_Per_Ago
        {
            get { return _data.CDebit_X_Yr_8_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_8_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_8_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_9_Per_Ago
        {
            get { return _data.CDebit_X_Yr_9_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_9_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_9_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_10_Per_Ago
        {
            get { return _data.CDebit_X_Yr_10_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_10_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_10_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_11_Per_Ago
        {
            get { return _data.CDebit_X_Yr_11_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_11_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_11_Per_Ago");
            }

        }

        /// <summary>
        /// Debit
        /// </summary>
        public double CDebit_X_Yr_12_Per_Ago
        {
            // Last CDebit period and the last amount property. The members after it are stamp and
            // row fields outside the four activity groups.
            get { return _data.CDebit_X_Yr_12_Per_Ago; }
            set
            {
                _data.CDebit_X_Yr_12_Per_Ago = value;
                OnPropertyChanged("CDebit_X_Yr_12_Per_Ago");
            }

        }

        /// <summary>
        /// operator ID
        /// </summary>
        public string Operator_Stamp
        {
            // A free string that this class neither fills nor checks. Whatever is assigned, null
            // included, is stored and reported.
            get { return _data.Operator_Stamp; }
            set
            {
                _data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
            }

        }

        /// <summary>
        /// date-time
        /// </summary>
        public override System.DateTime DateTimeStamp
        {
            // An override, so code holding an EntityBase reference reads and writes this same
            // field. An unset record reports default(DateTime), which is DateTime.MinValue. It has
            // no dictionary entry, so GetHumanReadableDescription returns null for it.
            get { return _data.DateTimeStamp; }
            set
            {
                // The assigned DateTime is stored as is, with its Kind kept and no time-zone
                // conversion.
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }

        }

        /// <summary>
        /// internal record ID
        /// </summary>
        public override string Row_ID
        {
            // Also an override of the base member. Row_ID plays no part in PrimaryKey, which uses
            // only Account and Years_Ago.
            get { return _data.Row_ID; }
            set
            {
                _data.Row_ID = value;
                OnPropertyChanged("Row_ID");
            }

        }

        /// <summary>
        /// internal record version number
        /// </summary>
        public string Row_Version
        {
            // A string, not an override. Nothing in this class compares, increments or otherwise
            // derives it.
            get { return _data.Row_Version; }
            set
            {
                _data.Row_Version = value;
                OnPropertyChanged("Row_Version");
            }

        }


        /// <summary>
        /// Has no storage of its own; its value always reflects the current Account and Years_Ago.
        /// </summary>
        public override GLMAccountActivityHistoryKey PrimaryKey
        {
            get
            {
               // Builds a new key object on every read, so editing the returned key's properties
               // leaves this record unchanged. With Account "4000" and Years_Ago 1, two reads give
               // two distinct objects, each holding "4000" and 1.
               return new GLMAccountActivityHistoryKey() 
               {
                   Account = Account,  Years_Ago = Years_Ago, 
               };
            }
            // A null value throws NullReferenceException at value.Account before either field is
            // stored, so the record stays unchanged.
            set
            {
                // Goes through the Account and Years_Ago property setters rather than writing
                // _data directly, so each half raises its own notification.
                Account = value.Account;
                 Years_Ago = value.Years_Ago;
                // Notifications therefore arrive in the order Account, Years_Ago, then PrimaryKey.
                // Any handler that runs on the first call sees Years_Ago still at its old value.
                OnPropertyChanged("PrimaryKey");
            }
        }

        #endregion
        /// <summary>
        /// Holds values for all fields in GLMAccountActivityHistory
        /// </summary>
        private struct GLMAccountActivityHistoryData
        {
            /// <summary>
            /// Every field starts at its default: strings null, doubles and the byte 0, and
            /// DateTime at DateTime.MinValue. A fresh entity reports these until set.
            /// </summary>
            internal string Account;
            internal byte Years_Ago;
            /// <summary>
            /// The fifty-two doubles start here: four groups of a total followed by twelve periods,
            /// in the same order as the properties above.
            /// </summary>
            internal double X_Years_Ago_Activity;
            internal double Year_X_Period_1_Activity;
            internal double Year_X_Period_2_Activity;
            internal double Year_X_Period_3_Activity;
            internal double Year_X_Period_4_Activity;
            internal double Year_X_Period_5_Activity;
            internal double Year_X_Period_6_Activity;
            internal double Year_X_Period_7_Activity;
            internal double Year_X_Period_8_Activity;
            internal double Year_X_Period_9_Activity;
            internal double Year_X_Period_10_Activity;
            internal double Year_X_Period_11_Activity;
            internal double Year_X_Period_12_Activity;
            internal double Debit_X_Years_Ago;
            internal double Debit_X_Yr_1_Per_Ago;
            internal double Debit_X_Yr_2_Per_Ago;
            internal double Debit_X_Yr_3_Per_Ago;
            internal double Debit_X_Yr_4_Per_Ago;
            internal double Debit_X_Yr_5_Per_Ago;
            internal double Debit_X_Yr_6_Per_Ago;
            internal double Debit_X_Yr_7_Per_Ago;
            internal double Debit_X_Yr_8_Per_Ago;
            internal double Debit_X_Yr_9_Per_Ago;
            internal double Debit_X_Yr_10_Per_Ago;
            internal double Debit_X_Yr_11_Per_Ago;
            internal double Debit_X_Yr_12_Per_Ago;
            internal double CYr_X_Ago_Activity;
            internal double CYr_X_Period_1_Activity;
            internal double CYr_X_Period_2_Activity;
            internal double CYr_X_Period_3_Activity;
            internal double CYr_X_Period_4_Activity;
            internal double CYr_X_Period_5_Activity;
            internal double CYr_X_Period_6_Activity;
            internal double CYr_X_Period_7_Activity;
            internal double CYr_X_Period_8_Activity;
            internal double CYr_X_Period_9_Activity;
            internal double CYr_X_Period_10_Activity;
            internal double CYr_X_Period_11_Activity;
            internal double CYr_X_Period_12_Activity;
            internal double CDebit_X_Years_Ago;
            internal double CDebit_X_Yr_1_Per_Ago;
            internal double CDebit_X_Yr_2_Per_Ago;
            internal double CDebit_X_Yr_3_Per_Ago;
            internal double CDebit_X_Yr_4_Per_Ago;
            internal double CDebit_X_Yr_5_Per_Ago;
            internal double CDebit_X_Yr_6_Per_Ago;
            internal double CDebit_X_Yr_7_Per_Ago;
            internal double CDebit_X_Yr_8_Per_Ago;
            internal double CDebit_X_Yr_9_Per_Ago;
            internal double CDebit_X_Yr_10_Per_Ago;
            internal double CDebit_X_Yr_11_Per_Ago;
            internal double CDebit_X_Yr_12_Per_Ago;
            /// <summary>
            /// The operator, timestamp, row ID and row version fields have no part in the key and
            /// are not touched by any amount property.
            /// </summary>
            internal string Operator_Stamp;
            internal System.DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// Holds data for all properties
        /// </summary>
        private GLMAccountActivityHistoryData _data;

        #region Property descriptions
        /// <summary>
        /// Human descriptions for properties
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
            {
				{ "Account", "Account" },
				{ "Years_Ago", "Years Ago" },
				{ "X_Years_Ago_Activity", "X Years Ago Activity" },
				{ "Year_X_Period_1_Activity", "Year X Period 1 Activity" },
				{ "Year_X_Period_2_Activity", "Year X Period 2 Activity" },
				{ "Year_X_Period_3_Activity", "Year X Period 3 Activity" },
				{ "Year_X_Period_4_Activity", "Year X Period 4 Activity" },
				{ "Year_X_Period_5_Activity", "Year X Period 5 Activity" },
				{ "Year_X_Period_6_Activity", "Year X Period 6 Activity" },
				{ "Year_X_Period_7_Activity", "Year X Period 7 Activity" },
				{ "Year_X_Period_8_Activity", "Year X Period 8 Activity" },
				{ "Year_X_Period_9_Activity", "Year X Period 9 Activity" },
				{ "Year_X_Period_10_Activity", "Year X Period 10 Activity" },
				{ "Year_X_Period_11_Activity", "Year X Period 11 Activity" },
				{ "Year_X_Period_12_Activity", "Year X Period 12 Activity" },
				{ "Debit_X_Years_Ago", "Debit X Years Ago" },
				{ "Debit_X_Yr_1_Per_Ago", "Debit X Yr 1 Per Ago" },
				{ "Debit_X_Yr_2_Per_Ago", "Debit X Yr 2 Per Ago" },
				{ "Debit_X_Yr_3_Per_Ago", "Debit X Yr 3 Per Ago" },
				{ "Debit_X_Yr_4_Per_Ago", "Debit X Yr 4 Per Ago" },
				{ "Debit_X_Yr_5_Per_Ago", "Debit X Yr 5 Per Ago" },
				{ "Debit_X_Yr_6_Per_Ago", "Debit X Yr 6 Per Ago" },
				{ "Debit_X_Yr_7_Per_Ago", "Debit X Yr 7 Per Ago" },
				{ "Debit_X_Yr_8_Per_Ago", "Debit X Yr 8 Per Ago" },
				{ "Debit_X_Yr_9_Per_Ago", "Debit X Yr 9 Per Ago" },
				{ "Debit_X_Yr_10_Per_Ago", "Debit X Yr 10 Per Ago" },
				{ "Debit_X_Yr_11_Per_Ago", "Debit X Yr 11 Per Ago" },
				{ "Debit_X_Yr_12_Per_Ago", "Debit X Yr 12 Per Ago" },
				{ "CYr_X_Ago_Activity", "CYr X Ago Activity" },
				{ "CYr_X_Period_1_Activity", "CYr X Period 1 Activity" },
				{ "CYr_X_Period_2_Activity", "CYr X Period 2 Activity" },
				{ "CYr_X_Period_3_Activity", "CYr X Period 3 Activity" },
				{ "CYr_X_Period_4_Activity", "CYr X Period 4 Activity" },
				{ "CYr_X_Period_5_Activity", "CYr X Period 5 Activity" },
				{ "CYr_X_Period_6_Activity", "CYr X Period 6 Activity" },
				{ "CYr_X_Period_7_Activity", "CYr X Period 7 Activity" },
				{ "CYr_X_Period_8_Activity", "CYr X Period 8 Activity" },
				{ "CYr_X_Period_9_Activity", "CYr X Period 9 Activity" },
				{ "CYr_X_Period_10_Activity", "CYr X Period 10 Activity" },
				{ "CYr_X_Period_11_Activity", "CYr X Period 11 Activity" },
				{ "CYr_X_Period_12_Activity", "CYr X Period 12 Activity" },
				{ "CDebit_X_Years_Ago", "CDebit X Years Ago" },
				{ "CDebit_X_Yr_1_Per_Ago", "CDebit X Yr 1 Per Ago" },
				{ "CDebit_X_Yr_2_Per_Ago", "CDebit X Yr 2 Per Ago" },
				{ "CDebit_X_Yr_3_Per_Ago", "CDebit X Yr 3 Per Ago" },
				{ "CDebit_X_Yr_4_Per_Ago", "CDebit X Yr 4 Per Ago" },
				{ "CDebit_X_Yr_5_Per_Ago", "CDebit X Yr 5 Per Ago" },
				{ "CDebit_X_Yr_6_Per_Ago", "CDebit X Yr 6 Per Ago" },
				{ "CDebit_X_Yr_7_Per_Ago", "CDebit X Yr 7 Per Ago" },
				{ "CDebit_X_Yr_8_Per_Ago", "CDebit X Yr 8 Per Ago" },
				{ "CDebit_X_Yr_9_Per_Ago", "CDebit X Yr 9 Per Ago" },
				{ "CDebit_X_Yr_10_Per_Ago", "CDebit X Yr 10 Per Ago" },
				{ "CDebit_X_Yr_11_Per_Ago", "CDebit X Yr 11 Per Ago" },
				{ "CDebit_X_Yr_12_Per_Ago", "CDebit X Yr 12 Per Ago" },
				{ "Operator_Stamp", "Operator Stamp" },
				{ "Row_ID", "Row ID" },
				{ "Row_Version", "Row Version" },
            };
        #endregion
    }
}
