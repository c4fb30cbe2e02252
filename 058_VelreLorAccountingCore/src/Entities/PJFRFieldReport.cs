/*
 * Holds one field report header row. Each property reads and writes one field of a private struct
 * and, on set, passes its own name to OnPropertyChanged. PrimaryKey wraps Field_Report_Index in a
 * PJFRFieldReportKey. The static dictionary and GetHumanReadableDescription map property names to
 * display labels. This class derives from EntityBase rather than the notes-and-attachments base,
 * so it overrides no Links or Notes.
 */
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	public class PJFRFieldReport : EntityBase<PJFRFieldReportKey>
	{
		/// <summary>
		/// A new report starts with every string null, both flags false, Date and DateTimeStamp at
		/// DateTime.MinValue, and the two created values null.
		/// </summary>
		private struct PJFRFieldReportData
		{
			internal double Field_Report_Index;
			internal string Job;
			internal bool Finalized;
			internal string Description;
			internal DateTime Date;
			internal string FR_Type;
			internal string Number;
			internal bool Start_Logging;
			internal string Created_By;
			internal Nullable<DateTime> Created_Date;
			internal Nullable<DateTime> Created_Time;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}
		/// <summary>
		/// Setters assign into this field directly, which changes it in place; editing a copy of
		/// the struct would not reach the entity.
		/// </summary>
		private PJFRFieldReportData _data;

		public override PJFRFieldReportKey PrimaryKey
		{
			get
			{
				// Each read returns a new key holding a copy of Field_Report_Index, so editing the
				// returned object leaves the report unchanged.
				return new PJFRFieldReportKey
				{
			Field_Report_Index = Field_Report_Index
				};
			}

			set
			{
				// The Field_Report_Index setter raises its own notice first, then PrimaryKey is
				// reported. A null value throws NullReferenceException before any assignment.
				Field_Report_Index = value.Field_Report_Index;
				OnPropertyChanged(nameof(PrimaryKey));
			}
		}

		/// <summary>
		/// FR_Type is shown as "Type". DateTimeStamp has no entry, so a lookup for it returns null.
		/// The dictionary is shared by all instances, and its contents stay mutable despite
		/// readonly.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			{ nameof(Field_Report_Index), "Field Report Index" },
			{ nameof(Job), "Job" },
			{ nameof(Finalized), "Finalized" },
			{ nameof(Description), "Description" },
			{ nameof(Date), "Date" },
			{ nameof(FR_Type), "Type" },
			{ nameof(Number), "Number" },
			{ nameof(Start_Logging), "Start Logging" },
			{ nameof(Created_By), "Created By" },
			{ nameof(Created_Date), "Created Date" },
			{ nameof(Created_Time), "Created Time" },
			{ nameof(Operator_Stamp), "Operator Stamp" },
			{ nameof(Row_ID), "Row ID" },
			{ nameof(Row_Version), "Row Version" }
		};
		/// <summary>
		/// Null input throws ArgumentNullException. Any name missing from the dictionary, including
		/// a different letter case such as "job", returns null rather than throwing.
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

		/// <summary>
		/// Has the same name and type as the Field_Report_Index values on the extra, journal, labor
		/// and material entities. Nothing in this class tracks those rows.
		/// </summary>
		[PervasiveIdentifier("FRID")]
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
		[PervasiveIdentifier("FRJOB")]
		public string Job
		{
			get
			{
				return _data.Job;
			}

			set
			{
				_data.Job = value;
				OnPropertyChanged(nameof(Job));
			}
		}
		/// <summary>
		/// Setting Finalized changes only this flag. No setter in this class reads it, so a
		/// finalized report can still have every other field changed.
		/// </summary>
		[PervasiveIdentifier("FRFIN")]
		public bool Finalized
		{
			get
			{
				return _data.Finalized;
			}

			set
			{
				_data.Finalized = value;
				OnPropertyChanged(nameof(Finalized));
			}
		}
		[PervasiveIdentifier("FRDESC")]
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
		/// Date is non-nullable and reads DateTime.MinValue until set, unlike Created_Date and
		/// Created_Time, which can be null.
		/// </summary>
		[PervasiveIdentifier("FRDATE")]
		public DateTime Date
		{
			get
			{
				return _data.Date;
			}

			set
			{
				_data.Date = value;
				OnPropertyChanged(nameof(Date));
			}
		}
		[PervasiveIdentifier("FRTYPE")]
		public string FR_Type
		{
			get
			{
				return _data.FR_Type;
			}

			set
			{
				_data.FR_Type = value;
				OnPropertyChanged(nameof(FR_Type));
			}
		}
		[PervasiveIdentifier("FRNUM")]
		public string Number
		{
			get
			{
				return _data.Number;
			}

			set
			{
				_data.Number = value;
				OnPropertyChanged(nameof(Number));
			}
		}
		[PervasiveIdentifier("FRLOG")]
		public bool Start_Logging
		{
			get
			{
				return _data.Start_Logging;
			}

			set
			{
				_data.Start_Logging = value;
				OnPropertyChanged(nameof(Start_Logging));
			}
		}
		[PervasiveIdentifier("FRCRBY")]
		public string Created_By
		{
			get
			{
				return _data.Created_By;
			}

			set
			{
				_data.Created_By = value;
				OnPropertyChanged(nameof(Created_By));
			}
		}
		[PervasiveIdentifier("FRCRDTE")]
		public Nullable<DateTime> Created_Date
		{
			get
			{
				return _data.Created_Date;
			}

			set
			{
				_data.Created_Date = value;
				OnPropertyChanged(nameof(Created_Date));
			}
		}
		/// <summary>
		/// Created_Time is a full DateTime? kept separately from Created_Date. Nothing here
		/// combines the two or checks that they agree.
		/// </summary>
		[PervasiveIdentifier("FRCRTME")]
		public Nullable<DateTime> Created_Time
		{
			get
			{
				return _data.Created_Time;
			}

			set
			{
				_data.Created_Time = value;
				OnPropertyChanged(nameof(Created_Time));
			}
		}
		[PervasiveIdentifier("FRSTMP")]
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
		/// Overrides a base member, but its value is still kept in _data and reported like the
		/// other fields.
		/// </summary>
		[PervasiveIdentifier("FRDSTMP")]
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
		[PervasiveIdentifier("FRRWID")]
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
		[PervasiveIdentifier("FRRWVR")]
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
	}
	/// <summary>
	/// No Equals or GetHashCode override exists, so keys with equal Field_Report_Index values are
	/// still different objects to a comparer.
	/// </summary>
	public class PJFRFieldReportKey
	{
		public double Field_Report_Index { get; set; }
	}
}
