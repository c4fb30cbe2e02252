/*
 * Holds one material receipt row linked to a field report: ticket, received time, quantity with
 * its unit, description, purchase order and four custom slots. Each property reads and writes one
 * field of a private struct and, on set, passes its own name to OnPropertyChanged. PrimaryKey
 * wraps Material_Index in a PJFRMaterialKey. The static dictionary and GetHumanReadableDescription
 * map property names to labels. Links and Notes sit outside the struct and report no change.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	public class PJFRMaterial : EntityBaseNotesAndAttachments<PJFRMaterialKey>
	{
		/// <summary>
		/// Defaults: Quantity and the other numbers are 0, every string and the custom date are
		/// null, the checkbox is false, and DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private struct PJFRMaterialData
		{
			internal double Material_Index;
			internal double Field_Report_Index;
			internal string Ticket_Number;
			internal string Received_Time;
			internal double Quantity;
			internal string Quantity_UOM;
			internal string Description;
			internal string Purchase_Order;
			internal string FR_MAT_UD_Txt;
			internal Nullable<DateTime> FR_MAT_UD_Dt;
			internal bool FR_MAT_UD_Chk;
			internal double FR_MAT_UD_Num;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		/// <summary>
		/// Assignments go to _data's members directly, which updates the stored struct; working on
		/// a copied struct would not change the entity.
		/// </summary>
		private PJFRMaterialData _data;

		public override PJFRMaterialKey PrimaryKey
		{
			get
			{
				// A new key is created on each read with a copy of Material_Index, so editing it
				// does not touch the entity.
				return new PJFRMaterialKey
				{
			Material_Index = Material_Index
				};
			}

			set
			{
				// The Material_Index setter reports its change first, then PrimaryKey is reported.
				// A null value throws NullReferenceException before anything is stored.
				Material_Index = value.Material_Index;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}

		/// <summary>
		/// Quantity_UOM's label keeps the letters "UOM" as written. DateTimeStamp has no entry and
		/// looks up as null. The dictionary is shared by every instance and stays mutable despite
		/// readonly.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ nameof(Material_Index), "Material Index" },
			{ nameof(Field_Report_Index), "Field Report Index" },
			{ nameof(Ticket_Number), "Ticket Number" },
			{ nameof(Received_Time), "Received Time" },
			{ nameof(Quantity), "Quantity" },
			{ nameof(Quantity_UOM), "Quantity UOM" },
			{ nameof(Description), "Description" },
			{ nameof(Purchase_Order), "Purchase Order" },
			{ nameof(FR_MAT_UD_Txt), "Custom Text" },
			{ nameof(FR_MAT_UD_Dt), "Custom Date" },
			{ nameof(FR_MAT_UD_Chk), "Custom Checkbox" },
			{ nameof(FR_MAT_UD_Num), "Custom Number" },
			{ nameof(Operator_Stamp), "Operator Stamp" },
			{ nameof(Row_ID), "Row ID" },
			{ nameof(Row_Version), "Row Version" }
		};
		/// <summary>
		/// Throws ArgumentNullException for null. Otherwise it returns the label for an exact,
		/// case-sensitive match, or null for anything else, such as "quantity".
		/// </summary>
		public static string GetHumanReadableDescription(string propertyName)
		{
			if (propertyName == null)
			{
				throw new ArgumentNullException(nameof(propertyName));
			}
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var description);
			return description;
		}

		[PervasiveIdentifier("MTID")]
		public double Material_Index
		{
			get
			{
				return _data.Material_Index;
			}

			set
			{
				_data.Material_Index = value;
				OnPropertyChanged(nameof(Material_Index));
			}
		}
		/// <summary>
		/// Has the same name and type as PJFRFieldReport's key. It is stored as given, with no
		/// existence check.
		/// </summary>
		[PervasiveIdentifier("MTFRID")]
		public double Field_Report_Index
		{
			get
			{
				return _data.Field_Report_Index;
			}

			set
			{
				_data.Field_Report_Index = value;
				OnPropertyChanged(nameof(Field_Report_Index));
			}
		}
		[PervasiveIdentifier("MTTNUM")]
		public string Ticket_Number
		{
			get
			{
				return _data.Ticket_Number;
			}

			set
			{
				_data.Ticket_Number = value;
				OnPropertyChanged(nameof(Ticket_Number));
			}
		}
		/// <summary>
		/// Received_Time is a string, not a DateTime, so its text is kept unparsed and unchecked.
		/// </summary>
		[PervasiveIdentifier("MTRDDTM")]
		public string Received_Time
		{
			get
			{
				return _data.Received_Time;
			}

			set
			{
				_data.Received_Time = value;
				OnPropertyChanged(nameof(Received_Time));
			}
		}
		/// <summary>
		/// Quantity and Quantity_UOM are separate fields that nothing here ties together. Setting
		/// one never converts or checks the other, so 12 with a null unit is accepted. Any double
		/// is taken, including negative values.
		/// </summary>
		[PervasiveIdentifier("MTQTY")]
		public double Quantity
		{
			get
			{
				return _data.Quantity;
			}

			set
			{
				_data.Quantity = value;
				OnPropertyChanged(nameof(Quantity));
			}
		}
		[PervasiveIdentifier("MTQTUOM")]
		public string Quantity_UOM
		{
			get
			{
				return _data.Quantity_UOM;
			}

			set
			{
				_data.Quantity_UOM = value;
				OnPropertyChanged(nameof(Quantity_UOM));
			}
		}
		[PervasiveIdentifier("MTDESC")]
		public string Description
		{
			get
			{
				return _data.Description;
			}

			set
			{
				_data.Description = value;
				OnPropertyChanged(nameof(Description));
			}
		}
		/// <summary>
		/// Purchase_Order is free text. No link to another entity is made or checked here.
		/// </summary>
		[PervasiveIdentifier("MTPO")]
		public string Purchase_Order
		{
			get
			{
				return _data.Purchase_Order;
			}

			set
			{
				_data.Purchase_Order = value;
				OnPropertyChanged(nameof(Purchase_Order));
			}
		}
		[PervasiveIdentifier("MTCUST1")]
		public string FR_MAT_UD_Txt
		{
			get
			{
				return _data.FR_MAT_UD_Txt;
			}

			set
			{
				_data.FR_MAT_UD_Txt = value;
				OnPropertyChanged(nameof(FR_MAT_UD_Txt));
			}
		}
		/// <summary>
		/// The custom date can be null. The custom number and checkbox read 0 and false when unset,
		/// the same as when they are explicitly set to those values.
		/// </summary>
		[PervasiveIdentifier("MTCUST2")]
		public Nullable<DateTime> FR_MAT_UD_Dt
		{
			get
			{
				return _data.FR_MAT_UD_Dt;
			}

			set
			{
				_data.FR_MAT_UD_Dt = value;
				OnPropertyChanged(nameof(FR_MAT_UD_Dt));
			}
		}
		[PervasiveIdentifier("MTCUST3")]
		public bool FR_MAT_UD_Chk
		{
			get
			{
				return _data.FR_MAT_UD_Chk;
			}

			set
			{
				_data.FR_MAT_UD_Chk = value;
				OnPropertyChanged(nameof(FR_MAT_UD_Chk));
			}
		}
		[PervasiveIdentifier("MTCUST4")]
		public double FR_MAT_UD_Num
		{
			get
			{
				return _data.FR_MAT_UD_Num;
			}

			set
			{
				_data.FR_MAT_UD_Num = value;
				OnPropertyChanged(nameof(FR_MAT_UD_Num));
			}
		}
		[PervasiveIdentifier("MTSTMP")]
		public string Operator_Stamp
		{
			get
			{
				return _data.Operator_Stamp;
			}

			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged(nameof(Operator_Stamp));
			}
		}
		/// <summary>
		/// Overrides a base member but still stores into _data and reports the change by name.
		/// </summary>
		[PervasiveIdentifier("MTDSTMP")]
		public override DateTime DateTimeStamp
		{
			get
			{
				return _data.DateTimeStamp;
			}

			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged(nameof(DateTimeStamp));
			}
		}
		[PervasiveIdentifier("MTRWID")]
		public override string Row_ID
		{
			get
			{
				return _data.Row_ID;
			}

			set
			{
				_data.Row_ID = value;
				OnPropertyChanged(nameof(Row_ID));
			}
		}
		[PervasiveIdentifier("MTRWVR")]
		public string Row_Version
		{
			get
			{
				return _data.Row_Version;
			}

			set
			{
				_data.Row_Version = value;
				OnPropertyChanged(nameof(Row_Version));
			}
		}
		/// <summary>
		/// These auto-properties override base members, live outside _data, and raise no change
		/// notices.
		/// </summary>
		public override ArrayList Links { get; set; }
		public override string Notes { get; set; }
	}
	/// <summary>
	/// Without an Equals or GetHashCode override, two keys with the same Material_Index are unequal
	/// by reference, which matters if keys are used in sets or as dictionary keys.
	/// </summary>
	public class PJFRMaterialKey
	{
		public double Material_Index { get; set; }
	}
}
