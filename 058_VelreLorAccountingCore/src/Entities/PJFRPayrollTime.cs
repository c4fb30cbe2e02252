namespace VelreLor.AccountingCore.Entities
{
    #region Using Directives
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #endregion

    /// <summary>
    /// Represents one payroll time record of a field report.
    /// </summary>
    public class PJFRPayrollTime : EntityBaseNotesAndAttachments<PJFRPayrollTimeKey>
    {
        /// <summary>
        /// Backing field storage for this entity.
        /// </summary>
        private struct PJFRPayrollTimeData
        {
            /// <summary>
            /// All values sit in one struct, so a new record starts with 0 for numbers, null for
            /// strings and nullable dates, and false for flags until a setter runs.
            /// </summary>
            internal double Payroll_Index;
            internal double Field_Report_Index;
            internal string PR_Employee_ID;
            internal DateTime? Payroll_Date;
            internal string Payroll_Pay_ID;
            internal double Units_of_Work;
            internal string Extra;
            internal string Cost_Code;
            internal string Category;
            internal string App_of_Origin_Batch;
            internal bool Sent_to_Payroll;
            internal string FR_PRT_UD_Txt;
            /// <summary>
            /// Only the custom date can show "not set" as null. For the custom checkbox and number,
            /// false and 0 look the same as a value that was never entered.
            /// </summary>
            internal DateTime? FR_PRT_UD_Dt;
            internal bool FR_PRT_UD_Chk;
            internal double FR_PRT_UD_Num;
            internal string Operator_Stamp;
            /// <summary>
            /// DateTimeStamp is not nullable and reads as DateTime.MinValue until it is assigned.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// Implements the primary key for this entity.
        /// </summary>
        public override PJFRPayrollTimeKey PrimaryKey
        {
            get
            {
                // Every read builds a new key. Changing the returned key leaves Payroll_Index
                // untouched, so assign PrimaryKey itself to change the index.
                return new PJFRPayrollTimeKey()
                {
                    Payroll_Index = this.Payroll_Index,
                };
            }

            set
            {
                // Going through the property raises a Payroll_Index notification before the
                // PrimaryKey one, so listeners get two events per assignment. A null key throws
                // NullReferenceException here.
                this.Payroll_Index = value.Payroll_Index;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        private PJFRPayrollTimeData _data;

        /// <summary>
        /// Gets the human readable description for the specified property name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Only null is rejected. An unknown name, or one in a different case, gets null back
            // instead of an exception.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string result;
            // TryGetValue leaves result null when the name is missing. DateTimeStamp has no entry
            // in the dictionary, so its lookup also returns null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out result);
            return result;
        }

        /// <summary>
        /// Static dictionary containing the mapping from business rule property names to human readable descriptions.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ "Payroll_Index", "Payroll Index" },
            { "Field_Report_Index", "Field Report Index" },
            { "PR_Employee_ID", "PR Employee ID" },
            { "Payroll_Date", "Payroll Date" },
            { "Payroll_Pay_ID", "Payroll Pay ID" },
            { "Units_of_Work", "Units of Work" },
            { "Extra", "Extra" },
            { "Cost_Code", "Cost Code" },
            { "Category", "Category" },
            { "App_of_Origin_Batch", "App of Origin Batch" },
            { "Sent_to_Payroll", "Sent to Payroll" },
            { "FR_PRT_UD_Txt", "Custom Text" },
            { "FR_PRT_UD_Dt", "Custom Date" },
            { "FR_PRT_UD_Chk", "Custom Checkbox" },
            { "FR_PRT_UD_Num", "Custom Number" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" },
		};

		/// <summary>
		/// Gets or sets the Payroll_Index used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRID")]
		public double Payroll_Index
		{
			// The identifier in the attribute above is separate from the property name. Renaming
			// one does not rename the other.
			get { return this._data.Payroll_Index; }
			set
			{
				// No equality check is made before storing, so assigning the current value still
				// calls OnPropertyChanged.
				this._data.Payroll_Index = value;
				// This string must match the property name exactly, and so must its dictionary
				// key. If the property is renamed without them, listeners wait for a name that is
				// never raised and the description lookup misses.
				this.OnPropertyChanged("Payroll_Index");
			}
		}

		/// <summary>
		/// Gets or sets the Field_Report_Index used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRFRID")]
		public double Field_Report_Index
		{
			get { return this._data.Field_Report_Index; }
			set
			{
				this._data.Field_Report_Index = value;
				this.OnPropertyChanged("Field_Report_Index");
			}
		}

		/// <summary>
		/// Gets or sets the PR_Employee_ID used for database storage.
		/// </summary>
		[PervasiveIdentifier("PREMPID")]
		public string PR_Employee_ID
		{
			get { return this._data.PR_Employee_ID; }
			set
			{
				this._data.PR_Employee_ID = value;
				this.OnPropertyChanged("PR_Employee_ID");
			}
		}

		/// <summary>
		/// Gets or sets the Payroll_Date used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRTDATE")]
		public DateTime? Payroll_Date
		{
			get { return this._data.Payroll_Date; }
			set
			{
				this._data.Payroll_Date = value;
				this.OnPropertyChanged("Payroll_Date");
			}
		}

		/// <summary>
		/// Gets or sets the Payroll_Pay_ID used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRTPID")]
		public string Payroll_Pay_ID
		{
			get { return this._data.Payroll_Pay_ID; }
			set
			{
				this._data.Payroll_Pay_ID = value;
				this.OnPropertyChanged("Payroll_Pay_ID");
			}
		}

		/// <summary>
		/// Gets or sets the Units_of_Work used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRUNITS")]
		public double Units_of_Work
		{
			get { return this._data.Units_of_Work; }
			set
			{
				// No range check is made, so negative and fractional units are stored as given.
				this._data.Units_of_Work = value;
				this.OnPropertyChanged("Units_of_Work");
			}
		}

		/// <summary>
		/// Gets or sets the Extra used for database storage.
		/// </summary>
		[PervasiveIdentifier("PREXTRA")]
		public string Extra
		{
			get { return this._data.Extra; }
			set
			{
				this._data.Extra = value;
				this.OnPropertyChanged("Extra");
			}
		}

		/// <summary>
		/// Gets or sets the Cost_Code used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRCC")]
		public string Cost_Code
		{
			get { return this._data.Cost_Code; }
			set
			{
				this._data.Cost_Code = value;
				this.OnPropertyChanged("Cost_Code");
			}
		}

		/// <summary>
		/// Gets or sets the Category used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRCAT")]
		public string Category
		{
			get { return this._data.Category; }
			set
			{
				this._data.Category = value;
				this.OnPropertyChanged("Category");
			}
		}

		/// <summary>
		/// Gets or sets the App_of_Origin_Batch used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRTOBAT")]
		public string App_of_Origin_Batch
		{
			get { return this._data.App_of_Origin_Batch; }
			set
			{
				this._data.App_of_Origin_Batch = value;
				this.OnPropertyChanged("App_of_Origin_Batch");
			}
		}

		/// <summary>
		/// Gets or sets the Sent_to_Payroll used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRSENT")]
		public bool Sent_to_Payroll
		{
			get { return this._data.Sent_to_Payroll; }
			set
			{
				this._data.Sent_to_Payroll = value;
				this.OnPropertyChanged("Sent_to_Payroll");
			}
		}

		/// <summary>
		/// Gets or sets the FR_PRT_UD_Txt used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRCUST1")]
		public string FR_PRT_UD_Txt
		{
			get { return this._data.FR_PRT_UD_Txt; }
			set
			{
				this._data.FR_PRT_UD_Txt = value;
				this.OnPropertyChanged("FR_PRT_UD_Txt");
			}
		}

		/// <summary>
		/// Gets or sets the FR_PRT_UD_Dt used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRCUST2")]
		public DateTime? FR_PRT_UD_Dt
		{
			get { return this._data.FR_PRT_UD_Dt; }
			set
			{
				this._data.FR_PRT_UD_Dt = value;
				this.OnPropertyChanged("FR_PRT_UD_Dt");
			}
		}

		/// <summary>
		/// Gets or sets the FR_PRT_UD_Chk used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRCUST3")]
		public bool FR_PRT_UD_Chk
		{
			get { return this._data.FR_PRT_UD_Chk; }
			set
			{
				this._data.FR_PRT_UD_Chk = value;
				this.OnPropertyChanged("FR_PRT_UD_Chk");
			}
		}

		/// <summary>
		/// Gets or sets the FR_PRT_UD_Num used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRCUST4")]
		public double FR_PRT_UD_Num
		{
			get { return this._data.FR_PRT_UD_Num; }
			set
			{
				this._data.FR_PRT_UD_Num = value;
				this.OnPropertyChanged("FR_PRT_UD_Num");
			}
		}

		/// <summary>
		/// Gets or sets the Operator_Stamp used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRSTMP")]
		public string Operator_Stamp
		{
			get { return this._data.Operator_Stamp; }
			set
			{
				this._data.Operator_Stamp = value;
				this.OnPropertyChanged("Operator_Stamp");
			}
		}

		/// <summary>
		/// Gets or sets the DateTimeStamp used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRDSTMP")]
		public override DateTime DateTimeStamp
		{
			get { return this._data.DateTimeStamp; }
			set
			{
				this._data.DateTimeStamp = value;
				this.OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Gets or sets the Row_ID used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRRWID")]
		public override string Row_ID
		{
			get { return this._data.Row_ID; }
			set
			{
				this._data.Row_ID = value;
				this.OnPropertyChanged("Row_ID");
			}
		}

		/// <summary>
		/// Gets or sets the Row_Version used for database storage.
		/// </summary>
		[PervasiveIdentifier("PRRWVR")]
		public string Row_Version
		{
			get { return this._data.Row_Version; }
			set
			{
				this._data.Row_Version = value;
				this.OnPropertyChanged("Row_Version");
			}
		}

        /// <summary>
        /// Gets or Sets any joined entities.
        /// </summary>
        public override ArrayList Links { get; set; }

        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        public override string Notes { get; set; }
    }

    /// <summary>
    /// Defines the key for this Entity.
    /// </summary>
    public class PJFRPayrollTimeKey
    {
        /// <summary>
        /// The key class does not override Equals, so two keys holding the same index are unequal
        /// objects. Compare Payroll_Index values instead.
        /// </summary>
        public double Payroll_Index { get; set; }
    }

}
