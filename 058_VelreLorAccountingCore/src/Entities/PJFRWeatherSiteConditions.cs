namespace VelreLor.AccountingCore.Entities
{
    #region Using Directives
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    #endregion

    /// <summary>
    /// Represents one weather and site conditions record of a field report.
    /// </summary>
    public class PJFRWeatherSiteConditions : EntityBaseNotesAndAttachments<PJFRWeatherSiteConditionsKey>
    {
        /// <summary>
        /// Backing field storage for this entity.
        /// </summary>
        private struct PJFRWeatherSiteConditionsData
        {
            /// <summary>
            /// All values sit in one struct, so a new record starts with 0 for numbers, null for
            /// strings and nullable dates, and false for flags.
            /// </summary>
            internal double FR_Weather_Index;
            internal double Field_Report_Index;
            /// <summary>
            /// From_Time and To_Time are plain strings with no parsing, format check or ordering.
            /// As strings, "9:00" sorts after "10:00".
            /// </summary>
            internal string From_Time;
            internal string To_Time;
            internal string FR_Weather;
            /// <summary>
            /// Precipitation carries no unit of its own and must be read with Precipitation_UOM. A
            /// new record has 0 with a null unit, which looks the same as a real reading of 0.
            /// </summary>
            internal double Precipitation;
            internal string Precipitation_UOM;
            /// <summary>
            /// Humidity, wind and sky are strings, so no numeric range applies to them here.
            /// </summary>
            internal string FR_Humidity;
            internal string FR_Wind;
            internal string FR_Sky;
            /// <summary>
            /// Temperature is only meaningful with Temperature_UOM. A default of 0 cannot be told
            /// apart from a measured 0.
            /// </summary>
            internal double Temperature;
            internal string Temperature_UOM;
            internal string FR_Ground_Cond;
            internal string FR_WSC_UD_Txt;
            internal DateTime? FR_WSC_UD_Dt;
            /// <summary>
            /// Only the custom date can show "not set" as null. For the custom checkbox and number,
            /// false and 0 look the same as a value that was never entered.
            /// </summary>
            internal bool FR_WSC_UD_Chk;
            internal double FR_WSC_UD_Num;
            internal string Operator_Stamp;
            internal DateTime DateTimeStamp;
            internal string Row_ID;
            internal string Row_Version;
        }

        /// <summary>
        /// Implements the primary key for this entity.
        /// </summary>
        public override PJFRWeatherSiteConditionsKey PrimaryKey
        {
            get
            {
                // Every read builds a new key, so editing it leaves FR_Weather_Index unchanged.
                return new PJFRWeatherSiteConditionsKey()
                {
                    FR_Weather_Index = this.FR_Weather_Index,
                };
            }

            set
            {
                // This raises an FR_Weather_Index notification before the PrimaryKey one. A null
                // key throws NullReferenceException.
                this.FR_Weather_Index = value.FR_Weather_Index;
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        private PJFRWeatherSiteConditionsData _data;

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
			{ "FR_Weather_Index", "Weather Index" },
            { "Field_Report_Index", "Field Report Index" },
            { "From_Time", "From Time" },
            { "To_Time", "To Time" },
            { "FR_Weather", "Weather" },
            { "Precipitation", "Precipitation" },
            { "Precipitation_UOM", "Precipitation UOM" },
            { "FR_Humidity", "Humidity" },
            { "FR_Wind", "Wind" },
            { "FR_Sky", "Sky" },
            { "Temperature", "Temperature" },
            { "Temperature_UOM", "Temperature UOM" },
            { "FR_Ground_Cond", "Ground Condn" },
            { "FR_WSC_UD_Txt", "Custom Text" },
            { "FR_WSC_UD_Dt", "Custom Date" },
            { "FR_WSC_UD_Chk", "Custom Checkbox" },
            { "FR_WSC_UD_Num", "Custom Number" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" },
		};

		/// <summary>
		/// Gets or sets the FR_Weather_Index used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTID")]
		public double FR_Weather_Index
		{
			get { return this._data.FR_Weather_Index; }
			set
			{
				// No equality check is made before storing, so every assignment calls
				// OnPropertyChanged.
				this._data.FR_Weather_Index = value;
				// This string must match the property name and its dictionary key.
				this.OnPropertyChanged("FR_Weather_Index");
			}
		}

		/// <summary>
		/// Gets or sets the Field_Report_Index used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTFRID")]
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
		/// Gets or sets the From_Time used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTFRTIM")]
		public string From_Time
		{
			get { return this._data.From_Time; }
			set
			{
				this._data.From_Time = value;
				this.OnPropertyChanged("From_Time");
			}
		}

		/// <summary>
		/// Gets or sets the To_Time used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTTOTIM")]
		public string To_Time
		{
			get { return this._data.To_Time; }
			set
			{
				this._data.To_Time = value;
				this.OnPropertyChanged("To_Time");
			}
		}

		/// <summary>
		/// Gets or sets the FR_Weather used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTWTHR")]
		public string FR_Weather
		{
			get { return this._data.FR_Weather; }
			set
			{
				this._data.FR_Weather = value;
				this.OnPropertyChanged("FR_Weather");
			}
		}

		/// <summary>
		/// Gets or sets the Precipitation used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTPRCPT")]
		public double Precipitation
		{
			get { return this._data.Precipitation; }
			set
			{
				this._data.Precipitation = value;
				this.OnPropertyChanged("Precipitation");
			}
		}

		/// <summary>
		/// Gets or sets the Precipitation_UOM used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTPRUOM")]
		public string Precipitation_UOM
		{
			get { return this._data.Precipitation_UOM; }
			set
			{
				// Changing the unit does not convert Precipitation. The number keeps its old value
				// under the new unit.
				this._data.Precipitation_UOM = value;
				this.OnPropertyChanged("Precipitation_UOM");
			}
		}

		/// <summary>
		/// Gets or sets the FR_Humidity used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTHMDTY")]
		public string FR_Humidity
		{
			get { return this._data.FR_Humidity; }
			set
			{
				this._data.FR_Humidity = value;
				this.OnPropertyChanged("FR_Humidity");
			}
		}

		/// <summary>
		/// Gets or sets the FR_Wind used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTWIND")]
		public string FR_Wind
		{
			get { return this._data.FR_Wind; }
			set
			{
				this._data.FR_Wind = value;
				this.OnPropertyChanged("FR_Wind");
			}
		}

		/// <summary>
		/// Gets or sets the FR_Sky used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTSKY")]
		public string FR_Sky
		{
			get { return this._data.FR_Sky; }
			set
			{
				this._data.FR_Sky = value;
				this.OnPropertyChanged("FR_Sky");
			}
		}

		/// <summary>
		/// Gets or sets the Temperature used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTTMP")]
		public double Temperature
		{
			get { return this._data.Temperature; }
			set
			{
				// Setting Temperature leaves Temperature_UOM as it was. When a reading moves to
				// another unit, both values must be set, and each raises its own notification.
				this._data.Temperature = value;
				this.OnPropertyChanged("Temperature");
			}
		}

		/// <summary>
		/// Gets or sets the Temperature_UOM used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTTMUOM")]
		public string Temperature_UOM
		{
			get { return this._data.Temperature_UOM; }
			set
			{
				this._data.Temperature_UOM = value;
				this.OnPropertyChanged("Temperature_UOM");
			}
		}

		/// <summary>
		/// Gets or sets the FR_Ground_Cond used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTGDCDN")]
		public string FR_Ground_Cond
		{
			get { return this._data.FR_Ground_Cond; }
			set
			{
				this._data.FR_Ground_Cond = value;
				this.OnPropertyChanged("FR_Ground_Cond");
			}
		}

		/// <summary>
		/// Gets or sets the FR_WSC_UD_Txt used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTCUST1")]
		public string FR_WSC_UD_Txt
		{
			get { return this._data.FR_WSC_UD_Txt; }
			set
			{
				this._data.FR_WSC_UD_Txt = value;
				this.OnPropertyChanged("FR_WSC_UD_Txt");
			}
		}

		/// <summary>
		/// Gets or sets the FR_WSC_UD_Dt used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTCUST2")]
		public DateTime? FR_WSC_UD_Dt
		{
			get { return this._data.FR_WSC_UD_Dt; }
			set
			{
				this._data.FR_WSC_UD_Dt = value;
				this.OnPropertyChanged("FR_WSC_UD_Dt");
			}
		}

		/// <summary>
		/// Gets or sets the FR_WSC_UD_Chk used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTCUST3")]
		public bool FR_WSC_UD_Chk
		{
			get { return this._data.FR_WSC_UD_Chk; }
			set
			{
				this._data.FR_WSC_UD_Chk = value;
				this.OnPropertyChanged("FR_WSC_UD_Chk");
			}
		}

		/// <summary>
		/// Gets or sets the FR_WSC_UD_Num used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTCUST4")]
		public double FR_WSC_UD_Num
		{
			get { return this._data.FR_WSC_UD_Num; }
			set
			{
				this._data.FR_WSC_UD_Num = value;
				this.OnPropertyChanged("FR_WSC_UD_Num");
			}
		}

		/// <summary>
		/// Gets or sets the Operator_Stamp used for database storage.
		/// </summary>
		[PervasiveIdentifier("WTSTMP")]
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
		[PervasiveIdentifier("WTDSTMP")]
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
		[PervasiveIdentifier("WTRWID")]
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
		[PervasiveIdentifier("WTRWVR")]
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
    public class PJFRWeatherSiteConditionsKey
    {
        /// <summary>
        /// Equals is not overridden, so compare FR_Weather_Index values, not key instances.
        /// </summary>
        public double FR_Weather_Index { get; set; }
    }

}
