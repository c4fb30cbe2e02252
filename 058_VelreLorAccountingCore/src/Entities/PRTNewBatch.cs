/*
 * Holds one batch record under a four-part key: application of origin, batch, source and site.
 * PRTNewBatchKey carries the key values. Every column lives in the private struct PRNewBatchData,
 * and each setter writes its member and then calls OnPropertyChanged with the property name.
 * PrimaryKey copies the four key columns into a new key when read, and passes a key's values
 * through the setters when written. This entity has no description table or
 * GetHumanReadableDescription method.
 */
namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Auto-properties without an equality override, so two keys with the same four values are
    /// still unequal under == and Equals.
    /// </summary>
    public class PRTNewBatchKey
    {
        public string Appl_of_Origin { get; set; }
		public string Batch { get; set; }
		/// <summary>
		/// A short inside the key, limited to -32768 to 32767.
		/// </summary>
		public short Source { get; set; }
		public string Site { get; set; }
    }

    /// <summary>
    /// Only DateTimeStamp and Row_ID override base members. Row_Version and the remaining columns
    /// belong to this class.
    /// </summary>
    public class PRTNewBatch : EntityBase<PRTNewBatchKey>
    {

		public override PRTNewBatchKey PrimaryKey
        {
            // Reads build a new key from the current values. The key keeps those values even after
            // later setter calls on this entity.
            get { return new PRTNewBatchKey() {Appl_of_Origin = Appl_of_Origin, Batch = Batch, Source = Source, Site = Site}; }
            set 
            { 
                // A null key throws NullReferenceException before any column changes. A full
                // assignment raises five notifications: Appl_of_Origin, Batch, Source, Site, then
                // PrimaryKey.
                Appl_of_Origin = value.Appl_of_Origin;
				Batch = value.Batch;
				Source = value.Source;
				Site = value.Site;
                OnPropertyChanged("PrimaryKey");
            }
        }
		
		/// <summary>
		/// Starts zeroed: strings and the nullable Date are null, Source and Type are 0, and
		/// DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private struct PRNewBatchData
        {
			internal string Appl_of_Origin;
			internal string Batch;
			internal short Source;
			internal string Site;
			/// <summary>
			/// Stored separately from Source. Nothing here fills it from the Source number.
			/// </summary>
			internal string Source_Description;
			/// <summary>
			/// A short column outside the key. It is exposed below as the property Type.
			/// </summary>
			internal short Type;
			internal string Description;
			/// <summary>
			/// Nullable, unlike DateTimeStamp, so a batch can exist with no date set.
			/// </summary>
			internal System.DateTime? Date;
			internal string Operator_Stamp;
			internal System.DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		
		/// <summary>
		/// The single store behind every property below. The setters mutate it in place because it
		/// is a field.
		/// </summary>
		private PRNewBatchData _data;
            /// <summary>
            /// Setting a key column directly raises only its own name, not PrimaryKey.
            /// </summary>
            public string Appl_of_Origin
            {
                get
                {
                    return _data.Appl_of_Origin;
                }
                set
                {
                    _data.Appl_of_Origin = value;
                    OnPropertyChanged("Appl_of_Origin");
                }
            }

            public string Batch
            {
                get
                {
                    return _data.Batch;
                }
                set
                {
                    _data.Batch = value;
                    OnPropertyChanged("Batch");
                }
            }

            public short Source
            {
                get
                {
                    return _data.Source;
                }
                set
                {
                    _data.Source = value;
                    OnPropertyChanged("Source");
                }
            }

            public string Site
            {
                get
                {
                    return _data.Site;
                }
                set
                {
                    _data.Site = value;
                    OnPropertyChanged("Site");
                }
            }

            public string Source_Description
            {
                get
                {
                    return _data.Source_Description;
                }
                set
                {
                    _data.Source_Description = value;
                    OnPropertyChanged("Source_Description");
                }
            }

            /// <summary>
            /// Raises "Type" on every assignment, even when the value is unchanged.
            /// </summary>
            public short Type
            {
                get
                {
                    return _data.Type;
                }
                set
                {
                    _data.Type = value;
                    OnPropertyChanged("Type");
                }
            }

            public string Description
            {
                get
                {
                    return _data.Description;
                }
                set
                {
                    _data.Description = value;
                    OnPropertyChanged("Description");
                }
            }

            /// <summary>
            /// Accepts null, which clears the date; the notification is still raised.
            /// </summary>
            public System.DateTime? Date
            {
                get
                {
                    return _data.Date;
                }
                set
                {
                    _data.Date = value;
                    OnPropertyChanged("Date");
                }
            }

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
            /// Overrides the base-class member and stores its value in this class's struct.
            /// </summary>
            public override System.DateTime DateTimeStamp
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
    }
}
