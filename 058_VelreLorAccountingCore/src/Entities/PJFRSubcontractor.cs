namespace VelreLor.AccountingCore.Entities
{
    #region Using Directives
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #endregion

    /// <summary>
    /// Represents one subcontractor record of a field report.
    /// </summary>
    public class PJFRSubcontractor : EntityBaseNotesAndAttachments<PJFRSubcontractorKey>
    {
        /// <summary>
        /// Backing field storage for this entity.
        /// </summary>
        private struct PJFRSubcontractorData
        {
            /// <summary>
            /// All values sit in one struct, so a new record starts with 0 for numbers, null for
            /// strings and nullable dates, and false for flags.
            /// </summary>
            internal double Subcontractor_Index;
            internal double Field_Report_Index;
            internal string Trade;
            internal string FR_SUB_UD_Txt;
            internal DateTime? FR_SUB_UD_Dt;
            /// <summary>
            /// Only the custom date can show "not set" as null. For the custom checkbox and number,
            /// false and 0 look the same as a value that was never entered.
            /// </summary>
            internal bool FR_SUB_UD_Chk;
            internal double FR_SUB_UD_Num;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// Implements the primary key for this entity.
        /// </summary>
        public override PJFRSubcontractorKey PrimaryKey
        {
            get
            {
                // Every read builds a new key, so changing it does not change Subcontractor_Index.
                return new PJFRSubcontractorKey()
                {
                    Subcontractor_Index = this.Subcontractor_Index,
                };
            }

            set
            {
                // This raises a Subcontractor_Index notification and then a PrimaryKey one. A null
                // key throws NullReferenceException.
                this.Subcontractor_Index = value.Subcontractor_Index;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        private PJFRSubcontractorData _data;

        /// <summary>
        /// Gets the human readable description for the specified property name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Only null is rejected. An unknown name, or one in a different case, returns null.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string result;
            // result stays null on a miss. DateTimeStamp has no entry, so it also returns null.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out result);
            return result;
        }

        /// <summary>
        /// Static dictionary containing the mapping from business rule property names to human readable descriptions.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ "Subcontractor_Index", "Subcontractor Index" },
            { "Field_Report_Index", "Field Report Index" },
            { "Trade", "Trade" },
            { "FR_SUB_UD_Txt", "Custom Text" },
            { "FR_SUB_UD_Dt", "Custom Date" },
            { "FR_SUB_UD_Chk", "Custom Checkbox" },
            { "FR_SUB_UD_Num", "Custom Number" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" },
		};

		/// <summary>
		/// Gets or sets the Subcontractor_Index used for database storage.
		/// </summary>
		[PervasiveIdentifier("SUBID")]
		public double Subcontractor_Index
		{
			get { return this._data.Subcontractor_Index; }
			set
			{
				// The value is stored and notified with no equality check, so assigning the
				// current value still calls OnPropertyChanged.
				this._data.Subcontractor_Index = value;
				// This string must match the property name and its dictionary key. A rename that
				// skips it breaks both notification and lookup.
				this.OnPropertyChanged("Subcontractor_Index");
			}
		}

		/// <summary>
		/// Gets or sets the Field_Report_Index used for database storage.
		/// </summary>
		[PervasiveIdentifier("SFRID")]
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
		/// Gets or sets the Trade used for database storage.
		/// </summary>
		[PervasiveIdentifier("STRADE")]
		public string Trade
		{
			get { return this._data.Trade; }
			set
			{
				// Any string is accepted here, including null and empty.
				this._data.Trade = value;
				this.OnPropertyChanged("Trade");
			}
		}

		/// <summary>
		/// Gets or sets the FR_SUB_UD_Txt used for database storage.
		/// </summary>
		[PervasiveIdentifier("SCUST1")]
		public string FR_SUB_UD_Txt
		{
			get { return this._data.FR_SUB_UD_Txt; }
			set
			{
				this._data.FR_SUB_UD_Txt = value;
				this.OnPropertyChanged("FR_SUB_UD_Txt");
			}
		}

		/// <summary>
		/// Gets or sets the FR_SUB_UD_Dt used for database storage.
		/// </summary>
		[PervasiveIdentifier("SCUST2")]
		public DateTime? FR_SUB_UD_Dt
		{
			get { return this._data.FR_SUB_UD_Dt; }
			set
			{
				this._data.FR_SUB_UD_Dt = value;
				this.OnPropertyChanged("FR_SUB_UD_Dt");
			}
		}

		/// <summary>
		/// Gets or sets the FR_SUB_UD_Chk used for database storage.
		/// </summary>
		[PervasiveIdentifier("SCUST3")]
		public bool FR_SUB_UD_Chk
		{
			get { return this._data.FR_SUB_UD_Chk; }
			set
			{
				this._data.FR_SUB_UD_Chk = value;
				this.OnPropertyChanged("FR_SUB_UD_Chk");
			}
		}

		/// <summary>
		/// Gets or sets the FR_SUB_UD_Num used for database storage.
		/// </summary>
		[PervasiveIdentifier("SCUST4")]
		public double FR_SUB_UD_Num
		{
			get { return this._data.FR_SUB_UD_Num; }
			set
			{
				this._data.FR_SUB_UD_Num = value;
				this.OnPropertyChanged("FR_SUB_UD_Num");
			}
		}

		/// <summary>
		/// Gets or sets the Operator_Stamp used for database storage.
		/// </summary>
		[PervasiveIdentifier("SSTAMP")]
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
		[PervasiveIdentifier("SDSTAMP")]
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
		[PervasiveIdentifier("SRWID")]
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
		[PervasiveIdentifier("SRWVR")]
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
    public class PJFRSubcontractorKey
    {
        /// <summary>
        /// Equals is not overridden, so compare Subcontractor_Index values rather than key
        /// instances.
        /// </summary>
        public double Subcontractor_Index { get; set; }
    }

}
