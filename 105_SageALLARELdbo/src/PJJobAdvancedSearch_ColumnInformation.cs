// The job advanced search view (PJ job list with its status and PJ settings flags) that PJMJobSQLRepository.JobAdvancedSearch reads, in the generated form of its sibling views.
using System;
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	public partial class PJJobAdvancedSearch
	{
		public class ColumnInformation
		{
			/// <summary>
			/// Parses against SQLColumns, so all nine column names resolve, including _RowVersion
			/// and Row_Version. Enum.Parse throws ArgumentException on an unknown name before the
			/// switch is reached, and with ignoreCase false "job" fails where "Job" succeeds. A
			/// numeric string also parses: "2" gives Job, while "99" parses and then falls to the
			/// default case.
			/// </summary>
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			/// <summary>
			/// Every call returns one of the shared static descriptors below, so two lookups of the
			/// same column give the same Column instance.
			/// </summary>
			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Job:
						return Job;
					case SQLColumns.Job_Name:
						return Job_Name;
					case SQLColumns.Status:
						return Status;
					case SQLColumns.AllowTandMTimeCardEntry:
						return AllowTandMTimeCardEntry;
					case SQLColumns.UsePJChangeManagementSettings:
						return UsePJChangeManagementSettings;
					case SQLColumns.Row_ID:
						return Row_ID;
					case SQLColumns.Row_Version:
						return Row_Version;

					// Reached only by a value outside the enum, such as a cast integer like
					// (SQLColumns)99.
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			/// <summary>
			/// Covers only the seven IndexedSQLColumns, so _RowVersion and Row_Version cannot be
			/// fetched here. WhereTerms.Add builds every filter term through this method.
			/// </summary>
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.Job:
						return Job;
					case IndexedSQLColumns.Job_Name:
						return Job_Name;
					case IndexedSQLColumns.Status:
						return Status;
					case IndexedSQLColumns.AllowTandMTimeCardEntry:
						return AllowTandMTimeCardEntry;
					case IndexedSQLColumns.UsePJChangeManagementSettings:
						return UsePJChangeManagementSettings;
					case IndexedSQLColumns.Row_ID:
						return Row_ID;

					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

		/// <summary>
		/// The descriptors are static readonly and created once for the type. Both lookup methods
		/// hand them out directly, so they are shared by every caller.
		/// </summary>
		public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
		public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
		public static readonly Column Job = new Column("Job", Datatype.NVarchar, true);
		public static readonly Column Job_Name = new Column("Job_Name", Datatype.NVarchar, true);
		public static readonly Column Status = new Column("Status", Datatype.NVarchar, true);
		public static readonly Column AllowTandMTimeCardEntry = new Column("AllowTandMTimeCardEntry", Datatype.Bit, true);
		public static readonly Column UsePJChangeManagementSettings = new Column("UsePJChangeManagementSettings", Datatype.Bit, true);
		public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true);
		public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true);
		}
	}
}
