/*
 * Holds one extra row linked to a field report. Each property reads and writes one field of a
 * private struct and, on set, passes its own name to OnPropertyChanged. PrimaryKey wraps
 * Extra_Index in a PJFRExtraKey. The static dictionary and GetHumanReadableDescription turn
 * property names into display labels. Links and Notes are plain auto-properties kept outside the
 * struct, so setting them reports no change.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	public class PJFRExtra : EntityBaseNotesAndAttachments<PJFRExtraKey>
	{
		/// <summary>
		/// All stored values live in this one struct. A new entity starts with 0 for the numbers,
		/// null for the strings and the nullable date, false for the checkbox, and
		/// DateTime.MinValue for DateTimeStamp.
		/// </summary>
		private struct PJFRExtraData
		{
			internal double Extra_Index;
			internal double Field_Report_Index;
			internal string Extra_Type;
			internal string Identification_Number;
			internal string Description;
			internal string FR_XWC_UD_Txt;
			internal Nullable<DateTime> FR_XWC_UD_Dt;
			internal bool FR_XWC_UD_Chk;
			internal double FR_XWC_UD_Num;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		/// <summary>
		/// Writing through _data.Field changes this field in place because _data is a field, not a
		/// property. Copying the struct into a local first and editing the copy would leave the
		/// entity unchanged.
		/// </summary>
		private PJFRExtraData _data;

		public override PJFRExtraKey PrimaryKey
		{
			get
			{
				// A fresh key is built on every read. Changing the returned key's Extra_Index does
				// not alter the entity; assign it back to PrimaryKey to apply it.
				return new PJFRExtraKey
				{
			Extra_Index = Extra_Index
				};
			}

			set
			{
				// This goes through the Extra_Index setter, so two change notices follow:
				// Extra_Index first, then PrimaryKey. A null key throws NullReferenceException
				// here, before anything is stored.
				Extra_Index = value.Extra_Index;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}

		/// <summary>
		/// Keys come from nameof, so renaming a property keeps its entry in step. DateTimeStamp has
		/// no entry. Readonly fixes only the reference: entries can still be added or changed, and
		/// any change applies to every lookup.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ nameof(Extra_Index), "Extra Index" },
			{ nameof(Field_Report_Index), "Field Report Index" },
			{ nameof(Extra_Type), "Extra Type" },
			{ nameof(Identification_Number), "Identification Number" },
			{ nameof(Description), "Description" },
			{ nameof(FR_XWC_UD_Txt), "Custom Text" },
			{ nameof(FR_XWC_UD_Dt), "Custom Date" },
			{ nameof(FR_XWC_UD_Chk), "Custom Checkbox" },
			{ nameof(FR_XWC_UD_Num), "Custom Number" },
			{ nameof(Operator_Stamp), "Operator Stamp" },
			{ nameof(Row_ID), "Row ID" },
			{ nameof(Row_Version), "Row Version" }
		};
		public static string GetHumanReadableDescription(string propertyName)
		{
			// A null name throws ArgumentNullException naming propertyName before the dictionary
			// is touched.
			if (propertyName == null)
			{
				throw new ArgumentNullException(nameof(propertyName));
			}
			// The match is exact and case-sensitive. "Extra_Type" gives "Extra Type", but
			// "extra_type" or "DateTimeStamp" finds nothing and leaves description null, which is
			// then returned.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out var description);
			return description;
		}

		/// <summary>
		/// Every stored property below carries a PervasiveIdentifier code. Each setter stores the
		/// value first and only then reports the change, so handlers already see the new value.
		/// </summary>
		[PervasiveIdentifier("EXID")]
		public double Extra_Index
		{
			get
			{
				return _data.Extra_Index;
			}

			set
			{
				_data.Extra_Index = value;
				OnPropertyChanged(nameof(Extra_Index));
			}
		}
		/// <summary>
		/// Has the same name and type as PJFRFieldReport's key property. Nothing here checks that a
		/// matching report exists.
		/// </summary>
		[PervasiveIdentifier("EXFRID")]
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
		[PervasiveIdentifier("EXTYPE")]
		public string Extra_Type
		{
			get
			{
				return _data.Extra_Type;
			}

			set
			{
				_data.Extra_Type = value;
				OnPropertyChanged(nameof(Extra_Type));
			}
		}
		[PervasiveIdentifier("EXIDNUM")]
		public string Identification_Number
		{
			get
			{
				return _data.Identification_Number;
			}

			set
			{
				_data.Identification_Number = value;
				OnPropertyChanged(nameof(Identification_Number));
			}
		}
		[PervasiveIdentifier("EXDESC")]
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
		[PervasiveIdentifier("EXCUST1")]
		public string FR_XWC_UD_Txt
		{
			get
			{
				return _data.FR_XWC_UD_Txt;
			}

			set
			{
				_data.FR_XWC_UD_Txt = value;
				OnPropertyChanged(nameof(FR_XWC_UD_Txt));
			}
		}
		/// <summary>
		/// Null means no custom date is set. The other custom slots are non-nullable, so an unset
		/// number reads 0 and an unset checkbox reads false.
		/// </summary>
		[PervasiveIdentifier("EXCUST2")]
		public Nullable<DateTime> FR_XWC_UD_Dt
		{
			get
			{
				return _data.FR_XWC_UD_Dt;
			}

			set
			{
				_data.FR_XWC_UD_Dt = value;
				OnPropertyChanged(nameof(FR_XWC_UD_Dt));
			}
		}
		[PervasiveIdentifier("EXCUST3")]
		public bool FR_XWC_UD_Chk
		{
			get
			{
				return _data.FR_XWC_UD_Chk;
			}

			set
			{
				_data.FR_XWC_UD_Chk = value;
				OnPropertyChanged(nameof(FR_XWC_UD_Chk));
			}
		}
		[PervasiveIdentifier("EXCUST4")]
		public double FR_XWC_UD_Num
		{
			get
			{
				return _data.FR_XWC_UD_Num;
			}

			set
			{
				_data.FR_XWC_UD_Num = value;
				OnPropertyChanged(nameof(FR_XWC_UD_Num));
			}
		}
		[PervasiveIdentifier("EXSTMP")]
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
		[PervasiveIdentifier("EXDSTMP")]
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
		[PervasiveIdentifier("EXRWID")]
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
		[PervasiveIdentifier("EXRWVR")]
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
		/// Links and Notes override base members as auto-properties. Their values are not part of
		/// _data, and their setters never call OnPropertyChanged.
		/// </summary>
		public override ArrayList Links { get; set; }
		public override string Notes { get; set; }
	}
	/// <summary>
	/// There is no Equals or GetHashCode override, so two keys holding the same Extra_Index still
	/// compare unequal, by reference.
	/// </summary>
	public class PJFRExtraKey
	{
		public double Extra_Index { get; set; }
	}
}
