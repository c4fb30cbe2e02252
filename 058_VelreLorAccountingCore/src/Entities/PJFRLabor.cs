/*
 * Holds one labor row linked to a field report: regular and overtime hours plus four custom slots.
 * Each property reads and writes one field of a private struct and, on set, passes its own name to
 * OnPropertyChanged. PrimaryKey wraps Labor_Index in a PJFRLaborKey. The static dictionary and
 * GetHumanReadableDescription map property names to labels. Links and Notes are outside the struct
 * and report nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	public class PJFRLabor : EntityBaseNotesAndAttachments<PJFRLaborKey>
	{
		/// <summary>
		/// Both hour fields start at 0, strings and the custom date at null, the checkbox at false,
		/// and DateTimeStamp at DateTime.MinValue.
		/// </summary>
		private struct PJFRLaborData
		{
			internal double Labor_Index;
			internal double Field_Report_Index;
			internal double Regular_Hours_Worked;
			internal double Overtime_Hours_Worked;
			internal string FR_LBR_UD_Txt;
			internal Nullable<DateTime> FR_LBR_UD_Dt;
			internal bool FR_LBR_UD_Chk;
			internal double FR_LBR_UD_Num;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		/// <summary>
		/// Setters write into this field directly, so each change lands in the stored struct rather
		/// than in a copy.
		/// </summary>
		private PJFRLaborData _data;

		public override PJFRLaborKey PrimaryKey
		{
			get
			{
				// Each read builds a new key holding a copy of Labor_Index. Changes to the
				// returned key do not reach the entity.
				return new PJFRLaborKey
				{
			Labor_Index = Labor_Index
				};
			}

			set
			{
				// The Labor_Index setter reports its own change first, then PrimaryKey is
				// reported. A null key throws NullReferenceException.
				Labor_Index = value.Labor_Index;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}

		/// <summary>
		/// DateTimeStamp has no label here, so it looks up as null. The shared dictionary's entries
		/// can still be altered at run time.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ nameof(Labor_Index), "Labor Index" },
			{ nameof(Field_Report_Index), "Field Report Index" },
			{ nameof(Regular_Hours_Worked), "Regular Hours Worked" },
			{ nameof(Overtime_Hours_Worked), "Overtime Hours Worked" },
			{ nameof(FR_LBR_UD_Txt), "Custom Text" },
			{ nameof(FR_LBR_UD_Dt), "Custom Date" },
			{ nameof(FR_LBR_UD_Chk), "Custom Checkbox" },
			{ nameof(FR_LBR_UD_Num), "Custom Number" },
			{ nameof(Operator_Stamp), "Operator Stamp" },
			{ nameof(Row_ID), "Row ID" },
			{ nameof(Row_Version), "Row Version" }
		};
		/// <summary>
		/// Null throws ArgumentNullException. Other names are matched exactly and case-sensitively,
		/// so "Labor_Index" gives "Labor Index" while "labor_index" gives null.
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

		[PervasiveIdentifier("LID")]
		public double Labor_Index
		{
			get
			{
				return _data.Labor_Index;
			}

			set
			{
				_data.Labor_Index = value;
				OnPropertyChanged(nameof(Labor_Index));
			}
		}
		/// <summary>
		/// Has the same name and type as PJFRFieldReport's key. No check is made that the report
		/// exists.
		/// </summary>
		[PervasiveIdentifier("LFRID")]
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
		/// <summary>
		/// Any double is accepted, including negative values and NaN. The regular and overtime
		/// hours are kept apart, so 8 regular and 2 overtime stay 8 and 2 with no total held
		/// anywhere.
		/// </summary>
		[PervasiveIdentifier("LREGHRS")]
		public double Regular_Hours_Worked
		{
			get
			{
				return _data.Regular_Hours_Worked;
			}

			set
			{
				_data.Regular_Hours_Worked = value;
				OnPropertyChanged(nameof(Regular_Hours_Worked));
			}
		}
		[PervasiveIdentifier("LOVTHRS")]
		public double Overtime_Hours_Worked
		{
			get
			{
				return _data.Overtime_Hours_Worked;
			}

			set
			{
				_data.Overtime_Hours_Worked = value;
				OnPropertyChanged(nameof(Overtime_Hours_Worked));
			}
		}
		[PervasiveIdentifier("LCUST1")]
		public string FR_LBR_UD_Txt
		{
			get
			{
				return _data.FR_LBR_UD_Txt;
			}

			set
			{
				_data.FR_LBR_UD_Txt = value;
				OnPropertyChanged(nameof(FR_LBR_UD_Txt));
			}
		}
		/// <summary>
		/// Only the custom date is nullable. An unset custom number reads 0 and an unset checkbox
		/// reads false.
		/// </summary>
		[PervasiveIdentifier("LCUST2")]
		public Nullable<DateTime> FR_LBR_UD_Dt
		{
			get
			{
				return _data.FR_LBR_UD_Dt;
			}

			set
			{
				_data.FR_LBR_UD_Dt = value;
				OnPropertyChanged(nameof(FR_LBR_UD_Dt));
			}
		}
		[PervasiveIdentifier("LCUST3")]
		public bool FR_LBR_UD_Chk
		{
			get
			{
				return _data.FR_LBR_UD_Chk;
			}

			set
			{
				_data.FR_LBR_UD_Chk = value;
				OnPropertyChanged(nameof(FR_LBR_UD_Chk));
			}
		}
		[PervasiveIdentifier("LCUST4")]
		public double FR_LBR_UD_Num
		{
			get
			{
				return _data.FR_LBR_UD_Num;
			}

			set
			{
				_data.FR_LBR_UD_Num = value;
				OnPropertyChanged(nameof(FR_LBR_UD_Num));
			}
		}
		[PervasiveIdentifier("LSTAMP")]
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
		/// Overrides a base member but is kept in _data and reported like the other fields.
		/// </summary>
		[PervasiveIdentifier("LDSTAMP")]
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
		[PervasiveIdentifier("LRWID")]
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
		[PervasiveIdentifier("LRWVR")]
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
		/// These overridden auto-properties hold their values outside _data, and their setters
		/// raise no OnPropertyChanged.
		/// </summary>
		public override ArrayList Links { get; set; }
		public override string Notes { get; set; }
	}
	/// <summary>
	/// No Equals or GetHashCode override exists, so equal Labor_Index values do not make two keys
	/// equal.
	/// </summary>
	public class PJFRLaborKey
	{
		public double Labor_Index { get; set; }
	}
}
