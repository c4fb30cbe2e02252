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
		public List<PRSTimeSheet> Sheet { get; set; }

		public class PRSTimeSheet
		{
			public DateTime Date { get; set; }
			public string Notes { get; set; }
			public List<Entry> Entries { get; set; }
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
			public Validation Validation { get; set; }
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
