/*
 * Keeps one category record in memory as an entity that reports its own changes. Every column
 * value lives in one private struct. Each public property either returns its struct field, or
 * stores a new value and then calls OnPropertyChanged with its own name. Job, Extra, Cost_Code and
 * Category together make up the composite PrimaryKey: a read builds a new key from them, and a
 * write copies a key back into them one part at a time. A static dictionary keyed by nameof maps
 * property names to display text, and GetHumanReadableDescription looks names up in it. No call
 * order is required, and the struct fields start at their type defaults.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// This class maps to the JCM_CATEGORY table and its fields.
    /// </summary>
    public class JCMCategory : EntityBase<JCMCategoryKey>
    {
        #region Data
        /// <summary>
        /// All property values are stored here, and each property below reads or writes one field
        /// of it. It is a field, not a property, so a statement such as _data.Job = value changes
        /// the stored struct in place rather than a temporary copy.
        /// </summary>
        private JCMCategoryData _data;

        /// <summary>
        /// The struct has no logic of its own. Until a setter runs, its fields keep their type
        /// defaults: null for strings and nullable dates, 0 for doubles and shorts, and false for
        /// the bool.
        /// </summary>
        private struct JCMCategoryData
        {
            /// <summary>
            /// Job, Extra, Cost_Code and Category are the four parts that the PrimaryKey getter
            /// assembles and the PrimaryKey setter splits.
            /// </summary>
            internal string Job;
            internal string Extra;
            internal string Cost_Code;
            internal string Category;
            internal string Description;
            /// <summary>
            /// Status and Accumulate_As are shorts, so they hold only -32768 to 32767. Wider
            /// integers must be narrowed by the caller before assignment.
            /// </summary>
            internal short Status;
            /// <summary>
            /// These dates are nullable, so an unset date reads back as null rather than as a
            /// placeholder value.
            /// </summary>
            internal DateTime? Estimated_Start_Date;
            internal DateTime? Estimated_Completion_Date;
            internal DateTime? Revised_Start_Date;
            internal DateTime? Revised_Completion_Date;
            internal DateTime? Actual_Start_Date;
            internal DateTime? Actual_Completion_Date;
            internal DateTime? Last_Cost_Update;
            internal short Accumulate_As;
            internal string Cost_Unit_Description;
            internal string Cost_Account;
            internal string Exempt_Status;
            internal bool Bought_Out;
            /// <summary>
            /// Every money, unit, percentage and custom amount from here to Custom_Total_6_Total is
            /// a double and starts at 0.
            /// </summary>
            internal double Original_Estimate;
            internal double Pending_Estimate_Changes;
            internal double Approved_Estimate_Changes;
            internal double Total_Estimate;
            internal double Original_Estimate_Units;
            internal double Pending_Est_Unit_Changes;
            internal double Approved_Est_Unit_Changes;
            internal double Total_Estimate_Units;
            internal double Original_Commitment;
            internal double Pending_Commitment_Changes;
            internal double Approved_Commitment_Changes;
            internal double Revised_Commitment;
            internal double Commitment_Invoiced;
            internal double JTD_Cost;
            internal double YTD_Cost;
            internal double QTD_Cost;
            internal double MTD_Cost;
            internal double LM_Cost;
            internal double NM_Cost;
            internal double WTD_Cost;
            internal double LW_Cost;
            internal double Tax_on_JTD_Cost;
            internal double Tax_on_YTD_Cost;
            internal double Tax_on_QTD_Cost;
            internal double Tax_on_MTD_Cost;
            internal double Tax_on_LM_Cost;
            internal double Tax_on_NM_Cost;
            internal double Tax_on_WTD_Cost;
            internal double Tax_on_LW_Cost;
            internal double JTD_Units;
            internal double YTD_Units;
            internal double QTD_Units;
            internal double MTD_Units;
            internal double LM_Units;
            internal double NM_Units;
            internal double WTD_Units;
            internal double LW_Units;
            internal double JTD_Dollars_Paid;
            internal double YTD_Dollars_Paid;
            internal double QTD_Dollars_Paid;
            internal double MTD_Dollars_Paid;
            internal double LM_Dollars_Paid;
            internal double NM_Dollars_Paid;
            internal double WTD_Dollars_Paid;
            internal double LW_Dollars_Paid;
            internal double Tax_on_JTD_Dollars_Paid;
            internal double Tax_on_YTD_Dollars_Paid;
            internal double Tax_on_QTD_Dollars_Paid;
            internal double Tax_on_MTD_Dollars_Paid;
            internal double Tax_on_LM_Dollars_Paid;
            internal double Tax_on_NM_Dollars_Paid;
            internal double Tax_on_WTD_Dollars_Pd;
            internal double Tax_on_LW_Dollars_Paid;
            internal double Percent_Complete;
            internal DateTime? Date_Pct_Complete_Entered;
            internal double Previous_Percent_Complete;
            internal double Msc_Cat_Amt_1;
            internal double Msc_Cat_Amt_2;
            internal double Msc_Cat_Amt_3;
            internal double Msc_Cat_Amt_4;
            internal double Custom_Total_1_Total;
            internal double Custom_Total_2_Total;
            internal double Custom_Total_3_Total;
            internal double Custom_Total_4_Total;
            internal double Custom_Total_5_Total;
            internal double Custom_Total_6_Total;
            internal string Operator_Stamp;
            /// <summary>
            /// Unlike the other dates, this one is not nullable, so it reads as DateTime.MinValue
            /// until something assigns it.
            /// </summary>
            internal DateTime DateTimeStamp;
            /// <summary>
            /// Row_ID and Row_Version are plain strings, and nothing in this class generates,
            /// increments or compares them.
            /// </summary>
            internal string Row_ID;
            internal string Row_Version;
        }
        #endregion Data

        #region Constructors
        /// <summary>
        /// Default (parameterless) constructor
        /// </summary>
        public JCMCategory()
        {
        }
        #endregion Constructors

        /// <summary>
        /// Property mapping dictionary (between fileds in the JCMCategory table and their human readable descriptions).
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { nameof(Job), "Job" },
            { nameof(Extra), "Extra" },
            { nameof(Cost_Code), "Cost Code" },
            { nameof(Category), "Category" },
            { nameof(Description), "Description" },
            { nameof(Status), "Status" },
            { nameof(Estimated_Start_Date), "Estimated Start Date" },
            { nameof(Estimated_Completion_Date), "Estimated Completion Date" },
            { nameof(Revised_Start_Date), "Revised Start Date" },
            { nameof(Revised_Completion_Date), "Revised Completion Date" },
            { nameof(Actual_Start_Date), "Actual Start Date" },
            { nameof(Actual_Completion_Date), "Actual Completion Date" },
            { nameof(Last_Cost_Update), "Last Cost Update" },
            { nameof(Accumulate_As), "Accumulate As" },
            { nameof(Cost_Unit_Description), "Cost Unit Description" },
            { nameof(Cost_Account), "Cost Account" },
            { nameof(Exempt_Status), "Exempt Status" },
            { nameof(Bought_Out), "Bought Out" },
            { nameof(Original_Estimate), "Original Estimate" },
            { nameof(Pending_Estimate_Changes), "Pending Estimate Changes" },
            { nameof(Approved_Estimate_Changes), "Approved Estimate Changes" },
            { nameof(Total_Estimate), "Total Estimate" },
            { nameof(Original_Estimate_Units), "Original Estimate Units" },
            { nameof(Pending_Est_Unit_Changes), "Pending Est Unit Changes" },
            { nameof(Approved_Est_Unit_Changes), "Approved Est Unit Changes" },
            { nameof(Total_Estimate_Units), "Total Estimate Units" },
            { nameof(Original_Commitment), "Original Commitment" },
            { nameof(Pending_Commitment_Changes), "Pending Commitment Changs" },
            { nameof(Approved_Commitment_Changes), "Approved Commitment Chngs" },
            { nameof(Revised_Commitment), "Revised Commitment" },
            { nameof(Commitment_Invoiced), "Commitment Invoiced" },
            { nameof(JTD_Cost), "JTD Cost" },
            { nameof(YTD_Cost), "YTD Cost" },
            { nameof(QTD_Cost), "QTD Cost" },
            { nameof(MTD_Cost), "MTD Cost" },
            { nameof(LM_Cost), "LM Cost" },
            { nameof(NM_Cost), "NM Cost" },
            { nameof(WTD_Cost), "WTD Cost" },
            { nameof(LW_Cost), "LW Cost" },
            { nameof(Tax_on_JTD_Cost), "Tax on JTD Cost" },
            { nameof(Tax_on_YTD_Cost), "Tax on YTD Cost" },
            { nameof(Tax_on_QTD_Cost), "Tax on QTD Cost" },
            { nameof(Tax_on_MTD_Cost), "Tax on MTD Cost" },
            { nameof(Tax_on_LM_Cost), "Tax on LM Cost" },
            { nameof(Tax_on_NM_Cost), "Tax on NM Cost" },
            { nameof(Tax_on_WTD_Cost), "Tax on WTD Cost" },
            { nameof(Tax_on_LW_Cost), "Tax on LW Cost" },
            { nameof(JTD_Units), "JTD Units" },
            { nameof(YTD_Units), "YTD Units" },
            { nameof(QTD_Units), "QTD Units" },
            { nameof(MTD_Units), "MTD Units" },
            { nameof(LM_Units), "LM Units" },
            { nameof(NM_Units), "NM Units" },
            { nameof(WTD_Units), "WTD Units" },
            { nameof(LW_Units), "LW Units" },
            { nameof(JTD_Dollars_Paid), "JTD Dollars Paid" },
            { nameof(YTD_Dollars_Paid), "YTD Dollars Paid" },
            { nameof(QTD_Dollars_Paid), "QTD Dollars Paid" },
            { nameof(MTD_Dollars_Paid), "MTD Dollars Paid" },
            { nameof(LM_Dollars_Paid), "LM Dollars Paid" },
            { nameof(NM_Dollars_Paid), "NM Dollars Paid" },
            { nameof(WTD_Dollars_Paid), "WTD Dollars Paid" },
            { nameof(LW_Dollars_Paid), "LW Dollars Paid" },
            { nameof(Tax_on_JTD_Dollars_Paid), "Tax on JTD Dollars Paid" },
            { nameof(Tax_on_YTD_Dollars_Paid), "Tax on YTD Dollars Paid" },
            { nameof(Tax_on_QTD_Dollars_Paid), "Tax on QTD Dollars Paid" },
            { nameof(Tax_on_MTD_Dollars_Paid), "Tax on MTD Dollars Paid" },
            { nameof(Tax_on_LM_Dollars_Paid), "Tax on LM Dollars Paid" },
            { nameof(Tax_on_NM_Dollars_Paid), "Tax on NM Dollars Paid" },
            { nameof(Tax_on_WTD_Dollars_Pd), "Tax on WTD Dollars Pd" },
            { nameof(Tax_on_LW_Dollars_Paid), "Tax on LW Dollars Paid" },
            { nameof(Percent_Complete), "Percent Complete" },
            { nameof(Date_Pct_Complete_Entered), "Date Pct Complete Entered" },
            { nameof(Previous_Percent_Complete), "Previous Percent Complete" },
            { nameof(Msc_Cat_Amt_1), "Msc Cat Amt 1" },
            { nameof(Msc_Cat_Amt_2), "Msc Cat Amt 2" },
            { nameof(Msc_Cat_Amt_3), "Msc Cat Amt 3" },
            { nameof(Msc_Cat_Amt_4), "Msc Cat Amt 4" },
            { nameof(Custom_Total_1_Total), "Custom Total 1 Total" },
            { nameof(Custom_Total_2_Total), "Custom Total 2 Total" },
            { nameof(Custom_Total_3_Total), "Custom Total 3 Total" },
            { nameof(Custom_Total_4_Total), "Custom Total 4 Total" },
            { nameof(Custom_Total_5_Total), "Custom Total 5 Total" },
            { nameof(Custom_Total_6_Total), "Custom Total 6 Total" },
            { nameof(Operator_Stamp), "Operator Stamp" },
            { nameof(Row_ID), "Row ID" },
            { nameof(Row_Version), "Row Version" },
        };

        /// <summary>
        /// Gets the human readable description of a specific field in a JCMCategory record.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException">Thrown when the input argument is null.</exception>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Dictionary.TryGetValue would throw on a null key anyway. This check throws first,
            // with propertyName as the reported parameter name.
            if (propertyName == null) { throw new ArgumentNullException(nameof(propertyName)); }

            // The variable needs no initial value because TryGetValue always assigns its out
            // argument, setting it to null when the key is absent.
            string returnValue;
            // The lookup matches exactly and is case-sensitive, using the dictionary's default
            // string comparer. For example, "Cost_Code" yields "Cost Code", while "cost_code" and
            // "Cost Code" both yield null. Keys come from nameof, so renaming a property renames
            // its key at compile time, but the display text beside it is a literal and stays as
            // typed. DateTimeStamp has no entry, so looking it up returns null. Adding a key that
            // is already present would make the static initializer throw on first use of the
            // class.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out returnValue);
            // The boolean from TryGetValue is discarded. A caller recognises an unknown name by a
            // null result, since every description in the dictionary is a non-null string.
            return returnValue;

        }

        #region Properties
        /// <summary>
        /// Primary key (Job, Extra, Cost Code, Category)
        /// </summary>
        public override JCMCategoryKey PrimaryKey
        {
            // Each read builds a new key object from the current values of the four fields. A key
            // obtained earlier therefore does not follow later changes to this entity.
            get
            {
                // For example, with Job "100", Extra "2", Cost_Code "01-100" and Category "L", the
                // key holds those same four strings. Reading PrimaryKey twice gives two separate
                // key instances.
                return new JCMCategoryKey
                {
                    Job = Job,
                    Extra = Extra,
                    Cost_Code = Cost_Code,
                    Category = Category
                };
            }
            // The setter assigns through the public setters rather than straight into _data, so
            // each of the four parts raises its own notification before the combined one.
            set
            {
                // Parts are assigned in the order Job, Extra, Cost_Code, Category. A listener
                // reacting to the Job notification still sees the old Extra, Cost_Code and
                // Category.
                Job = value.Job;
                Extra = value.Extra;
                Cost_Code = value.Cost_Code;
                Category = value.Category;
                // This notification is raised last, after all four parts are stored, so one key
                // assignment produces five notifications in all. Setting Job or any other part
                // directly notifies only that part, never PrimaryKey.
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        /// <summary>
        /// Job Identifier, Document/Item ID
        /// </summary>
        [PervasiveIdentifier("CJOB")]
        public string Job
        {
            // Every property from here down follows this pattern: the getter returns the struct
            // field unchanged, and the setter stores the value and then notifies.
            get { return _data.Job; }
            // The setter does not compare the new value with the old one, so assigning the same
            // string again still raises a notification. It also accepts null and strings of any
            // length.
            set { _data.Job = value; OnPropertyChanged(nameof(Job)); }
        }

        /// <summary>
        /// Contract/Extra Number
        /// </summary>
        [PervasiveIdentifier("CEXTRA")]
        public string Extra
        {
            // Like Job, Extra is part of the key, but changing it notifies only Extra. A listener
            // watching only PrimaryKey will not hear of it.
            get { return _data.Extra; }
            set { _data.Extra = value; OnPropertyChanged(nameof(Extra)); }
        }

        /// <summary>
        /// Cost Code ..............................  1-10
        /// </summary>
        [PervasiveIdentifier("CPHASE")]
        public string Cost_Code
        {
            get { return _data.Cost_Code; }
            // The 1-10 range in the summary is not checked, so a longer string is stored exactly
            // as given.
            set { _data.Cost_Code = value; OnPropertyChanged(nameof(Cost_Code)); }
        }

        /// <summary>
        /// Category .............................  1-4
        /// </summary>
        [PervasiveIdentifier("CAT")]
        public string Category
        {
            // Category is the last of the four key parts and the last one the PrimaryKey setter
            // copies.
            get { return _data.Category; }
            set { _data.Category = value; OnPropertyChanged(nameof(Category)); }
        }

        /// <summary>
        /// Description ...........................  1-30
        /// </summary>
        [PervasiveIdentifier("CDESC")]
        public string Description
        {
            get { return _data.Description; }
            // Description is not part of the key, and its 1-30 length is not enforced when it is
            // stored.
            set { _data.Description = value; OnPropertyChanged(nameof(Description)); }
        }

        /// <summary>
        /// Status 
        /// </summary>
        [PervasiveIdentifier("CSTATUS")]
        public short Status
        {
            // This class gives no meaning to the individual short values, so any value in the
            // short range is stored as given.
            get { return _data.Status; }
            set { _data.Status = value; OnPropertyChanged(nameof(Status)); }
        }

        /// <summary>
        /// Estimated Start Date
        /// </summary>
        [PervasiveIdentifier("CESTSD")]
        public DateTime? Estimated_Start_Date
        {
            get { return _data.Estimated_Start_Date; }
            // Assigning null clears the date. Null and non-null assignments both raise the
            // notification.
            set { _data.Estimated_Start_Date = value; OnPropertyChanged(nameof(Estimated_Start_Date)); }
        }

        /// <summary>
        /// Estimated Completion Date
        /// </summary>
        [PervasiveIdentifier("CESTCD")]
        public DateTime? Estimated_Completion_Date
        {
            // There is no ordering check against Estimated_Start_Date, so a completion date
            // earlier than the start is stored as given.
            get { return _data.Estimated_Completion_Date; }
            set { _data.Estimated_Completion_Date = value; OnPropertyChanged(nameof(Estimated_Completion_Date)); }
        }

        /// <summary>
        /// Revised Start Date 
        /// </summary>
        [PervasiveIdentifier("CREVSD")]
        public DateTime? Revised_Start_Date
        {
            // Revised dates are independent fields, and setting one does not touch the estimated
            // dates above.
            get { return _data.Revised_Start_Date; }
            set { _data.Revised_Start_Date = value; OnPropertyChanged(nameof(Revised_Start_Date)); }
        }

        /// <summary>
        /// Revised Completion Date
        /// </summary>
        [PervasiveIdentifier("CREVCD")]
        public DateTime? Revised_Completion_Date
        {
            get { return _data.Revised_Completion_Date; }
            // Like the other completion dates, this one is stored without comparison to its start
            // date.
            set { _data.Revised_Completion_Date = value; OnPropertyChanged(nameof(Revised_Completion_Date)); }
        }

        /// <summary>
        /// Actual Start Date
        /// </summary>
        [PervasiveIdentifier("CACTSD")]
        public DateTime? Actual_Start_Date
        {
            // The actual start date is stored on its own and is not copied into, or derived from,
            // the estimated or revised start dates.
            get { return _data.Actual_Start_Date; }
            set { _data.Actual_Start_Date = value; OnPropertyChanged(nameof(Actual_Start_Date)); }
        }

        /// <summary>
        /// Actual Completion Date
        /// </summary>
        [PervasiveIdentifier("CACTCD")]
        public DateTime? Actual_Completion_Date
        {
            get { return _data.Actual_Completion_Date; }
            // Null stays null until assigned. Nothing here fills this date when Percent_Complete
            // reaches any particular value.
            set { _data.Actual_Completion_Date = value; OnPropertyChanged(nameof(Actual_Completion_Date)); }
        }

        /// <summary>
        /// Last Cost Update
        /// </summary>
        [PervasiveIdentifier("CLCUPD")]
        public DateTime? Last_Cost_Update
        {
            // Nothing in this class sets this date when a cost field changes, so it changes only
            // when assigned directly.
            get { return _data.Last_Cost_Update; }
            set { _data.Last_Cost_Update = value; OnPropertyChanged(nameof(Last_Cost_Update)); }
        }

        /// <summary>
        /// Accumulate As .........................            2
        /// </summary>
        [PervasiveIdentifier("CCTYPE")]
        public short Accumulate_As
        {
            get { return _data.Accumulate_As; }
            // Stored as a short. The trailing 2 in the summary plays no part in the setter.
            set { _data.Accumulate_As = value; OnPropertyChanged(nameof(Accumulate_As)); }
        }

        /// <summary>
        /// Cost Unit Description .................  1-10
        /// </summary>
        [PervasiveIdentifier("CUDESC")]
        public string Cost_Unit_Description
        {
            // This is free text with no validation, and the unit quantity fields below do not
            // refer to it.
            get { return _data.Cost_Unit_Description; }
            set { _data.Cost_Unit_Description = value; OnPropertyChanged(nameof(Cost_Unit_Description)); }
        }

        /// <summary>
        /// Cost Account ..........................  1-11
        /// </summary>
        [PervasiveIdentifier("CCSTACC")]
        public string Cost_Account
        {
            // The account is held as a string, so leading zeros and separators in an account code
            // are kept exactly as assigned.
            get { return _data.Cost_Account; }
            set { _data.Cost_Account = value; OnPropertyChanged(nameof(Cost_Account)); }
        }

        /// <summary>
        /// Exempt Status .........................  1-3
        /// </summary>
        [PervasiveIdentifier("CTAXEX")]
        public string Exempt_Status
        {
            // This is a string, not a bool like Bought_Out below, and its 1-3 length is not
            // enforced.
            get { return _data.Exempt_Status; }
            set { _data.Exempt_Status = value; OnPropertyChanged(nameof(Exempt_Status)); }
        }

        /// <summary>
        /// Bought Out
        /// </summary>
        [PervasiveIdentifier("CBTOUT")]
        public bool Bought_Out
        {
            // It reads false in a new instance because its struct field is a bool with no other
            // initializer.
            get { return _data.Bought_Out; }
            set { _data.Bought_Out = value; OnPropertyChanged(nameof(Bought_Out)); }
        }

        /// <summary>
        /// Original Estimate
        /// </summary>
        [PervasiveIdentifier("COEST")]
        public double Original_Estimate
        {
            // The estimate amounts are separate fields, and none of their setters adds to or
            // subtracts from another.
            get { return _data.Original_Estimate; }
            set { _data.Original_Estimate = value; OnPropertyChanged(nameof(Original_Estimate)); }
        }

        /// <summary>
        /// Pending Estimate Changes
        /// </summary>
        [PervasiveIdentifier("CPESTC")]
        public double Pending_Estimate_Changes
        {
            get { return _data.Pending_Estimate_Changes; }
            // Pending and approved changes are stored apart. Moving an amount from pending to
            // approved means assigning both properties.
            set { _data.Pending_Estimate_Changes = value; OnPropertyChanged(nameof(Pending_Estimate_Changes)); }
        }

        /// <summary>
        /// Approved Estimate Changes
        /// </summary>
        [PervasiveIdentifier("CAESTC")]
        public double Approved_Estimate_Changes
        {
            get { return _data.Approved_Estimate_Changes; }
            // No arithmetic happens here. For example, with Original_Estimate at 1000, setting
            // this to 250 leaves Total_Estimate at whatever it last held until it is assigned
            // itself.
            set { _data.Approved_Estimate_Changes = value; OnPropertyChanged(nameof(Approved_Estimate_Changes)); }
        }

        /// <summary>
        /// Total Estimate ...........................
        /// </summary>
        [PervasiveIdentifier("CTEST")]
        public double Total_Estimate
        {
            // This reads back exactly what was last assigned and is not computed from the three
            // estimate fields above.
            get { return _data.Total_Estimate; }
            set { _data.Total_Estimate = value; OnPropertyChanged(nameof(Total_Estimate)); }
        }

        /// <summary>
        /// Original Estimate Units
        /// </summary>
        [PervasiveIdentifier("COUEST")]
        public double Original_Estimate_Units
        {
            // The unit estimates parallel the dollar estimates but are separate values. Changing a
            // dollar amount leaves these untouched.
            get { return _data.Original_Estimate_Units; }
            set { _data.Original_Estimate_Units = value; OnPropertyChanged(nameof(Original_Estimate_Units)); }
        }

        /// <summary>
        /// Pending Est Unit Changes
        /// </summary>
        [PervasiveIdentifier("CPUESTC")]
        public double Pending_Est_Unit_Changes
        {
            get { return _data.Pending_Est_Unit_Changes; }
            // This is not linked to Pending_Estimate_Changes, so each must be set on its own.
            set { _data.Pending_Est_Unit_Changes = value; OnPropertyChanged(nameof(Pending_Est_Unit_Changes)); }
        }

        /// <summary>
        /// Approved Est Unit Changes
        /// </summary>
        [PervasiveIdentifier("CAUESTC")]
        public double Approved_Est_Unit_Changes
        {
            get { return _data.Approved_Est_Unit_Changes; }
            // Setting this does not update Total_Estimate_Units.
            set { _data.Approved_Est_Unit_Changes = value; OnPropertyChanged(nameof(Approved_Est_Unit_Changes)); }
        }

        /// <summary>
        /// Total Estimate Units .....................
        /// </summary>
        [PervasiveIdentifier("CTUEST")]
        public double Total_Estimate_Units
        {
            // Like Total_Estimate, this is a stored value, not a sum of the unit fields above.
            get { return _data.Total_Estimate_Units; }
            set { _data.Total_Estimate_Units = value; OnPropertyChanged(nameof(Total_Estimate_Units)); }
        }

        /// <summary>
        /// Original Commitment
        /// </summary>
        [PervasiveIdentifier("COCOM")]
        public double Original_Commitment
        {
            // Commitment amounts follow the same pattern as the estimates: every value is stored
            // directly, and none is derived from another.
            get { return _data.Original_Commitment; }
            set { _data.Original_Commitment = value; OnPropertyChanged(nameof(Original_Commitment)); }
        }

        /// <summary>
        /// Pending Commitment Changes
        /// </summary>
        [PervasiveIdentifier("CPCOMC")]
        public double Pending_Commitment_Changes
        {
            // Its display text in the description dictionary is "Pending Commitment Changs". Read
            // that text through GetHumanReadableDescription rather than rebuilding it from the
            // property name.
            get { return _data.Pending_Commitment_Changes; }
            set { _data.Pending_Commitment_Changes = value; OnPropertyChanged(nameof(Pending_Commitment_Changes)); }
        }

        /// <summary>
        /// Approved Commitment Changes
        /// </summary>
        [PervasiveIdentifier("CACOMC")]
        public double Approved_Commitment_Changes
        {
            // Its dictionary text is likewise abbreviated, as "Approved Commitment Chngs".
            get { return _data.Approved_Commitment_Changes; }
            set { _data.Approved_Commitment_Changes = value; OnPropertyChanged(nameof(Approved_Commitment_Changes)); }
        }

        /// <summary>
        /// Revised Commitment
        /// </summary>
        [PervasiveIdentifier("CRVCOM")]
        public double Revised_Commitment
        {
            // This is not recomputed when Original_Commitment or either commitment change field is
            // set.
            get { return _data.Revised_Commitment; }
            set { _data.Revised_Commitment = value; OnPropertyChanged(nameof(Revised_Commitment)); }
        }

        /// <summary>
        /// Commitment Invoiced  .............
        /// </summary>
        [PervasiveIdentifier("CCOMI")]
        public double Commitment_Invoiced
        {
            // This is independent of Revised_Commitment, and no check holds the invoiced amount at
            // or below it.
            get { return _data.Commitment_Invoiced; }
            set { _data.Commitment_Invoiced = value; OnPropertyChanged(nameof(Commitment_Invoiced)); }
        }

        /// <summary>
        /// JTD Cost
        /// </summary>
        [PervasiveIdentifier("CJTDC")]
        public double JTD_Cost
        {
            // The period cost fields are independent doubles. For example, adding 100 to MTD_Cost
            // by assignment leaves QTD_Cost, YTD_Cost and JTD_Cost as they were.
            get { return _data.JTD_Cost; }
            set { _data.JTD_Cost = value; OnPropertyChanged(nameof(JTD_Cost)); }
        }

        /// <summary>
        /// YTD Cost
        /// </summary>
        [PervasiveIdentifier("CYTDC")]
        public double YTD_Cost
        {
            get { return _data.YTD_Cost; }
            // Nothing here resets this or any other period field at a period boundary, so they
            // change only when assigned.
            set { _data.YTD_Cost = value; OnPropertyChanged(nameof(YTD_Cost)); }
        }

        /// <summary>
        /// QTD Cost
        /// </summary>
        [PervasiveIdentifier("CQTDC")]
        public double QTD_Cost
        {
            get { return _data.QTD_Cost; }
            // Stored and returned exactly as assigned.
            set { _data.QTD_Cost = value; OnPropertyChanged(nameof(QTD_Cost)); }
        }

        /// <summary>
        /// MTD Cost
        /// </summary>
        [PervasiveIdentifier("CMTDC")]
        public double MTD_Cost
        {
            get { return _data.MTD_Cost; }
            // This is set on its own and does not feed into JTD_Cost.
            set { _data.MTD_Cost = value; OnPropertyChanged(nameof(MTD_Cost)); }
        }

        /// <summary>
        /// LM Cost
        /// </summary>
        [PervasiveIdentifier("CLMC")]
        public double LM_Cost
        {
            get { return _data.LM_Cost; }
            // LM_Cost and NM_Cost are separate fields, and neither is derived from MTD_Cost.
            set { _data.LM_Cost = value; OnPropertyChanged(nameof(LM_Cost)); }
        }

        /// <summary>
        /// NM Cost
        /// </summary>
        [PervasiveIdentifier("CNMC")]
        public double NM_Cost
        {
            get { return _data.NM_Cost; }
            // A new instance holds 0 here, the same as all the other doubles.
            set { _data.NM_Cost = value; OnPropertyChanged(nameof(NM_Cost)); }
        }

        /// <summary>
        /// WTD Cost
        /// </summary>
        [PervasiveIdentifier("CPTDC")]
        public double WTD_Cost
        {
            // Renaming this property would change its nameof key in the description dictionary but
            // leave the PervasiveIdentifier argument as it is, because the two are separate
            // strings.
            get { return _data.WTD_Cost; }
            set { _data.WTD_Cost = value; OnPropertyChanged(nameof(WTD_Cost)); }
        }

        /// <summary>
        /// LW Cost
        /// </summary>
        [PervasiveIdentifier("CLPC")]
        public double LW_Cost
        {
            get { return _data.LW_Cost; }
            // Same pattern as WTD_Cost: stored on its own, with one notification per assignment.
            set { _data.LW_Cost = value; OnPropertyChanged(nameof(LW_Cost)); }
        }

        /// <summary>
        /// Tax on JTD Cost
        /// </summary>
        [PervasiveIdentifier("CJTDCT")]
        public double Tax_on_JTD_Cost
        {
            // Each tax field sits beside its cost field, but neither setter updates the other. For
            // example, setting JTD_Cost to 500 leaves Tax_on_JTD_Cost at its previous value.
            get { return _data.Tax_on_JTD_Cost; }
            set { _data.Tax_on_JTD_Cost = value; OnPropertyChanged(nameof(Tax_on_JTD_Cost)); }
        }

        /// <summary>
        /// Tax on YTD Cost
        /// </summary>
        [PervasiveIdentifier("CYTDCT")]
        public double Tax_on_YTD_Cost
        {
            get { return _data.Tax_on_YTD_Cost; }
            // This is independent of YTD_Cost and of the other tax periods.
            set { _data.Tax_on_YTD_Cost = value; OnPropertyChanged(nameof(Tax_on_YTD_Cost)); }
        }

        /// <summary>
        /// Tax on QTD Cost
        /// </summary>
        [PervasiveIdentifier("CQTDCT")]
        public double Tax_on_QTD_Cost
        {
            get { return _data.Tax_on_QTD_Cost; }
            // Stored exactly as assigned, with no rate applied.
            set { _data.Tax_on_QTD_Cost = value; OnPropertyChanged(nameof(Tax_on_QTD_Cost)); }
        }

        /// <summary>
        /// Tax on MTD Cost
        /// </summary>
        [PervasiveIdentifier("CMTDCT")]
        public double Tax_on_MTD_Cost
        {
            get { return _data.Tax_on_MTD_Cost; }
            // This does not roll up into Tax_on_QTD_Cost or Tax_on_YTD_Cost.
            set { _data.Tax_on_MTD_Cost = value; OnPropertyChanged(nameof(Tax_on_MTD_Cost)); }
        }

        /// <summary>
        /// Tax on LM Cost
        /// </summary>
        [PervasiveIdentifier("CLMCT")]
        public double Tax_on_LM_Cost
        {
            get { return _data.Tax_on_LM_Cost; }
            // The last-month tax is held apart from LM_Cost.
            set { _data.Tax_on_LM_Cost = value; OnPropertyChanged(nameof(Tax_on_LM_Cost)); }
        }

        /// <summary>
        /// Tax on NM Cost
        /// </summary>
        [PervasiveIdentifier("CNMCT")]
        public double Tax_on_NM_Cost
        {
            get { return _data.Tax_on_NM_Cost; }
            // Starts at 0 and changes only through this setter.
            set { _data.Tax_on_NM_Cost = value; OnPropertyChanged(nameof(Tax_on_NM_Cost)); }
        }

        /// <summary>
        /// Tax on WTD Cost
        /// </summary>
        [PervasiveIdentifier("CPTDCT")]
        public double Tax_on_WTD_Cost
        {
            get { return _data.Tax_on_WTD_Cost; }
            // This pairs with WTD_Cost by name only, with no link in code.
            set { _data.Tax_on_WTD_Cost = value; OnPropertyChanged(nameof(Tax_on_WTD_Cost)); }
        }

        /// <summary>
        /// Tax on LW Cost
        /// </summary>
        [PervasiveIdentifier("CLPCT")]
        public double Tax_on_LW_Cost
        {
            get { return _data.Tax_on_LW_Cost; }
            // Stored exactly as assigned.
            set { _data.Tax_on_LW_Cost = value; OnPropertyChanged(nameof(Tax_on_LW_Cost)); }
        }

        /// <summary>
        /// JTD Units
        /// </summary>
        [PervasiveIdentifier("CJTDU")]
        public double JTD_Units
        {
            // The unit quantities by period follow the cost fields' pattern: they are independent,
            // and none is summed from another.
            get { return _data.JTD_Units; }
            set { _data.JTD_Units = value; OnPropertyChanged(nameof(JTD_Units)); }
        }

        /// <summary>
        /// YTD Units
        /// </summary>
        [PervasiveIdentifier("CYTDU")]
        public double YTD_Units
        {
            get { return _data.YTD_Units; }
            // Setting this leaves JTD_Units unchanged.
            set { _data.YTD_Units = value; OnPropertyChanged(nameof(YTD_Units)); }
        }

        /// <summary>
        /// QTD Units
        /// </summary>
        [PervasiveIdentifier("CQTDU")]
        public double QTD_Units
        {
            get { return _data.QTD_Units; }
            // Stored exactly as assigned.
            set { _data.QTD_Units = value; OnPropertyChanged(nameof(QTD_Units)); }
        }

        /// <summary>
        /// MTD Units
        /// </summary>
        [PervasiveIdentifier("CMTDU")]
        public double MTD_Units
        {
            get { return _data.MTD_Units; }
            // The month figure does not feed QTD_Units or YTD_Units here.
            set { _data.MTD_Units = value; OnPropertyChanged(nameof(MTD_Units)); }
        }

        /// <summary>
        /// LM Units
        /// </summary>
        [PervasiveIdentifier("CLMU")]
        public double LM_Units
        {
            get { return _data.LM_Units; }
            // The last-month quantity is stored on its own.
            set { _data.LM_Units = value; OnPropertyChanged(nameof(LM_Units)); }
        }

        /// <summary>
        /// NM Units
        /// </summary>
        [PervasiveIdentifier("CNMU")]
        public double NM_Units
        {
            get { return _data.NM_Units; }
            // The next-month quantity is independent of LM_Units and MTD_Units.
            set { _data.NM_Units = value; OnPropertyChanged(nameof(NM_Units)); }
        }

        /// <summary>
        /// WTD Units
        /// </summary>
        [PervasiveIdentifier("CPTDU")]
        public double WTD_Units
        {
            get { return _data.WTD_Units; }
            // Starts at 0 in a new instance.
            set { _data.WTD_Units = value; OnPropertyChanged(nameof(WTD_Units)); }
        }

        /// <summary>
        /// LW Units
        /// </summary>
        [PervasiveIdentifier("CLPU")]
        public double LW_Units
        {
            get { return _data.LW_Units; }
            // Stored exactly as assigned, with one notification per set.
            set { _data.LW_Units = value; OnPropertyChanged(nameof(LW_Units)); }
        }

        /// <summary>
        /// JTD Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CJTDDP")]
        public double JTD_Dollars_Paid
        {
            // The paid amounts are separate from the cost amounts. Recording a cost does not
            // change any Dollars_Paid field, and the reverse holds too.
            get { return _data.JTD_Dollars_Paid; }
            set { _data.JTD_Dollars_Paid = value; OnPropertyChanged(nameof(JTD_Dollars_Paid)); }
        }

        /// <summary>
        /// YTD Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CYTDDP")]
        public double YTD_Dollars_Paid
        {
            get { return _data.YTD_Dollars_Paid; }
            // This is independent of JTD_Dollars_Paid.
            set { _data.YTD_Dollars_Paid = value; OnPropertyChanged(nameof(YTD_Dollars_Paid)); }
        }

        /// <summary>
        /// QTD Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CQTDDP")]
        public double QTD_Dollars_Paid
        {
            get { return _data.QTD_Dollars_Paid; }
            // Stored exactly as assigned.
            set { _data.QTD_Dollars_Paid = value; OnPropertyChanged(nameof(QTD_Dollars_Paid)); }
        }

        /// <summary>
        /// MTD Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CMTDDP")]
        public double MTD_Dollars_Paid
        {
            get { return _data.MTD_Dollars_Paid; }
            // This does not roll up into the quarter or year figures.
            set { _data.MTD_Dollars_Paid = value; OnPropertyChanged(nameof(MTD_Dollars_Paid)); }
        }

        /// <summary>
        /// LM Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CLMDP")]
        public double LM_Dollars_Paid
        {
            get { return _data.LM_Dollars_Paid; }
            // The last-month paid amount is held on its own.
            set { _data.LM_Dollars_Paid = value; OnPropertyChanged(nameof(LM_Dollars_Paid)); }
        }

        /// <summary>
        /// NM Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CNMDP")]
        public double NM_Dollars_Paid
        {
            get { return _data.NM_Dollars_Paid; }
            // The next-month paid amount starts at 0 and changes only when set.
            set { _data.NM_Dollars_Paid = value; OnPropertyChanged(nameof(NM_Dollars_Paid)); }
        }

        /// <summary>
        /// WTD Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CPTDDP")]
        public double WTD_Dollars_Paid
        {
            get { return _data.WTD_Dollars_Paid; }
            // This pairs with WTD_Cost by name only.
            set { _data.WTD_Dollars_Paid = value; OnPropertyChanged(nameof(WTD_Dollars_Paid)); }
        }

        /// <summary>
        /// LW Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CLPDP")]
        public double LW_Dollars_Paid
        {
            get { return _data.LW_Dollars_Paid; }
            // Stored exactly as assigned.
            set { _data.LW_Dollars_Paid = value; OnPropertyChanged(nameof(LW_Dollars_Paid)); }
        }

        /// <summary>
        /// Tax on JTD Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CJTDDPT")]
        public double Tax_on_JTD_Dollars_Paid
        {
            // Tax on amounts paid is stored separately from the paid amount, and no rate is
            // applied between them.
            get { return _data.Tax_on_JTD_Dollars_Paid; }
            set { _data.Tax_on_JTD_Dollars_Paid = value; OnPropertyChanged(nameof(Tax_on_JTD_Dollars_Paid)); }
        }

        /// <summary>
        /// Tax on YTD Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CYTDDPT")]
        public double Tax_on_YTD_Dollars_Paid
        {
            get { return _data.Tax_on_YTD_Dollars_Paid; }
            // This is independent of Tax_on_YTD_Cost as well as of YTD_Dollars_Paid.
            set { _data.Tax_on_YTD_Dollars_Paid = value; OnPropertyChanged(nameof(Tax_on_YTD_Dollars_Paid)); }
        }

        /// <summary>
        /// Tax on QTD Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CQTDDPT")]
        public double Tax_on_QTD_Dollars_Paid
        {
            get { return _data.Tax_on_QTD_Dollars_Paid; }
            // Stored exactly as assigned.
            set { _data.Tax_on_QTD_Dollars_Paid = value; OnPropertyChanged(nameof(Tax_on_QTD_Dollars_Paid)); }
        }

        /// <summary>
        /// Tax on MTD Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CMTDDPT")]
        public double Tax_on_MTD_Dollars_Paid
        {
            get { return _data.Tax_on_MTD_Dollars_Paid; }
            // This does not feed the quarter or year tax fields.
            set { _data.Tax_on_MTD_Dollars_Paid = value; OnPropertyChanged(nameof(Tax_on_MTD_Dollars_Paid)); }
        }

        /// <summary>
        /// Tax on LM Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CLMDPT")]
        public double Tax_on_LM_Dollars_Paid
        {
            get { return _data.Tax_on_LM_Dollars_Paid; }
            // The last-month tax on paid amounts is held on its own.
            set { _data.Tax_on_LM_Dollars_Paid = value; OnPropertyChanged(nameof(Tax_on_LM_Dollars_Paid)); }
        }
        /// <summary>
        /// Tax on NM Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CNMDPT")]
        public double Tax_on_NM_Dollars_Paid
        {
            get { return _data.Tax_on_NM_Dollars_Paid; }
            // Starts at 0 in a new instance.
            set { _data.Tax_on_NM_Dollars_Paid = value; OnPropertyChanged(nameof(Tax_on_NM_Dollars_Paid)); }
        }

        /// <summary>
        /// Tax on WTD Dollars Pd
        /// </summary>
        [PervasiveIdentifier("CPTDDPT")]
        public double Tax_on_WTD_Dollars_Pd
        {
            // The name ends in Pd, unlike its neighbours. References must use
            // Tax_on_WTD_Dollars_Pd exactly, and its dictionary key follows automatically through
            // nameof.
            get { return _data.Tax_on_WTD_Dollars_Pd; }
            set { _data.Tax_on_WTD_Dollars_Pd = value; OnPropertyChanged(nameof(Tax_on_WTD_Dollars_Pd)); }
        }

        /// <summary>
        /// Tax on LW Dollars Paid
        /// </summary>
        [PervasiveIdentifier("CLPDPT")]
        public double Tax_on_LW_Dollars_Paid
        {
            // Stored exactly as assigned.
            get { return _data.Tax_on_LW_Dollars_Paid; }
            set { _data.Tax_on_LW_Dollars_Paid = value; OnPropertyChanged(nameof(Tax_on_LW_Dollars_Paid)); }
        }

        /// <summary>
        /// Percent Complete
        /// </summary>
        [PervasiveIdentifier("CPCTCP")]
        public double Percent_Complete
        {
            // Any double is stored, including negatives, values above 100 and NaN. This class
            // imposes no 0-1 or 0-100 scale.
            get { return _data.Percent_Complete; }
            // Setting this does not copy the old value into Previous_Percent_Complete or stamp
            // Date_Pct_Complete_Entered. Callers that want those updated must assign them
            // separately.
            set { _data.Percent_Complete = value; OnPropertyChanged(nameof(Percent_Complete)); }
        }

        /// <summary>
        /// Date Pct Complete Entered
        /// </summary>
        [PervasiveIdentifier("CDPCTCP")]
        public DateTime? Date_Pct_Complete_Entered
        {
            // This is a nullable date that stays null until assigned, whatever happens to
            // Percent_Complete.
            get { return _data.Date_Pct_Complete_Entered; }
            set { _data.Date_Pct_Complete_Entered = value; OnPropertyChanged(nameof(Date_Pct_Complete_Entered)); }
        }

        /// <summary>
        /// Previous Percent Complete
        /// </summary>
        [PervasiveIdentifier("CPPCTCP")]
        public double Previous_Percent_Complete
        {
            // This holds only what was last assigned to it, not an automatic copy of
            // Percent_Complete.
            get { return _data.Previous_Percent_Complete; }
            set { _data.Previous_Percent_Complete = value; OnPropertyChanged(nameof(Previous_Percent_Complete)); }
        }

        /// <summary>
        /// Msc Cat Amt 1 ........
        /// </summary>
        [PervasiveIdentifier("CFAMT1")]
        public double Msc_Cat_Amt_1
        {
            // The four miscellaneous amounts are plain doubles with no rules attached here.
            get { return _data.Msc_Cat_Amt_1; }
            set { _data.Msc_Cat_Amt_1 = value; OnPropertyChanged(nameof(Msc_Cat_Amt_1)); }
        }

        /// <summary>
        /// Msc Cat Amt 2 ........
        /// </summary>
        [PervasiveIdentifier("CFAMT2")]
        public double Msc_Cat_Amt_2
        {
            // Independent of the other miscellaneous amounts.
            get { return _data.Msc_Cat_Amt_2; }
            set { _data.Msc_Cat_Amt_2 = value; OnPropertyChanged(nameof(Msc_Cat_Amt_2)); }
        }

        /// <summary>
        /// Msc Cat Amt 3 ........
        /// </summary>
        [PervasiveIdentifier("CFAMT3")]
        public double Msc_Cat_Amt_3
        {
            get { return _data.Msc_Cat_Amt_3; }
            // Stored exactly as assigned.
            set { _data.Msc_Cat_Amt_3 = value; OnPropertyChanged(nameof(Msc_Cat_Amt_3)); }
        }

        /// <summary>
        /// Msc Cat Amt 4 ........
        /// </summary>
        [PervasiveIdentifier("CFAMT4")]
        public double Msc_Cat_Amt_4
        {
            // Starts at 0 in a new instance.
            get { return _data.Msc_Cat_Amt_4; }
            set { _data.Msc_Cat_Amt_4 = value; OnPropertyChanged(nameof(Msc_Cat_Amt_4)); }
        }

        /// <summary>
        /// Custom Total 1 Total .................
        /// </summary>
        [PervasiveIdentifier("CFRMT1")]
        public double Custom_Total_1_Total
        {
            // The custom totals are stored values. Nothing in this class computes them from other
            // fields.
            get { return _data.Custom_Total_1_Total; }
            set { _data.Custom_Total_1_Total = value; OnPropertyChanged(nameof(Custom_Total_1_Total)); }
        }

        /// <summary>
        /// Custom Total 2 Total .................
        /// </summary>
        [PervasiveIdentifier("CFRMT2")]
        public double Custom_Total_2_Total
        {
            // Independent of the other custom totals.
            get { return _data.Custom_Total_2_Total; }
            set { _data.Custom_Total_2_Total = value; OnPropertyChanged(nameof(Custom_Total_2_Total)); }
        }

        /// <summary>
        /// Custom Total 3 Total .................
        /// </summary>
        [PervasiveIdentifier("CFRMT3")]
        public double Custom_Total_3_Total
        {
            // Stored exactly as assigned.
            get { return _data.Custom_Total_3_Total; }
            set { _data.Custom_Total_3_Total = value; OnPropertyChanged(nameof(Custom_Total_3_Total)); }
        }

        /// <summary>
        /// Custom Total 4 Total .................
        /// </summary>
        [PervasiveIdentifier("CFRMT4")]
        public double Custom_Total_4_Total
        {
            // Starts at 0 in a new instance.
            get { return _data.Custom_Total_4_Total; }
            set { _data.Custom_Total_4_Total = value; OnPropertyChanged(nameof(Custom_Total_4_Total)); }
        }

        /// <summary>
        /// Custom Total 5 Total .................
        /// </summary>
        [PervasiveIdentifier("CFRMT5")]
        public double Custom_Total_5_Total
        {
            // Each set raises one notification.
            get { return _data.Custom_Total_5_Total; }
            set { _data.Custom_Total_5_Total = value; OnPropertyChanged(nameof(Custom_Total_5_Total)); }
        }

        /// <summary>
        /// Custom Total 6 Total .................
        /// </summary>
        [PervasiveIdentifier("CFRMT6")]
        public double Custom_Total_6_Total
        {
            // This is the last of the six custom totals, and it behaves like the others.
            get { return _data.Custom_Total_6_Total; }
            set { _data.Custom_Total_6_Total = value; OnPropertyChanged(nameof(Custom_Total_6_Total)); }
        }

        /// <summary>
        /// Operator Stamp .........................  1-6
        /// </summary>
        [PervasiveIdentifier("COSTAMP")]
        public string Operator_Stamp
        {
            // This is not filled in automatically. It holds whatever was last assigned (null in a
            // new instance), and its 1-6 length is not checked.
            get { return _data.Operator_Stamp; }
            set { _data.Operator_Stamp = value; OnPropertyChanged(nameof(Operator_Stamp)); }
        }

        /// <summary>
        /// Date/Time Stamp
        /// </summary>
        [PervasiveIdentifier("CDSTAMP")]
        public override DateTime DateTimeStamp
        {
            // This overrides a member of EntityBase, so reading or writing it through an
            // EntityBase reference reaches this same struct field.
            get { return _data.DateTimeStamp; }
            // Being a non-nullable DateTime, it cannot be set to null. It holds DateTime.MinValue
            // until assigned.
            set { _data.DateTimeStamp = value; OnPropertyChanged(nameof(DateTimeStamp)); }
        }

        /// <summary>
        /// Unique ID for Change Tracking 
        /// </summary>
        [PervasiveIdentifier("CRWID")]
        public override string Row_ID
        {
            // Also an override, so calls through an EntityBase reference land here and use the
            // struct field.
            get { return _data.Row_ID; }
            set { _data.Row_ID = value; OnPropertyChanged(nameof(Row_ID)); }
        }

        /// <summary>
        /// Row Version for Conflict Detection
        /// </summary>
        [PervasiveIdentifier("CRWVR")]
        public string Row_Version
        {
            // Stored as a string, and not changed when other fields are set. This class neither
            // increments nor compares it.
            get { return _data.Row_Version; }
            set { _data.Row_Version = value; OnPropertyChanged(nameof(Row_Version)); }
        }
        #endregion Properties
    }
}
