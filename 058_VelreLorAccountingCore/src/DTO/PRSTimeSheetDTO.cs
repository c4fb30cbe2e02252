using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
	/// <summary>
	/// Time sheets sent in for payroll: each sheet holds entries by labor activity, each entry the
	/// hours worked, and each hour the result of validating it.
	/// </summary>
	public class PRSTimeSheetDTO
	{
		public string BatchId { get; set; }
		public string Company { get; set; }
		public List<PRSTimeSheet> Sheet { get; set; }

		public class PRSTimeSheet
		{
			public DateTime Date { get; set; }
			public string Shift { get; set; }
			public string Start { get; set; }
			public string End { get; set; }
			public string Notes { get; set; }
			public Employee Employee { get; set; }
			public Project Project { get; set; }
			public Payroll Payroll { get; set; }
			public Hierarchy Hierarchy { get; set; }
			public List<Entry> Entries { get; set; }
		}

		public class Employee
		{
			public string id { get; set; }
			public string @ref { get; set; }
			public string FamilyName { get; set; }
			public string GivenName { get; set; }
			public string MiddleNames { get; set; }
			public string PrefixTitles { get; set; }
			public string SuffixTitles { get; set; }
			public string PostalAddress { get; set; }
			public string TelecomAddress { get; set; }
		}

		/// <summary>
		/// The job the sheet is for (id).
		/// </summary>
		public class Project
		{
			public string id { get; set; }
			public string ProjectId { get; set; }
			public string Name { get; set; }
			public string Description { get; set; }
		}

		/// <summary>
		/// The pay period end date as text; an unparseable one is ignored.
		/// </summary>
		public class Payroll
		{
			public string PayPeriodEndDate { get; set; }
			public string Expense { get; set; }
		}

		/// <summary>
		/// Levels below the job; the level at depth 1 of type "JC.Extra" gives the extra (Text).
		/// </summary>
		public class Hierarchy
		{
			public List<Level> Levels { get; set; }
		}

		public class Level
		{
			public decimal At { get; set; }
			public string Type { get; set; }
			public string Text { get; set; }
		}

		public class Entry
		{
			public string LaborActivityId { get; set; }
			public List<Hour> Hours { get; set; }
		}

		public class Hour
		{
			public string Description { get; set; }
			public string Type { get; set; }
			public double? Units { get; set; }
			public Equipment Equipment { get; set; }
			public HoursExt HoursExt { get; set; }
			public Validation Validation { get; set; }
		}

		public class Equipment
		{
			public string ID { get; set; }
			public string CostCode { get; set; }
		}

		/// <summary>
		/// Payroll details of an hour line; Start and End are times of day ("H:mm" in, "HH:mm:ss" out).
		/// </summary>
		public class HoursExt
		{
			public double? Amount { get; set; }
			public double? Rate { get; set; }
			public string Start { get; set; }
			public string End { get; set; }
			public string Category { get; set; }
			public string CertClass { get; set; }
			public string Department { get; set; }
			public string Misc1 { get; set; }
			public string Misc2 { get; set; }
			public string Shift { get; set; }
			public string State { get; set; }
			public string Locality { get; set; }
			public string Union { get; set; }
			public string UnionClass { get; set; }
			public string UnionLocal { get; set; }
			public string WCCode { get; set; }
			public string WCState { get; set; }
		}

		/// <summary>
		/// Whether an hour line was processed, and why not.
		/// </summary>
		public class Validation
		{
			public bool Processed { get; set; }
			public List<string> ErrorMessages { get; set; }
		}
	}
}
