namespace Sage.ALLAREL.dbo
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Linq;
	using Newtonsoft.Json;
	using Sage.PersistentStorage.Interfaces;

	[GeneratedCode("Thoth", "1.0.0.0")]
	public partial class COMMITMENT_CHANGE_ORDER_LIST_VIEW : Sage.SQL.GuidRecord, IPOCOCommon
	{
		/// <summary>
		///  [nullable decimal]
		/// </summary>
		private Nullable<decimal> _Commitment_CO_Index;
		[JsonIgnore]
		public Nullable<decimal> Commitment_CO_Index
		{
			get => _Commitment_CO_Index;
			set
			{
				_Commitment_CO_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Nullable<decimal> CommitmentCOIndex
		{
			get
			{
				return Commitment_CO_Index;
			}
			set
			{
				Commitment_CO_Index = value;
			}
		}

		/// <summary>
		/// Job Index [nullable decimal]
		/// </summary>
		private Nullable<decimal> _Job_Index;
		[JsonIgnore]
		public Nullable<decimal> Job_Index
		{
			get => _Job_Index;
			set
			{
				_Job_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Nullable<decimal> JobIndex
		{
			get
			{
				return Job_Index;
			}
			set
			{
				Job_Index = value;
			}
		}

		/// <summary>
		/// Job [nvarchar(15)]
		/// </summary>
		private string _Job;
		public string Job
		{
			get => _Job;
			set
			{
				if (value != null && value.Length > 15) throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.Job.Length cannot be greater than 15.");
				_Job = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Job Name [nvarchar(50)]
		/// </summary>
		private string _Job_Name;
		public string Job_Name
		{
			get => _Job_Name;
			set
			{
				if (value != null && value.Length > 50) throw new ArgumentOutOfRangeException("Job_Name", "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.Job_Name.Length cannot be greater than 50.");
				_Job_Name = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Commitment Index [nullable decimal]
		/// </summary>
		private Nullable<decimal> _Commitment_Index;
		[JsonIgnore]
		public Nullable<decimal> Commitment_Index
		{
			get => _Commitment_Index;
			set
			{
				_Commitment_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Nullable<decimal> CommitmentIndex
		{
			get
			{
				return Commitment_Index;
			}
			set
			{
				Commitment_Index = value;
			}
		}

		/// <summary>
		/// Commitment [nvarchar(17)]
		/// </summary>
		private string _Commitment;
		public string Commitment
		{
			get => _Commitment;
			set
			{
				if (value != null && value.Length > 17) throw new ArgumentOutOfRangeException("Commitment", "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.Commitment.Length cannot be greater than 17.");
				_Commitment = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Number [nvarchar(17)]
		/// </summary>
		private string _Number;
		public string Number
		{
			get => _Number;
			set
			{
				if (value != null && value.Length > 17) throw new ArgumentOutOfRangeException("Number", "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.Number.Length cannot be greater than 17.");
				_Number = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Vendor [nvarchar(15)]
		/// </summary>
		private string _Vendor;
		public string Vendor
		{
			get => _Vendor;
			set
			{
				if (value != null && value.Length > 15) throw new ArgumentOutOfRangeException("Vendor", "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.Vendor.Length cannot be greater than 15.");
				_Vendor = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Vendor Name [nvarchar(35)]
		/// </summary>
		private string _Vendor_Name;
		public string Vendor_Name
		{
			get => _Vendor_Name;
			set
			{
				if (value != null && value.Length > 35) throw new ArgumentOutOfRangeException("Vendor_Name", "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.Vendor_Name.Length cannot be greater than 35.");
				_Vendor_Name = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Description [nvarchar(105)]
		/// </summary>
		private string _Description;
		public string Description
		{
			get => _Description;
			set
			{
				if (value != null && value.Length > 105) throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.Description.Length cannot be greater than 105.");
				_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Date [nullable datetime2]
		/// </summary>
		private Nullable<DateTime> _Date;
		public Nullable<DateTime> Date
		{
			get => _Date;
			set
			{
				_Date = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Status [nvarchar(25)]
		/// </summary>
		private string _Status;
		public string Status
		{
			get => _Status;
			set
			{
				if (value != null && value.Length > 25) throw new ArgumentOutOfRangeException("Status", "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.Status.Length cannot be greater than 25.");
				_Status = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Release to Accounting [nullable bit]
		/// </summary>
		private Nullable<bool> _Release_to_Accounting;
		[JsonIgnore]
		public Nullable<bool> Release_to_Accounting
		{
			get => _Release_to_Accounting;
			set
			{
				_Release_to_Accounting = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Nullable<bool> ReleasetoAccounting
		{
			get
			{
				return Release_to_Accounting;
			}
			set
			{
				Release_to_Accounting = value;
			}
		}

		/// <summary>
		/// Revise Commitment [nullable bit]
		/// </summary>
		private Nullable<bool> _Revise_Commitment;
		[JsonIgnore]
		public Nullable<bool> Revise_Commitment
		{
			get => _Revise_Commitment;
			set
			{
				_Revise_Commitment = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Nullable<bool> ReviseCommitment
		{
			get
			{
				return Revise_Commitment;
			}
			set
			{
				Revise_Commitment = value;
			}
		}

		/// <summary>
		/// Total [nullable decimal]
		/// </summary>
		private Nullable<decimal> _Total;
		public Nullable<decimal> Total
		{
			get => _Total;
			set
			{
				_Total = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Commitment On Hold [nullable bit]
		/// </summary>
		private Nullable<bool> _Commitment_On_Hold;
		public Nullable<bool> Commitment_On_Hold
		{
			get => _Commitment_On_Hold;
			set
			{
				_Commitment_On_Hold = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Commitment Closed [nullable bit]
		/// </summary>
		private Nullable<bool> _Commitment_Closed;
		public Nullable<bool> Commitment_Closed
		{
			get => _Commitment_Closed;
			set
			{
				_Commitment_Closed = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Committed to JC [nullable bit]
		/// </summary>
		private Nullable<bool> _Committed_to_JC;
		public Nullable<bool> Committed_to_JC
		{
			get => _Committed_to_JC;
			set
			{
				_Committed_to_JC = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Row ID [nvarchar(41)]
		/// </summary>
		private string _Row_ID;
		public string Row_ID
		{
			get => _Row_ID;
			set
			{
				if (value != null && value.Length > 41) throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.Row_ID.Length cannot be greater than 41.");
				_Row_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Row Version [nvarchar(25)]
		/// </summary>
		private string _Row_Version;
		public string Row_Version
		{
			get => _Row_Version;
			set
			{
				if (value != null && value.Length > 25) throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.COMMITMENT_CHANGE_ORDER_LIST_VIEW.Row_Version.Length cannot be greater than 25.");
				_Row_Version = value;
				_Modified = DateTime.UtcNow;
			}
		}


		/// <summary>
		/// Loads every record in the table.
		/// </summary>
		public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦S]"))
					if (reader.HasRows)
						Read(reader, result);
			}
			result._Dirty = false;

			return result;
		}


		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦S]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}


		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW SelectOne_By_Id(Sage.SQL.Transaction transaction, Guid id)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦_Id]"))
					if (reader.HasRows)
						if (reader.Read())
						{
							var result = new COMMITMENT_CHANGE_ORDER_LIST_VIEW();
							Read(reader, result);
							return result;
						}
			}
			return null;
		}


		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Commitment_CO_Index(Sage.SQL.Transaction transaction, Nullable<decimal> Commitment_CO_Index, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_CO_Index", Commitment_CO_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Commitment_CO_Index]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Job_Index(Sage.SQL.Transaction transaction, Nullable<decimal> Job_Index, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Job_Index]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Job(Sage.SQL.Transaction transaction, string Job, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Job]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Job_Name(Sage.SQL.Transaction transaction, string Job_Name, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Name", Job_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Job_Name]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Commitment_Index(Sage.SQL.Transaction transaction, Nullable<decimal> Commitment_Index, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_Index", Commitment_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Commitment_Index]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Commitment(Sage.SQL.Transaction transaction, string Commitment, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment", Commitment);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Commitment]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Number(Sage.SQL.Transaction transaction, string Number, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Number", Number);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Number]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Date(Sage.SQL.Transaction transaction, Nullable<DateTime> Date, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Date]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Description(Sage.SQL.Transaction transaction, string Description, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Description]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Vendor(Sage.SQL.Transaction transaction, string Vendor, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Vendor", Vendor);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Vendor]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Vendor_Name(Sage.SQL.Transaction transaction, string Vendor_Name, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Vendor_Name", Vendor_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Vendor_Name]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Commitment_On_Hold(Sage.SQL.Transaction transaction, Nullable<bool> Commitment_On_Hold, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_On_Hold", Commitment_On_Hold);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Commitment_On_Hold]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Commitment_Closed(Sage.SQL.Transaction transaction, Nullable<bool> Commitment_Closed, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_Closed", Commitment_Closed);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Commitment_Closed]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Status(Sage.SQL.Transaction transaction, string Status, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Status", Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Status]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Release_to_Accounting(Sage.SQL.Transaction transaction, Nullable<bool> Release_to_Accounting, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Release_to_Accounting", Release_to_Accounting);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Release_to_Accounting]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Revise_Commitment(Sage.SQL.Transaction transaction, Nullable<bool> Revise_Commitment, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Revise_Commitment", Revise_Commitment);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Revise_Commitment]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Committed_to_JC(Sage.SQL.Transaction transaction, Nullable<bool> Committed_to_JC, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Committed_to_JC", Committed_to_JC);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Committed_to_JC]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW.PrimaryKeyContainer Select_By_Total(Sage.SQL.Transaction transaction, Nullable<decimal> Total, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Total", Total);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Total]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}


		public static COMMITMENT_CHANGE_ORDER_LIST_VIEW SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Row_ID]"))
					if (reader.HasRows)
						if (reader.Read())
						{
							var result = new COMMITMENT_CHANGE_ORDER_LIST_VIEW();
							Read(reader, result);
							return result;
						}
			}
			return null;
		}


		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Commitment_CO_Index(Sage.SQL.Transaction transaction, Nullable<decimal> Commitment_CO_Index, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_CO_Index", Commitment_CO_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Commitment_CO_Index]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Job_Index(Sage.SQL.Transaction transaction, Nullable<decimal> Job_Index, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Job_Index]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Job(Sage.SQL.Transaction transaction, string Job, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Job]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Job_Name(Sage.SQL.Transaction transaction, string Job_Name, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Name", Job_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Job_Name]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Commitment_Index(Sage.SQL.Transaction transaction, Nullable<decimal> Commitment_Index, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_Index", Commitment_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Commitment_Index]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Commitment(Sage.SQL.Transaction transaction, string Commitment, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment", Commitment);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Commitment]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Number(Sage.SQL.Transaction transaction, string Number, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Number", Number);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Number]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Date(Sage.SQL.Transaction transaction, Nullable<DateTime> Date, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Date]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Description(Sage.SQL.Transaction transaction, string Description, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Description]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Vendor(Sage.SQL.Transaction transaction, string Vendor, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Vendor", Vendor);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Vendor]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Vendor_Name(Sage.SQL.Transaction transaction, string Vendor_Name, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Vendor_Name", Vendor_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Vendor_Name]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Commitment_On_Hold(Sage.SQL.Transaction transaction, Nullable<bool> Commitment_On_Hold, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_On_Hold", Commitment_On_Hold);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Commitment_On_Hold]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Commitment_Closed(Sage.SQL.Transaction transaction, Nullable<bool> Commitment_Closed, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_Closed", Commitment_Closed);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Commitment_Closed]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Status(Sage.SQL.Transaction transaction, string Status, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Status", Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Status]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Release_to_Accounting(Sage.SQL.Transaction transaction, Nullable<bool> Release_to_Accounting, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Release_to_Accounting", Release_to_Accounting);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Release_to_Accounting]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Revise_Commitment(Sage.SQL.Transaction transaction, Nullable<bool> Revise_Commitment, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Revise_Commitment", Revise_Commitment);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Revise_Commitment]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Committed_to_JC(Sage.SQL.Transaction transaction, Nullable<bool> Committed_to_JC, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Committed_to_JC", Committed_to_JC);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Committed_to_JC]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}

		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_By_Total(Sage.SQL.Transaction transaction, Nullable<decimal> Total, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Total", Total);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦Total]"))
					if (reader.HasRows)
						Read(reader, result);
			}

			return result;
		}


		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				var GetTotalRowCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(command);
				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				string query1 = string.Empty;
				if (GetTotalRowCount)
					query1 = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW] {0};", whereTerms);

				var query = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW] {0} {1};
EXEC [dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦_Ids] @_Ids;"
					, whereTerms
					, orderBy
					, dateNow
					, query1);
				query = transaction.Connection.Database.AdjustCollation(query);
				using (var reader = command.ExecuteQuery(query))
				{
					if (GetTotalRowCount)
					{
						if (reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);
						if (reader.NextResult() && reader.HasRows)
							Read(reader, result);
					}
					else
					{
						if (reader.HasRows)
							Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}
		public static List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new List<COMMITMENT_CHANGE_ORDER_LIST_VIEW>();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				var GetTotalRowCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(command);
				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				string query1 = string.Empty;
				if (GetTotalRowCount)
					query1 = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW] {0};", whereTerms);

				var query = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW] {0} {1};
EXEC [dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW¦B¦_Ids] @_Ids;"
					, whereTerms
					, orderBy
					, dateNow
					, query1);
				query = transaction.Connection.Database.AdjustCollation(query);
				using (var reader = command.ExecuteQuery(query))
				{
					if (GetTotalRowCount)
					{
						if (reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);
						if (reader.NextResult() && reader.HasRows)
							Read(reader, result);
					}
					else
					{
						if (reader.HasRows)
							Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(COMMITMENT_CHANGE_ORDER_LIST_VIEW.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}
			var list = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
			var result = new EnhancedList(list);
			result.TotalRowCount = orderBy.TotalRowCount;
			return result;
		}
		public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			var regex = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			var searchWords = regex.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			WhereTerms gridTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach (var searchColumn in searchColumns)
			{
				WhereTerms terms = new WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach (var w in searchWords.Where(x => !String.IsNullOrEmpty(x)))
					terms.Add(searchColumn, Sage.SQL.ComparisonOperator.Contains, w);
				gridTerms.Add(terms);
			}
			var combinedTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
				combinedTerms.Add(whereTerms);
			if (searchColumns.Count > 0 && searchWords.Any(x => !String.IsNullOrEmpty(x)))
				combinedTerms.Add(gridTerms);
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, combinedTerms, orderBy);
		}

		public static Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (Guid)command.ExecuteScalar(@"SELECT [_Id] FROM [dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW] WHERE [Row_ID] = @Row_ID;");
			}
		}

		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				query = transaction.Connection.Database.AdjustCollation(query);
				return (long)command.ExecuteScalar(query);
			}
		}

		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[COMMITMENT_CHANGE_ORDER_LIST_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				query = transaction.Connection.Database.AdjustCollation(query);
				return (bool)command.ExecuteScalar(query);
			}
		}

		public string[] SQLColumnNamesList => SQLColumnNames;

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if (mobilePropertyName == "CommitmentCOIndex") return "Commitment_CO_Index";
			if (mobilePropertyName == "JobIndex") return "Job_Index";
			if (mobilePropertyName == "CommitmentIndex") return "Commitment_Index";
			if (mobilePropertyName == "ReleasetoAccounting") return "Release_to_Accounting";
			if (mobilePropertyName == "ReviseCommitment") return "Revise_Commitment";
			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			var sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			if (sqlColumnName == "Row_ID") return true;
			if (sqlColumnName == "Commitment_CO_Index") return true;
			if (sqlColumnName == "Job_Index") return true;
			if (sqlColumnName == "Job") return true;
			if (sqlColumnName == "Job_Name") return true;
			if (sqlColumnName == "Commitment_Index") return true;
			if (sqlColumnName == "Commitment") return true;
			if (sqlColumnName == "Number") return true;
			if (sqlColumnName == "Date") return true;
			if (sqlColumnName == "Description") return true;
			if (sqlColumnName == "Vendor") return true;
			if (sqlColumnName == "Vendor_Name") return true;
			if (sqlColumnName == "Commitment_On_Hold") return true;
			if (sqlColumnName == "Commitment_Closed") return true;
			if (sqlColumnName == "Status") return true;
			if (sqlColumnName == "Release_to_Accounting") return true;
			if (sqlColumnName == "Revise_Commitment") return true;
			if (sqlColumnName == "Committed_to_JC") return true;
			if (sqlColumnName == "Total") return true;
			return false;
		}

		public static void Read(Sage.SQL.Reader reader, COMMITMENT_CHANGE_ORDER_LIST_VIEW item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if (!reader.IsDBNull(columnIndex))
				item.Commitment_CO_Index = reader.GetDecimal(columnIndex);
			else
				item.Commitment_CO_Index = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Job_Index = reader.GetDecimal(columnIndex);
			else
				item.Job_Index = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Job = reader.GetString(columnIndex);
			else
				item.Job = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Job_Name = reader.GetString(columnIndex);
			else
				item.Job_Name = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Commitment_Index = reader.GetDecimal(columnIndex);
			else
				item.Commitment_Index = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Commitment = reader.GetString(columnIndex);
			else
				item.Commitment = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Number = reader.GetString(columnIndex);
			else
				item.Number = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Vendor = reader.GetString(columnIndex);
			else
				item.Vendor = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Vendor_Name = reader.GetString(columnIndex);
			else
				item.Vendor_Name = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Description = reader.GetString(columnIndex);
			else
				item.Description = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Date = reader.GetDateTime(columnIndex);
			else
				item.Date = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Status = reader.GetString(columnIndex);
			else
				item.Status = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Release_to_Accounting = reader.GetBoolean(columnIndex);
			else
				item.Release_to_Accounting = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Revise_Commitment = reader.GetBoolean(columnIndex);
			else
				item.Revise_Commitment = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Total = reader.GetDecimal(columnIndex);
			else
				item.Total = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Commitment_On_Hold = reader.GetBoolean(columnIndex);
			else
				item.Commitment_On_Hold = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Commitment_Closed = reader.GetBoolean(columnIndex);
			else
				item.Commitment_Closed = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Committed_to_JC = reader.GetBoolean(columnIndex);
			else
				item.Committed_to_JC = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Row_ID = reader.GetString(columnIndex);
			else
				item.Row_ID = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Row_Version = reader.GetString(columnIndex);
			else
				item.Row_Version = null;
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}
		public static void Read(Sage.SQL.Reader reader, COMMITMENT_CHANGE_ORDER_LIST_VIEW item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new COMMITMENT_CHANGE_ORDER_LIST_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}
		public static void Read(Sage.SQL.Reader reader, List<COMMITMENT_CHANGE_ORDER_LIST_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new COMMITMENT_CHANGE_ORDER_LIST_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var result = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.Commitment_CO_Index: result.Add(Convert.ToDecimal(value)); break;
					case IndexedSQLColumns.Job_Index: result.Add(Convert.ToDecimal(value)); break;
					case IndexedSQLColumns.Job: result.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Job_Name: result.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Commitment_Index: result.Add(Convert.ToDecimal(value)); break;
					case IndexedSQLColumns.Commitment: result.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Number: result.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Vendor: result.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Vendor_Name: result.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Description: result.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Date: result.Add(Convert.ToDateTime(value)); break;
					case IndexedSQLColumns.Status: result.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Release_to_Accounting: result.Add(Convert.ToBoolean(value)); break;
					case IndexedSQLColumns.Revise_Commitment: result.Add(Convert.ToBoolean(value)); break;
					case IndexedSQLColumns.Total: result.Add(Convert.ToDecimal(value)); break;
					case IndexedSQLColumns.Commitment_On_Hold: result.Add(Convert.ToBoolean(value)); break;
					case IndexedSQLColumns.Commitment_Closed: result.Add(Convert.ToBoolean(value)); break;
					case IndexedSQLColumns.Committed_to_JC: result.Add(Convert.ToBoolean(value)); break;
					case IndexedSQLColumns.Row_ID: result.Add(Convert.ToString(value)); break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var result = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case SQLColumns._Id: result.Add(Guid.Parse(value.ToString())); break;
					case SQLColumns.Commitment_CO_Index: result.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Job_Index: result.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Job: result.Add(Convert.ToString(value)); break;
					case SQLColumns.Job_Name: result.Add(Convert.ToString(value)); break;
					case SQLColumns.Commitment_Index: result.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Commitment: result.Add(Convert.ToString(value)); break;
					case SQLColumns.Number: result.Add(Convert.ToString(value)); break;
					case SQLColumns.Vendor: result.Add(Convert.ToString(value)); break;
					case SQLColumns.Vendor_Name: result.Add(Convert.ToString(value)); break;
					case SQLColumns.Description: result.Add(Convert.ToString(value)); break;
					case SQLColumns.Date: result.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Status: result.Add(Convert.ToString(value)); break;
					case SQLColumns.Release_to_Accounting: result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Revise_Commitment: result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Total: result.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Commitment_On_Hold: result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Commitment_Closed: result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Committed_to_JC: result.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Row_ID: result.Add(Convert.ToString(value)); break;
					case SQLColumns.Row_Version: result.Add(Convert.ToString(value)); break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}
	}
}
