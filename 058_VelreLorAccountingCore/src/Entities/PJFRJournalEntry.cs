/*
 * Holds one journal entry row linked to a field report through Field_Report_Index. Each property
 * reads and writes one field of a private struct and, on set, passes its own name to
 * OnPropertyChanged. PrimaryKey wraps Journal_Entry_Index in a PJFRJournalEntryKey. The static
 * dictionary and GetHumanReadableDescription map property names to labels. Links and Notes sit
 * outside the struct and raise no change notices.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	public class PJFRJournalEntry : EntityBaseNotesAndAttachments<PJFRJournalEntryKey>
	{
		/// <summary>
		/// Defaults: the index and custom number fields are 0, the strings and custom date are
		/// null, the checkbox is false, and DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private struct PJFRJournalEntryData
		{
			internal double Journal_Entry_Index;
			internal double Field_Report_Index;
			internal string Journal_Entry_Description;
			internal string Journal_Cat;
			internal string Time;
			internal string FR_JRN_UD_Txt;
			internal Nullable<DateTime> FR_JRN_UD_Dt;
			internal bool FR_JRN_UD_Chk;
			internal double FR_JRN_UD_Num;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		/// <summary>
		/// Direct assignment to _data members edits the stored struct in place; edits to a copied
		/// struct would be lost.
		/// </summary>
		private PJFRJournalEntryData _data;

		public override PJFRJournalEntryKey PrimaryKey
		{
			get
			{
				// A new key object is created per read. It carries only Journal_Entry_Index, not
				// Field_Report_Index, so the key alone does not say which report the entry belongs
				// to.
				return new PJFRJournalEntryKey
				{
			Journal_Entry_Index = Journal_Entry_Index
				};
			}

			set
			{
				// Runs the Journal_Entry_Index setter, which reports that property, then reports
				// PrimaryKey. A null key throws NullReferenceException.
				Journal_Entry_Index = value.Journal_Entry_Index;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}

		/// <summary>
		/// Labels come from nameof keys, so renames stay in step. DateTimeStamp is absent and looks
		/// up as null. Entries can still be changed at run time because readonly covers only the
		/// reference.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ nameof(Journal_Entry_Index), "Journal Entry Index" },
			{ nameof(Field_Report_Index), "Field Report Index" },
			{ nameof(Journal_Entry_Description), "Journal Entry Description" },
			{ nameof(Journal_Cat), "Journal Cat" },
			{ nameof(Time), "Time" },
			{ nameof(FR_JRN_UD_Txt), "Custom Text" },
			{ nameof(FR_JRN_UD_Dt), "Custom Date" },
			{ nameof(FR_JRN_UD_Chk), "Custom Checkbox" },
			{ nameof(FR_JRN_UD_Num), "Custom Number" },
			{ nameof(Operator_Stamp), "Operator Stamp" },
			{ nameof(Row_ID), "Row ID" },
			{ nameof(Row_Version), "Row Version" }
		};
		/// <summary>
		/// Throws ArgumentNullException for null. Otherwise it does a case-sensitive lookup:
		/// "Journal_Cat" gives "Journal Cat", and an unknown or differently cased name gives null.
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

		[PervasiveIdentifier("JID")]
		public double Journal_Entry_Index
		{
			get
			{
				return _data.Journal_Entry_Index;
			}

			set
			{
				_data.Journal_Entry_Index = value;
				OnPropertyChanged(nameof(Journal_Entry_Index));
			}
		}
		/// <summary>
		/// Has the same name and type as PJFRFieldReport's key. It is stored as given, with no
		/// check that a matching report exists.
		/// </summary>
		[PervasiveIdentifier("JFRID")]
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
		[PervasiveIdentifier("JDESC")]
		public string Journal_Entry_Description
		{
			get
			{
				return _data.Journal_Entry_Description;
			}

			set
			{
				_data.Journal_Entry_Description = value;
				OnPropertyChanged(nameof(Journal_Entry_Description));
			}
		}
		[PervasiveIdentifier("JCAT")]
		public string Journal_Cat
		{
			get
			{
				return _data.Journal_Cat;
			}

			set
			{
				_data.Journal_Cat = value;
				OnPropertyChanged(nameof(Journal_Cat));
			}
		}
		/// <summary>
		/// Time is kept as a plain string. Nothing here parses or validates it, so any text, or
		/// null, is accepted.
		/// </summary>
		[PervasiveIdentifier("JTIME")]
		public string Time
		{
			get
			{
				return _data.Time;
			}

			set
			{
				_data.Time = value;
				OnPropertyChanged(nameof(Time));
			}
		}
		[PervasiveIdentifier("JCUST1")]
		public string FR_JRN_UD_Txt
		{
			get
			{
				return _data.FR_JRN_UD_Txt;
			}

			set
			{
				_data.FR_JRN_UD_Txt = value;
				OnPropertyChanged(nameof(FR_JRN_UD_Txt));
			}
		}
		/// <summary>
		/// The custom date is the only nullable slot. The custom number and checkbox read 0 and
		/// false when unset, which cannot be told apart from values that were deliberately set.
		/// </summary>
		[PervasiveIdentifier("JCUST2")]
		public Nullable<DateTime> FR_JRN_UD_Dt
		{
			get
			{
				return _data.FR_JRN_UD_Dt;
			}

			set
			{
				_data.FR_JRN_UD_Dt = value;
				OnPropertyChanged(nameof(FR_JRN_UD_Dt));
			}
		}
		[PervasiveIdentifier("JCUST3")]
		public bool FR_JRN_UD_Chk
		{
			get
			{
				return _data.FR_JRN_UD_Chk;
			}

			set
			{
				_data.FR_JRN_UD_Chk = value;
				OnPropertyChanged(nameof(FR_JRN_UD_Chk));
			}
		}
		[PervasiveIdentifier("JCUST4")]
		public double FR_JRN_UD_Num
		{
			get
			{
				return _data.FR_JRN_UD_Num;
			}

			set
			{
				_data.FR_JRN_UD_Num = value;
				OnPropertyChanged(nameof(FR_JRN_UD_Num));
			}
		}
		[PervasiveIdentifier("JSTAMP")]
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
		/// Overrides a base member, yet its value is stored in _data and reported the same way as
		/// the others.
		/// </summary>
		[PervasiveIdentifier("JDSTAMP")]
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
		[PervasiveIdentifier("JRWID")]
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
		[PervasiveIdentifier("JRWVR")]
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
		/// These auto-properties override base members, are kept outside _data, and call no
		/// OnPropertyChanged when set.
		/// </summary>
		public override ArrayList Links { get; set; }
		public override string Notes { get; set; }
	}
	/// <summary>
	/// Without an Equals or GetHashCode override, two keys with the same Journal_Entry_Index
	/// compare by reference and are unequal.
	/// </summary>
	public class PJFRJournalEntryKey
	{
		public double Journal_Entry_Index { get; set; }
	}
}
