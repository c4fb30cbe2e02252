namespace VelreLor.AccountingCore.Entities
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #endregion
    /// <summary>
    /// Represents one subcontractor hours worked record of a field report.
    /// </summary>
    public class PJFRSubcontractorHrsWorked : EntityBase<PJFRSubcontractorHrsWorkedKey>
    {
        /// <summary>
        /// Backing field storage for this entity.
        /// </summary>
        private struct PJFRSubcontractorHrsWorkedData
        {
            /// <summary>
            /// All values sit in one struct with their defaults. This record has no Links or Notes
            /// members.
            /// </summary>
            internal double Sub_Hrs_Wrkd_Index;
            internal double Subcontract_Index;
            internal string FR_Sub_Class;
            /// <summary>
            /// Head_Count is a ushort, so it ranges from 0 to 65535. An int must be cast to fit,
            /// and an unchecked cast wraps, for example -1 becomes 65535.
            /// </summary>
            internal ushort Head_Count;
            /// <summary>
            /// No relation between Hours_Worked and Head_Count is kept here. Either one can change
            /// without the other.
            /// </summary>
            internal double Hours_Worked;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// Implements the primary key for this entity.
        /// </summary>
        public override PJFRSubcontractorHrsWorkedKey PrimaryKey
        {
            get
            {
                // Every read builds a new key, so editing it leaves Sub_Hrs_Wrkd_Index unchanged.
                return new PJFRSubcontractorHrsWorkedKey()
                {
                    Sub_Hrs_Wrkd_Index = this.Sub_Hrs_Wrkd_Index,
                };
            }

            set
            {
                // This raises a Sub_Hrs_Wrkd_Index notification before the PrimaryKey one. A null
                // key throws NullReferenceException.
                this.Sub_Hrs_Wrkd_Index = value.Sub_Hrs_Wrkd_Index;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        private PJFRSubcontractorHrsWorkedData _data;

        /// <summary>
        /// Gets the human readable description for the specified property name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // Only null is rejected. An unknown or differently cased name returns null.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string result;
            // result stays null on a miss. DateTimeStamp has no entry in the dictionary.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out result);
            return result;
        }

        /// <summary>
        /// Static dictionary containing the mapping from business rule property names to human readable descriptions.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ "Sub_Hrs_Wrkd_Index", "Sub Hrs Wrkd Index" },
            { "Subcontract_Index", "Subcontract Index" },
            { "FR_Sub_Class", "Classification" },
            { "Head_Count", "Head Count" },
            { "Hours_Worked", "Hours Worked" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" },
		};

		/// <summary>
		/// Gets or sets the Sub_Hrs_Wrkd_Index used for database storage.
		/// </summary>
		[PervasiveIdentifier("SHWID")]
		public double Sub_Hrs_Wrkd_Index
		{
			get { return this._data.Sub_Hrs_Wrkd_Index; }
			set
			{
				// No equality check is made before storing, so every assignment calls
				// OnPropertyChanged.
				this._data.Sub_Hrs_Wrkd_Index = value;
				// This string must match the property name and its dictionary key.
				this.OnPropertyChanged("Sub_Hrs_Wrkd_Index");
			}
		}

		/// <summary>
		/// Gets or sets the Subcontract_Index used for database storage.
		/// </summary>
		[PervasiveIdentifier("SHSUBID")]
		public double Subcontract_Index
		{
			get { return this._data.Subcontract_Index; }
			set
			{
				this._data.Subcontract_Index = value;
				this.OnPropertyChanged("Subcontract_Index");
			}
		}

		/// <summary>
		/// Gets or sets the FR_Sub_Class used for database storage.
		/// </summary>
		[PervasiveIdentifier("SHWCLS")]
		public string FR_Sub_Class
		{
			get { return this._data.FR_Sub_Class; }
			set
			{
				this._data.FR_Sub_Class = value;
				this.OnPropertyChanged("FR_Sub_Class");
			}
		}

		/// <summary>
		/// Gets or sets the Head_Count used for database storage.
		/// </summary>
		[PervasiveIdentifier("SHHDCNT")]
		public ushort Head_Count
		{
			get { return this._data.Head_Count; }
			set
			{
				this._data.Head_Count = value;
				this.OnPropertyChanged("Head_Count");
			}
		}

		/// <summary>
		/// Gets or sets the Hours_Worked used for database storage.
		/// </summary>
		[PervasiveIdentifier("SHHRSWD")]
		public double Hours_Worked
		{
			get { return this._data.Hours_Worked; }
			set
			{
				this._data.Hours_Worked = value;
				this.OnPropertyChanged("Hours_Worked");
			}
		}

		/// <summary>
		/// Gets or sets the Operator_Stamp used for database storage.
		/// </summary>
		[PervasiveIdentifier("SHSTMP")]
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
		[PervasiveIdentifier("SHDSTMP")]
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
		[PervasiveIdentifier("SHRWID")]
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
		[PervasiveIdentifier("SHRWVR")]
		public string Row_Version
		{
			get { return this._data.Row_Version; }
			set
			{
				this._data.Row_Version = value;
				this.OnPropertyChanged("Row_Version");
			}
		}
    }

    /// <summary>
    /// Defines the key for this Entity.
    /// </summary>
    public class PJFRSubcontractorHrsWorkedKey
    {
        /// <summary>
        /// Equals is not overridden, so compare Sub_Hrs_Wrkd_Index values, not key instances.
        /// </summary>
        public double Sub_Hrs_Wrkd_Index { get; set; }
    }

}
