using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities {

	/// <summary>
	/// Change request totals row, one per change request, with cost and price broken out by labor,
	/// material, subcontract, equipment, overhead, other and add-on.
	/// </summary>
	public class PJChangeRequestTotal : EntityBase<PJChangeRequestTotalKey> {

		#region Public Properties

		/// <summary>
		/// This is the internal reference key between entities
		/// </summary>
		public override PJChangeRequestTotalKey PrimaryKey {
			// Builds a new key object on every read, so changing the returned key never touches
			// this entity.
			get 
            {
                return new PJChangeRequestTotalKey
                {
                    Change_Request_Index = Change_Request_Index
                };
            }
			// Copies only the index from the incoming key, which must not be null, and then raises
			// the change for PrimaryKey as well as for Change_Request_Index.
			set {
				Change_Request_Index = value.Change_Request_Index;
                OnPropertyChanged("PrimaryKey");
			}
		}

		/// <summary>
		/// All column values live in one private struct, so copying _data copies every field at
		/// once.
		/// </summary>
		private struct PJChangeRequestTotalData {
			internal double Change_Request_Index;
			internal double Total_Cost;
			internal double Total_Price;
			internal double Total_Labor_Cost;
			internal double Total_Material_Cost;
			internal double Total_Subcontract_Cost;
			internal double Total_Equipment_Cost;
			internal double Total_Overhead_Cost;
			internal double Total_Other_Cost;
			internal double Subtotal_Cost;
			internal double Total_Labor_Price;
			internal double Total_Material_Price;
			internal double Total_Subcontract_Price;
			internal double Total_Equipment_Price;
			internal double Total_Overhead_Price;
			internal double Total_Other_Price;
			internal double Subtotal_Price;
			internal double Total_Addon_Cost;
			internal double Total_Addon_Price;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		/// <summary>
		/// A default struct starts with zeros, null strings and DateTime.MinValue until the setters
		/// run.
		/// </summary>
		private PJChangeRequestTotalData _data;

		/// <summary>
		/// Column Name: Change_Request_Index
		/// Description: Change_Request_Index
		/// Type: integer
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETID")]
		public double Change_Request_Index {
			// The column is typed integer but is held as a double, so whole numbers round-trip
			// exactly up to 2^53.
			get { return _data.Change_Request_Index; }
			set {
				// Every setter raises a change event even when the new value equals the old one.
				_data.Change_Request_Index = value;
                OnPropertyChanged("Change_Request_Index");
			}
		}

		/// <summary>
		/// Column Name: Total_Cost
		/// Description: Total_Cost
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTEST")]
		public double Total_Cost {
			// Money columns are held as double, so sums such as 0.1 + 0.2 may not equal 0.3
			// exactly.
			get { return _data.Total_Cost; }
			set {
				_data.Total_Cost = value;
                OnPropertyChanged("Total_Cost");
			}
		}

		/// <summary>
		/// Column Name: Total_Price
		/// Description: Total_Price
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTPCE")]
		public double Total_Price {
			// Price totals are stored values, and nothing here recomputes them from the parts.
			get { return _data.Total_Price; }
			set {
				_data.Total_Price = value;
                OnPropertyChanged("Total_Price");
			}
		}

		/// <summary>
		/// Column Name: Total_Labor_Cost
		/// Description: Total_Labor_Cost
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTLE")]
		public double Total_Labor_Cost {
			get { return _data.Total_Labor_Cost; }
			set {
				_data.Total_Labor_Cost = value;
                OnPropertyChanged("Total_Labor_Cost");
			}
		}

		/// <summary>
		/// Column Name: Total_Material_Cost
		/// Description: Total_Material_Cost
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTME")]
		public double Total_Material_Cost {
			get { return _data.Total_Material_Cost; }
			set {
				_data.Total_Material_Cost = value;
                OnPropertyChanged("Total_Material_Cost");
			}
		}

		/// <summary>
		/// Column Name: Total_Subcontract_Cost
		/// Description: Total_Subcontract_Cost
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTSE")]
		public double Total_Subcontract_Cost {
			get { return _data.Total_Subcontract_Cost; }
			set {
				_data.Total_Subcontract_Cost = value;
                OnPropertyChanged("Total_Subcontract_Cost");
			}
		}

		/// <summary>
		/// Column Name: Total_Equipment_Cost
		/// Description: Total_Equipment_Cost
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTEE")]
		public double Total_Equipment_Cost {
			get { return _data.Total_Equipment_Cost; }
			set {
				_data.Total_Equipment_Cost = value;
                OnPropertyChanged("Total_Equipment_Cost");
			}
		}

		/// <summary>
		/// Column Name: Total_Overhead_Cost
		/// Description: Total_Overhead_Cost
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTOE")]
		public double Total_Overhead_Cost {
			get { return _data.Total_Overhead_Cost; }
			set {
				_data.Total_Overhead_Cost = value;
                OnPropertyChanged("Total_Overhead_Cost");
			}
		}

		/// <summary>
		/// Column Name: Total_Other_Cost
		/// Description: Total_Other_Cost
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTOTE")]
		public double Total_Other_Cost {
			get { return _data.Total_Other_Cost; }
			set {
				_data.Total_Other_Cost = value;
                OnPropertyChanged("Total_Other_Cost");
			}
		}

		/// <summary>
		/// Column Name: Subtotal_Cost
		/// Description: Subtotal_Cost
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETSE")]
		public double Subtotal_Cost {
			// Subtotal_Cost is stored as given and is not derived from the category totals in this
			// class.
			get { return _data.Subtotal_Cost; }
			set {
				_data.Subtotal_Cost = value;
                OnPropertyChanged("Subtotal_Cost");
			}
		}

		/// <summary>
		/// Column Name: Total_Labor_Price
		/// Description: Total_Labor_Price
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTLP")]
		public double Total_Labor_Price {
			get { return _data.Total_Labor_Price; }
			set {
				_data.Total_Labor_Price = value;
                OnPropertyChanged("Total_Labor_Price");
			}
		}

		/// <summary>
		/// Column Name: Total_Material_Price
		/// Description: Total_Material_Price
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTMP")]
		public double Total_Material_Price {
			get { return _data.Total_Material_Price; }
			set {
				_data.Total_Material_Price = value;
                OnPropertyChanged("Total_Material_Price");
			}
		}

		/// <summary>
		/// Column Name: Total_Subcontract_Price
		/// Description: Total_Subcontract_Price
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTSP")]
		public double Total_Subcontract_Price {
			get { return _data.Total_Subcontract_Price; }
			set {
				_data.Total_Subcontract_Price = value;
                OnPropertyChanged("Total_Subcontract_Price");
			}
		}

		/// <summary>
		/// Column Name: Total_Equipment_Price
		/// Description: Total_Equipment_Price
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTEP")]
		public double Total_Equipment_Price {
			get { return _data.Total_Equipment_Price; }
			set {
				_data.Total_Equipment_Price = value;
                OnPropertyChanged("Total_Equipment_Price");
			}
		}

		/// <summary>
		/// Column Name: Total_Overhead_Price
		/// Description: Total_Overhead_Price
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTOP")]
		public double Total_Overhead_Price {
			get { return _data.Total_Overhead_Price; }
			set {
				_data.Total_Overhead_Price = value;
                OnPropertyChanged("Total_Overhead_Price");
			}
		}

		/// <summary>
		/// Column Name: Total_Other_Price
		/// Description: Total_Other_Price
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTOTP")]
		public double Total_Other_Price {
			get { return _data.Total_Other_Price; }
			set {
				_data.Total_Other_Price = value;
                OnPropertyChanged("Total_Other_Price");
			}
		}

		/// <summary>
		/// Column Name: Subtotal_Price
		/// Description: Subtotal_Price
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETSP")]
		public double Subtotal_Price {
			// Subtotal_Price is stored as given, with no check against the category prices.
			get { return _data.Subtotal_Price; }
			set {
				_data.Subtotal_Price = value;
                OnPropertyChanged("Subtotal_Price");
			}
		}

		/// <summary>
		/// Column Name: Total_Addon_Cost
		/// Description: Total_Addon_Cost
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTAC")]
		public double Total_Addon_Cost {
			get { return _data.Total_Addon_Cost; }
			set {
				_data.Total_Addon_Cost = value;
                OnPropertyChanged("Total_Addon_Cost");
			}
		}

		/// <summary>
		/// Column Name: Total_Addon_Price
		/// Description: Total_Addon_Price
		/// Type: money
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETTAP")]
		public double Total_Addon_Price {
			get { return _data.Total_Addon_Price; }
			set {
				_data.Total_Addon_Price = value;
                OnPropertyChanged("Total_Addon_Price");
			}
		}

		/// <summary>
		/// Column Name: Operator_Stamp
		/// Description: Operator_Stamp
		/// Type: char
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETOSTP")]
		public string Operator_Stamp {
			get { return _data.Operator_Stamp; }
			set {
				_data.Operator_Stamp = value;
                OnPropertyChanged("Operator_Stamp");
			}
		}

		/// <summary>
		/// Column Name: DateTimeStamp
		/// Description: DateTimeStamp
		/// Type: timestamp
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETDSTP")]
		public override DateTime DateTimeStamp {
			// This overrides the base timestamp, so base logic that reads DateTimeStamp sees this
			// column.
			get { return _data.DateTimeStamp; }
			set {
				_data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// Column Name: Row_ID
		/// Description: Row_ID
		/// Type: char
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETRWID")]
		public override string Row_ID {
			// This overrides the base Row_ID, so the base class reads this column.
			get { return _data.Row_ID; }
			set {
				_data.Row_ID = value;
                OnPropertyChanged("Row_ID");
			}
		}

		/// <summary>
		/// Column Name: Row_Version
		/// Description: Row_Version
		/// Type: char
		/// Required: True
		/// </summary>
		[PervasiveIdentifier("CETRWVR")]
		public string Row_Version {
			// Row_Version is not an override, unlike Row_ID, so the base class does not reach it
			// through a virtual member.
			get { return _data.Row_Version; }
			set {
				_data.Row_Version = value;
                OnPropertyChanged("Row_Version");
			}
		}
		#endregion

        #region Meta Information
        /// <summary>
        /// Maps property names to display labels; DateTimeStamp has no entry, so its lookup returns
        /// null.
        /// </summary>
        public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
        { 
            { "Change_Request_Index", "Change Request Index" },
            { "Total_Cost", "Total Cost" },
            { "Total_Price", "Total Price" },
            { "Total_Labor_Cost", "Total Labor Cost" },
            { "Total_Material_Cost", "Total Material Cost" },
            { "Total_Subcontract_Cost", "Total Subcontract Cost" },
            { "Total_Equipment_Cost", "Total Equipment Cost" },
            { "Total_Overhead_Cost", "Total Overhead Cost" },
            { "Total_Other_Cost", "Total Other Cost" },
            { "Subtotal_Cost", "Subtotal Cost" },
            { "Total_Labor_Price", "Total Labor Price" },
            { "Total_Material_Price", "Total Material Price" },
            { "Total_Subcontract_Price", "Total Subcontract Price" },
            { "Total_Equipment_Price", "Total Equipment Price" },
            { "Total_Overhead_Price", "Total Overhead Price" },
            { "Total_Other_Price", "Total Other Price" },
            { "Subtotal_Price", "Subtotal Price" },
            { "Total_Addon_Cost", "Total Add-on Cost" },
            { "Total_Addon_Price", "Total Add-on Price" },
            { "Operator_Stamp", "Operator Stamp" },
            { "Row_ID", "Row ID" },
            { "Row_Version", "Row Version" }        };

        /// <summary>
        /// Returns the human readable description of a property, or null if the property is unknown.
        /// </summary>
        /// <param name="propertyName">Use nameof() pattern</param>
        public static string GetHumanReadableDescription(string propertyName)
        {
            // A null name throws, because Dictionary.TryGetValue would throw on a null key anyway.
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }
            string humanReadable;
            // Unknown names leave humanReadable null, so callers get null rather than an
            // exception.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out humanReadable);
            return humanReadable;
        }
        #endregion

	}

}
