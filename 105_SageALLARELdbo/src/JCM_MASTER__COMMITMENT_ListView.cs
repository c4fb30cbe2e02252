using Newtonsoft.Json;
using Sage.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.CodeDom.Compiler;
using Sage.PersistentStorage.Interfaces;
namespace Sage.ALLAREL.dbo
{	
	[GeneratedCode("Thoth", "1.0.0.0")]
	public class JCM_MASTER__COMMITMENT_ListView : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		private static readonly string[] metaDataTaskPermissions = new String[] { "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView¦UnitTest","MP > Mobile Projects" };
		private string _Commitment;
		private string _Description;
		private string _Vendor;
		private DateTime? _Date;
		private string _Commitment_Type;
		private Boolean? _On_Hold;
		private Boolean? _Release_to_Accounting;
		private Boolean? _Committed_to_JC;
		private string _Job;
		private string _Extra;
		private string _VendorName;
		private string _JobName;
		private string _Status;
		private int? _StatusNumber;
		private decimal? _OriginalContractAmount;
		private decimal? _ApprovedCommitmentChanges;
		private decimal? _TotalCommitment;
		private decimal? _PendingCommitmentChanges;
		private decimal? _Amount_Being_Retained;
		private decimal? _Amount_Invoiced;
		private Boolean? _Closed;
		#region Properties
		public string Commitment
		{
			get { return _Commitment; }
			set
			{
				if(value != null && value.Length > 17) { throw new ArgumentOutOfRangeException("Commitment", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView.Commitment.Length cannot be greater than 17."); }
				_Commitment = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string Description
		{
			get { return _Description; }
			set
			{
				if(value != null && value.Length > 35) { throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView.Description.Length cannot be greater than 35."); }
				_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string Vendor
		{
			get { return _Vendor; }
			set
			{
				if(value != null && value.Length > 15) { throw new ArgumentOutOfRangeException("Vendor", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView.Vendor.Length cannot be greater than 15."); }
				_Vendor = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public DateTime? Date
		{
			get { return _Date; }
			set
			{
				_Date = value;
				_Modified = DateTime.UtcNow;
			}
		}
		[JsonIgnore]
		public string Commitment_Type
		{
			get { return _Commitment_Type; }
			set
			{
				if(value != null && value.Length > 25) { throw new ArgumentOutOfRangeException("Commitment_Type", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView.Commitment_Type.Length cannot be greater than 25."); }
				_Commitment_Type = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string CommitmentType
		{
			get { return Commitment_Type; }
			set { Commitment_Type = value; }
		}
		[JsonIgnore]
		public Boolean? On_Hold
		{
			get { return _On_Hold; }
			set
			{
				_On_Hold = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Boolean? OnHold
		{
			get { return On_Hold; }
			set { On_Hold = value; }
		}
		[JsonIgnore]
		public Boolean? Release_to_Accounting
		{
			get { return _Release_to_Accounting; }
			set
			{
				_Release_to_Accounting = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Boolean? ReleasetoAccounting
		{
			get { return Release_to_Accounting; }
			set { Release_to_Accounting = value; }
		}
		[JsonIgnore]
		public Boolean? Committed_to_JC
		{
			get { return _Committed_to_JC; }
			set
			{
				_Committed_to_JC = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Boolean? CommittedtoJC
		{
			get { return Committed_to_JC; }
			set { Committed_to_JC = value; }
		}
		public string Job
		{
			get { return _Job; }
			set
			{
				if(value != null && value.Length > 15) { throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView.Job.Length cannot be greater than 15."); }
				_Job = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string Extra
		{
			get { return _Extra; }
			set
			{
				if(value != null && value.Length > 15) { throw new ArgumentOutOfRangeException("Extra", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView.Extra.Length cannot be greater than 15."); }
				_Extra = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string VendorName
		{
			get { return _VendorName; }
			set
			{
				if(value != null && value.Length > 35) { throw new ArgumentOutOfRangeException("VendorName", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView.VendorName.Length cannot be greater than 35."); }
				_VendorName = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string JobName
		{
			get { return _JobName; }
			set
			{
				if(value != null && value.Length > 53) { throw new ArgumentOutOfRangeException("JobName", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView.JobName.Length cannot be greater than 53."); }
				_JobName = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string Status
		{
			get { return _Status; }
			set
			{
				if(value != null && value.Length > 10) { throw new ArgumentOutOfRangeException("Status", "Sage.ALLAREL.dbo.JCM_MASTER__COMMITMENT_ListView.Status.Length cannot be greater than 10."); }
				_Status = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public int? StatusNumber
		{
			get { return _StatusNumber; }
			set
			{
				_StatusNumber = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? OriginalContractAmount
		{
			get { return _OriginalContractAmount; }
			set
			{
				_OriginalContractAmount = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? ApprovedCommitmentChanges
		{
			get { return _ApprovedCommitmentChanges; }
			set
			{
				_ApprovedCommitmentChanges = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? TotalCommitment
		{
			get { return _TotalCommitment; }
			set
			{
				_TotalCommitment = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? PendingCommitmentChanges
		{
			get { return _PendingCommitmentChanges; }
			set
			{
				_PendingCommitmentChanges = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? Amount_Being_Retained
		{
			get { return _Amount_Being_Retained; }
			set
			{
				_Amount_Being_Retained = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? Amount_Invoiced
		{
			get { return _Amount_Invoiced; }
			set
			{
				_Amount_Invoiced = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public Boolean? Closed
		{
			get { return _Closed; }
			set
			{
				_Closed = value;
				_Modified = DateTime.UtcNow;
			}
		}
		#endregion Properties
		#region Methods
		public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦S]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			result._Dirty = false;
			return result;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> result = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦S]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static JCM_MASTER__COMMITMENT_ListView SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
		{
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦_Id]"))
				{
					if(reader.HasRows && reader.Read())
					{
						JCM_MASTER__COMMITMENT_ListView result = new JCM_MASTER__COMMITMENT_ListView();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}
		public static PrimaryKeyContainer Select_By_Description(Sage.SQL.Transaction transaction, System.String Description, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Description]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Vendor(Sage.SQL.Transaction transaction, System.String Vendor, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Vendor", Vendor);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Vendor]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Date(Sage.SQL.Transaction transaction, System.DateTime? Date, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Date]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Commitment_Type(Sage.SQL.Transaction transaction, System.String Commitment_Type, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_Type", Commitment_Type);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Commitment_Type]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_On_Hold(Sage.SQL.Transaction transaction, System.Boolean? On_Hold, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("On_Hold", On_Hold);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦On_Hold]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Release_to_Accounting(Sage.SQL.Transaction transaction, System.Boolean? Release_to_Accounting, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Release_to_Accounting", Release_to_Accounting);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Release_to_Accounting]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Committed_to_JC(Sage.SQL.Transaction transaction, System.Boolean? Committed_to_JC, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Committed_to_JC", Committed_to_JC);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Committed_to_JC]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Job(Sage.SQL.Transaction transaction, System.String Job, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Job]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Extra(Sage.SQL.Transaction transaction, System.String Extra, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Extra]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_VendorName(Sage.SQL.Transaction transaction, System.String VendorName, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("VendorName", VendorName);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦VendorName]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_JobName(Sage.SQL.Transaction transaction, System.String JobName, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("JobName", JobName);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦JobName]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Status(Sage.SQL.Transaction transaction, System.String Status, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Status", Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Status]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_StatusNumber(Sage.SQL.Transaction transaction, System.Int32? StatusNumber, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("StatusNumber", StatusNumber);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦StatusNumber]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_TotalCommitment(Sage.SQL.Transaction transaction, System.Decimal? TotalCommitment, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("TotalCommitment", TotalCommitment);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦TotalCommitment]"))
				{
				  if (reader.HasRows)
					Read(reader, result);
				}
			}
			return result;
		}
		public static JCM_MASTER__COMMITMENT_ListView SelectOne_By_Commitment(Sage.SQL.Transaction transaction, System.String Commitment)
		{
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment", Commitment);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Commitment]"))
				{
					if(reader.HasRows && reader.Read())
					{
						JCM_MASTER__COMMITMENT_ListView result = new JCM_MASTER__COMMITMENT_ListView();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_Description(Sage.SQL.Transaction transaction, System.String Description, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Description]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_Vendor(Sage.SQL.Transaction transaction, System.String Vendor, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Vendor", Vendor);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Vendor]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_Date(Sage.SQL.Transaction transaction, System.DateTime? Date, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Date]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_Commitment_Type(Sage.SQL.Transaction transaction, System.String Commitment_Type, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Commitment_Type", Commitment_Type);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Commitment_Type]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_On_Hold(Sage.SQL.Transaction transaction, System.Boolean? On_Hold, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("On_Hold", On_Hold);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦On_Hold]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_Release_to_Accounting(Sage.SQL.Transaction transaction, System.Boolean? Release_to_Accounting, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Release_to_Accounting", Release_to_Accounting);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Release_to_Accounting]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_Committed_to_JC(Sage.SQL.Transaction transaction, System.Boolean? Committed_to_JC, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Committed_to_JC", Committed_to_JC);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Committed_to_JC]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_Job(Sage.SQL.Transaction transaction, System.String Job, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job", Job);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Job]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_Extra(Sage.SQL.Transaction transaction, System.String Extra, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Extra]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_VendorName(Sage.SQL.Transaction transaction, System.String VendorName, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("VendorName", VendorName);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦VendorName]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_JobName(Sage.SQL.Transaction transaction, System.String JobName, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("JobName", JobName);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦JobName]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_Status(Sage.SQL.Transaction transaction, System.String Status, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Status", Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦Status]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_StatusNumber(Sage.SQL.Transaction transaction, System.Int32? StatusNumber, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("StatusNumber", StatusNumber);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦StatusNumber]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_By_TotalCommitment(Sage.SQL.Transaction transaction, System.Decimal? TotalCommitment, int skip = 0, int take = Int32.MaxValue)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("TotalCommitment", TotalCommitment);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦TotalCommitment]"))
				{
				  if (reader.HasRows)
					Read(reader, orderedResult);
				}
			}
			return orderedResult;
		}
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null) { whereTerms = new WhereTerms(); }
				if(orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				Boolean getTotalRowCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				whereTerms.BindParameters(command);
				string dateSection = string.Empty;
				if(whereTerms.NeedsDateNow())
				{
					dateSection = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string totalRowCountSection = string.Empty;
				if(getTotalRowCount)
				{
					totalRowCountSection = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__COMMITMENT_ListView] {0};", whereTerms);
				}
				string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__COMMITMENT_ListView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__COMMITMENT_ListView] {0} {1};
EXEC [dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateSection, totalRowCountSection);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using(Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if(getTotalRowCount)
					{
						if(reader.HasRows && reader.Read()) { orderBy.TotalRowCount = reader.GetInt64(0); }
						if (reader.NextResult() && reader.HasRows) Read(reader, result);
					}
					else
					{
						if (reader.HasRows) Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}
		public static List<JCM_MASTER__COMMITMENT_ListView> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<JCM_MASTER__COMMITMENT_ListView> orderedResult = new List<JCM_MASTER__COMMITMENT_ListView>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null) { whereTerms = new WhereTerms(); }
				if(orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				Boolean getTotalRowCount = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				whereTerms.BindParameters(command);
				string dateSection = string.Empty;
				if(whereTerms.NeedsDateNow())
				{
					dateSection = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string totalRowCountSection = string.Empty;
				if(getTotalRowCount)
				{
					totalRowCountSection = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__COMMITMENT_ListView] {0};", whereTerms);
				}
				string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__COMMITMENT_ListView.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__COMMITMENT_ListView] {0} {1};
EXEC [dbo].[JCM_MASTER__COMMITMENT_ListView¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateSection, totalRowCountSection);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using(Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if(getTotalRowCount)
					{
						if(reader.HasRows && reader.Read()) { orderBy.TotalRowCount = reader.GetInt64(0); }
						if (reader.NextResult() && reader.HasRows) Read(reader, orderedResult);
					}
					else
					{
						if (reader.HasRows) Read(reader, orderedResult);
						orderBy.TotalRowCount = orderedResult.Count;
					}
				}
			}
			return orderedResult;
		}
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if(orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}
			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}
		public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			var matches = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			List<string> criteraList = matches.Matches(criteria).Cast<Match>()
				.Where(m => m.Groups["match"].Success)
				.Select(m => m.Groups["match"].Value)
				.ToList();
			
			WhereTerms columnSearchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach(var column in searchColumns)
			{
				WhereTerms innerTerm = new WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach(var x in criteraList.Where(x => !string.IsNullOrEmpty(x)))
				{
					innerTerm.Add(column, Sage.SQL.ComparisonOperator.Contains, x);
				}
				columnSearchTerms.Add(innerTerm);
			}
			WhereTerms combinedWhere = new WhereTerms(Sage.SQL.DyadicOperator.And);
			if(whereTerms != null && whereTerms.ToString().Length > 0)
			{
				combinedWhere.Add(whereTerms);
			}
			if(searchColumns.Count > 0 && criteraList.Any(x => !string.IsNullOrEmpty(x)))
			{
				combinedWhere.Add(columnSearchTerms);
			}
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, combinedWhere, orderBy);
		}
		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null) { whereTerms = new WhereTerms(); }
				whereTerms.BindParameters(command);
				string sql = string.Format(
					"SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__COMMITMENT_ListView] {0};",
					whereTerms);
				if(whereTerms.NeedsDateNow()) { sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql; }
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return ((Int64)command.ExecuteScalar(sql));
			}
		}
		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null) { whereTerms = new WhereTerms(); }
				whereTerms.BindParameters(command);
				string sql = string.Format(
					"IF (EXISTS(SELECT * FROM [dbo].[JCM_MASTER__COMMITMENT_ListView] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);",
					whereTerms);
				if(whereTerms.NeedsDateNow()) { sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql; }
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return ((Boolean)command.ExecuteScalar(sql));
			}
		}
		#endregion Methods
		#region Column Definitions
		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }
		public static string[] SQLColumnNames { get; } = new String[] { "_Id", "_RowVersion", "Commitment", "Description", "Vendor", "Date", "Commitment_Type", "On_Hold", "Release_to_Accounting", "Committed_to_JC", "Job", "Extra", "VendorName", "JobName", "Status", "StatusNumber", "OriginalContractAmount", "ApprovedCommitmentChanges", "TotalCommitment", "PendingCommitmentChanges", "Amount_Being_Retained", "Amount_Invoiced", "Closed" };
		
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch(mobilePropertyName)
			{
				case "CommitmentType":
					return "Commitment_Type";
				case "OnHold":
					return "On_Hold";
				case "ReleasetoAccounting":
					return "Release_to_Accounting";
				case "CommittedtoJC":
					return "Committed_to_JC";
				default:
					return mobilePropertyName;
			}
		}
		
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string sqlPropertyName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			switch (sqlPropertyName)
			{
				case "Commitment":
					return true;
				case "Description":
					return true;
				case "Vendor":
					return true;
				case "Date":
					return true;
				case "Commitment_Type":
					return true;
				case "On_Hold":
					return true;
				case "Release_to_Accounting":
					return true;
				case "Committed_to_JC":
					return true;
				case "Job":
					return true;
				case "Extra":
					return true;
				case "VendorName":
					return true;
				case "JobName":
					return true;
				case "Status":
					return true;
				case "StatusNumber":
					return true;
				case "TotalCommitment":
					return true;
				default:
					return false;
			}
		}
		
		public enum IndexedSQLColumns
		{
			_Id
			, Commitment
			, Description
			, Vendor
			, Date
			, Commitment_Type
			, On_Hold
			, Release_to_Accounting
			, Committed_to_JC
			, Job
			, Extra
			, VendorName
			, JobName
			, Status
			, StatusNumber
			, TotalCommitment
		}
		
		public enum SQLColumns
		{
			_Id
			, _RowVersion
			, Commitment
			, Description
			, Vendor
			, Date
			, Commitment_Type
			, On_Hold
			, Release_to_Accounting
			, Committed_to_JC
			, Job
			, Extra
			, VendorName
			, JobName
			, Status
			, StatusNumber
			, OriginalContractAmount
			, ApprovedCommitmentChanges
			, TotalCommitment
			, PendingCommitmentChanges
			, Amount_Being_Retained
			, Amount_Invoiced
			, Closed
		}
		
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<JCM_MASTER__COMMITMENT_ListView> list = new List<JCM_MASTER__COMMITMENT_ListView>();
			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(List<JCM_MASTER__COMMITMENT_ListView> other) { list = other; }
			public void Add(JCM_MASTER__COMMITMENT_ListView item) { list.Add(item); }
			public void AddRange(IEnumerable<JCM_MASTER__COMMITMENT_ListView> items) { list.AddRange(items); }
			public int BinarySearch(JCM_MASTER__COMMITMENT_ListView item) { return list.BinarySearch(item); }
			public int BinarySearch(JCM_MASTER__COMMITMENT_ListView item, IComparer<JCM_MASTER__COMMITMENT_ListView> comparer) { return list.BinarySearch(item, comparer); }
			public int BinarySearch(int index, int count, JCM_MASTER__COMMITMENT_ListView item, IComparer<JCM_MASTER__COMMITMENT_ListView> comparer) { return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public Boolean Contains(JCM_MASTER__COMMITMENT_ListView item) { return list.Contains(item); }
			public void CopyTo(JCM_MASTER__COMMITMENT_ListView[] array) { list.CopyTo(array); }
			public void CopyTo(JCM_MASTER__COMMITMENT_ListView[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(int index, JCM_MASTER__COMMITMENT_ListView[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public Boolean Exists(Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.Exists(match); }
			public JCM_MASTER__COMMITMENT_ListView Find(Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.Find(match); }
			public List<JCM_MASTER__COMMITMENT_ListView> FindAll(Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.FindIndex(match); }
			public int FindIndex(int startIndex, Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.FindIndex(startIndex, match); }
			public int FindIndex(int startIndex, int count, Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.FindIndex(startIndex, count, match); }
			public JCM_MASTER__COMMITMENT_ListView FindLast(Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(int startIndex, int count, Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<JCM_MASTER__COMMITMENT_ListView> action) { list.ForEach(action); }
			public List<JCM_MASTER__COMMITMENT_ListView>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<JCM_MASTER__COMMITMENT_ListView> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(JCM_MASTER__COMMITMENT_ListView item) { return list.IndexOf(item); }
			public int IndexOf(JCM_MASTER__COMMITMENT_ListView item, int index) { return list.IndexOf(item, index); }
			public int IndexOf(JCM_MASTER__COMMITMENT_ListView item, int index, int count) { return list.IndexOf(item, index, count); }
			public void Insert(int index, JCM_MASTER__COMMITMENT_ListView item) { list.Insert(index, item); }
			public void InsertRange(int index, IEnumerable<JCM_MASTER__COMMITMENT_ListView> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(JCM_MASTER__COMMITMENT_ListView item) { return list.LastIndexOf(item); }
			public int LastIndexOf(JCM_MASTER__COMMITMENT_ListView item, int index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(JCM_MASTER__COMMITMENT_ListView item, int index, int count) { return list.LastIndexOf(item, index, count); }
			public Boolean Remove(JCM_MASTER__COMMITMENT_ListView item) { return list.Remove(item); }
			public int RemoveAll(Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<JCM_MASTER__COMMITMENT_ListView> comparison) { list.Sort(comparison); }
			public void Sort(IComparer<JCM_MASTER__COMMITMENT_ListView> comparer) { list.Sort(comparer); }
			public void Sort(int index, int count, IComparer<JCM_MASTER__COMMITMENT_ListView> comparer) { list.Sort(index, count, comparer); }
			public JCM_MASTER__COMMITMENT_ListView[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public Boolean TrueForAll(Predicate<JCM_MASTER__COMMITMENT_ListView> match) { return list.TrueForAll(match); }
			public static implicit operator List<JCM_MASTER__COMMITMENT_ListView>(EnhancedList eList) { return eList.list; }
			public Int64 TotalRowCount { get; set; }
		}
		
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(JCM_MASTER__COMMITMENT_ListView.PrimaryKey other) : base(other) { }
			public PrimaryKey(JCM_MASTER__COMMITMENT_ListView item) : base(item) { }
			public PrimaryKey(System.Guid id) : base(id) { }
			public static implicit operator JCM_MASTER__COMMITMENT_ListView.PrimaryKey(System.Guid id) { return new JCM_MASTER__COMMITMENT_ListView.PrimaryKey(id); }
			public static implicit operator System.Guid(JCM_MASTER__COMMITMENT_ListView.PrimaryKey key) { return key.Id; }
			public static implicit operator JCM_MASTER__COMMITMENT_ListView.PrimaryKey(JCM_MASTER__COMMITMENT_ListView item) { return new JCM_MASTER__COMMITMENT_ListView.PrimaryKey(item._Id); }
		}
		public class PrimaryKeyContainer : SortedDictionary<JCM_MASTER__COMMITMENT_ListView.PrimaryKey, JCM_MASTER__COMMITMENT_ListView>
		{
			private Boolean _dirty = false;
			private List<JCM_MASTER__COMMITMENT_ListView> _deleted = new List<JCM_MASTER__COMMITMENT_ListView>();
			public PrimaryKeyContainer() { }
			public System.Collections.Generic.List<JCM_MASTER__COMMITMENT_ListView> ToList() { return System.Linq.Enumerable.ToList<JCM_MASTER__COMMITMENT_ListView>(this.Values); }
			public Int32? TotalCount { get; set; }
			public Boolean _Dirty
			{
				get
				{
					foreach(var item in this.Values)
					{
						if(item._Dirty) { return true; }
					}
					return _dirty;
				}
				set { _dirty = value; }
			}
			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach(var item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}
			public void Add(JCM_MASTER__COMMITMENT_ListView.PrimaryKey key, JCM_MASTER__COMMITMENT_ListView item)
			{
				base.Add(key, item);
				_dirty = true;
			}
			public void Add(JCM_MASTER__COMMITMENT_ListView item)
			{
				base.Add(new JCM_MASTER__COMMITMENT_ListView.PrimaryKey(item), item);
				_dirty = true;
			}
			public new void Clear()
			{
				_deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}
			public new Boolean Remove(JCM_MASTER__COMMITMENT_ListView.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
		public class ColumnInformation
		{
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false);
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false);
			public static readonly Sage.SQL.Column Commitment = new Sage.SQL.Column("Commitment", Sage.SQL.Datatype.NVarchar, true, 0, 17);
			public static readonly Sage.SQL.Column Description = new Sage.SQL.Column("Description", Sage.SQL.Datatype.NVarchar, true, 0, 35);
			public static readonly Sage.SQL.Column Vendor = new Sage.SQL.Column("Vendor", Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly Sage.SQL.Column Date = new Sage.SQL.Column("Date", Sage.SQL.Datatype.DateTime2, true);
			public static readonly Sage.SQL.Column Commitment_Type = new Sage.SQL.Column("Commitment_Type", Sage.SQL.Datatype.NVarchar, true, 0, 25);
			public static readonly Sage.SQL.Column On_Hold = new Sage.SQL.Column("On_Hold", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Release_to_Accounting = new Sage.SQL.Column("Release_to_Accounting", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Committed_to_JC = new Sage.SQL.Column("Committed_to_JC", Sage.SQL.Datatype.Bit, true);
			public static readonly Sage.SQL.Column Job = new Sage.SQL.Column("Job", Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly Sage.SQL.Column Extra = new Sage.SQL.Column("Extra", Sage.SQL.Datatype.NVarchar, true, 0, 15);
			public static readonly Sage.SQL.Column VendorName = new Sage.SQL.Column("VendorName", Sage.SQL.Datatype.NVarchar, true, 0, 35);
			public static readonly Sage.SQL.Column JobName = new Sage.SQL.Column("JobName", Sage.SQL.Datatype.NVarchar, true, 0, 53);
			public static readonly Sage.SQL.Column Status = new Sage.SQL.Column("Status", Sage.SQL.Datatype.NVarchar, true, 0, 10);
			public static readonly Sage.SQL.Column StatusNumber = new Sage.SQL.Column("StatusNumber", Sage.SQL.Datatype.Int, true);
			public static readonly Sage.SQL.Column OriginalContractAmount = new Sage.SQL.Column("OriginalContractAmount", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column ApprovedCommitmentChanges = new Sage.SQL.Column("ApprovedCommitmentChanges", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column TotalCommitment = new Sage.SQL.Column("TotalCommitment", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column PendingCommitmentChanges = new Sage.SQL.Column("PendingCommitmentChanges", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Amount_Being_Retained = new Sage.SQL.Column("Amount_Being_Retained", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Amount_Invoiced = new Sage.SQL.Column("Amount_Invoiced", Sage.SQL.Datatype.Decimal, true);
			public static readonly Sage.SQL.Column Closed = new Sage.SQL.Column("Closed", Sage.SQL.Datatype.Bit, true);
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase ));
			}
			public static Sage.SQL.Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Commitment:
						return Commitment;
					case SQLColumns.Description:
						return Description;
					case SQLColumns.Vendor:
						return Vendor;
					case SQLColumns.Date:
						return Date;
					case SQLColumns.Commitment_Type:
						return Commitment_Type;
					case SQLColumns.On_Hold:
						return On_Hold;
					case SQLColumns.Release_to_Accounting:
						return Release_to_Accounting;
					case SQLColumns.Committed_to_JC:
						return Committed_to_JC;
					case SQLColumns.Job:
						return Job;
					case SQLColumns.Extra:
						return Extra;
					case SQLColumns.VendorName:
						return VendorName;
					case SQLColumns.JobName:
						return JobName;
					case SQLColumns.Status:
						return Status;
					case SQLColumns.StatusNumber:
						return StatusNumber;
					case SQLColumns.OriginalContractAmount:
						return OriginalContractAmount;
					case SQLColumns.ApprovedCommitmentChanges:
						return ApprovedCommitmentChanges;
					case SQLColumns.TotalCommitment:
						return TotalCommitment;
					case SQLColumns.PendingCommitmentChanges:
						return PendingCommitmentChanges;
					case SQLColumns.Amount_Being_Retained:
						return Amount_Being_Retained;
					case SQLColumns.Amount_Invoiced:
						return Amount_Invoiced;
					case SQLColumns.Closed:
						return Closed;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.Commitment:
						return Commitment;
					case IndexedSQLColumns.Description:
						return Description;
					case IndexedSQLColumns.Vendor:
						return Vendor;
					case IndexedSQLColumns.Date:
						return Date;
					case IndexedSQLColumns.Commitment_Type:
						return Commitment_Type;
					case IndexedSQLColumns.On_Hold:
						return On_Hold;
					case IndexedSQLColumns.Release_to_Accounting:
						return Release_to_Accounting;
					case IndexedSQLColumns.Committed_to_JC:
						return Committed_to_JC;
					case IndexedSQLColumns.Job:
						return Job;
					case IndexedSQLColumns.Extra:
						return Extra;
					case IndexedSQLColumns.VendorName:
						return VendorName;
					case IndexedSQLColumns.JobName:
						return JobName;
					case IndexedSQLColumns.Status:
						return Status;
					case IndexedSQLColumns.StatusNumber:
						return StatusNumber;
					case IndexedSQLColumns.TotalCommitment:
						return TotalCommitment;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(System.Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns), column).ToString(), op, CastColumn ((JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns)System.Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns), column), values)) { }
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(System.Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns), column).ToString(), op, CastColumn ((JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns)System.Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns), column), values)) { }
			public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values) { }
		}
		public class WhereTerms : List<JCM_MASTER__COMMITMENT_ListView.WhereTerm>
		{
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			private List<JCM_MASTER__COMMITMENT_ListView.WhereTerms> innerTerms = new List<JCM_MASTER__COMMITMENT_ListView.WhereTerms>();
			public WhereTerms() { }
			public WhereTerms(string dyadicOperator) { dyadic = (Sage.SQL.DyadicOperator)dyadicOperator; }
			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) { dyadic = dyadicOperator; }
			public void Add(string columnName, string op, params object[] values)
			{
				Add((JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns)System.Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add((JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns)System.Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns), columnName), op, false, values);
			}
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns)System.Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns)System.Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns), columnName), op, caseSensitive, values);
			}
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				var whereTerm = new JCM_MASTER__COMMITMENT_ListView.WhereTerm(JCM_MASTER__COMMITMENT_ListView.ColumnInformation.GetFromIndexedEnum(column), op, values);	
				whereTerm.CaseSensitive = caseSensitive;
				base.Add(whereTerm);
			}
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}
			
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				JCM_MASTER__COMMITMENT_ListView.WhereTerms searchColumnsTerm = new JCM_MASTER__COMMITMENT_ListView.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var column in columns)
				{
					searchColumnsTerm.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(searchColumnsTerm);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				JCM_MASTER__COMMITMENT_ListView.WhereTerms searchColumnsTerm = new JCM_MASTER__COMMITMENT_ListView.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var column in columns)
				{
					searchColumnsTerm.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(searchColumnsTerm);
			}
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				JCM_MASTER__COMMITMENT_ListView.WhereTerms searchColumnsTerm = new JCM_MASTER__COMMITMENT_ListView.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var column in (IndexedSQLColumns[])Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					searchColumnsTerm.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(searchColumnsTerm);
			}
			public override string ToString()
			{
				if(this.Count == 0 && innerTerms.Count == 0) { return string.Empty; }
				return string.Format("WHERE (({0}))", CreateClause());
			}
			public string CreateClause()
			{
				List<string> terms = new List<string>();
				foreach(var item in this)
				{
					terms.Add(item.ToString());
				}
				foreach (var item in innerTerms)
				{
					terms.Add(item.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), terms));
			}
			public void BindParameters(Sage.SQL.Command command)
			{
				foreach(var item in this)
				{
					item.BindParameters(command);
				}
				foreach(var item in innerTerms)
				{
					item.BindParameters(command);
				}
			}
			public Boolean NeedsDateNow()
			{
				foreach(var item in this)
				{
					if(item.NeedsDateNowDeclaration()) { return true; }
				}
				foreach (var item in innerTerms)
				{
					if(item.NeedsDateNow()) { return true; }
				}
				return false;
			}
		}
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(System.Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ListView.SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(System.Enum.Parse(typeof(JCM_MASTER__COMMITMENT_ListView.SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
		}
		public class OrderByTerms : List<JCM_MASTER__COMMITMENT_ListView.OrderByTerm>
		{
			public int Skip { get; set; }
			public int Take { get; protected set; } 
			public long TotalRowCount { get; set; }
			public OrderByTerms() { Skip = 0; Take = Int32.MaxValue; TotalRowCount = 0; }
			public OrderByTerms(int skip, int take) { Skip = skip; Take = take; }
			public void Add(string columnName)
			{
				this.Add(new JCM_MASTER__COMMITMENT_ListView.OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}
			public void Add(string columnName, string direction)
			{
				this.Add(new JCM_MASTER__COMMITMENT_ListView.OrderByTerm(columnName, direction));
			}
			public void Add(SQLColumns column, string direction = "ASC")
			{
				this.Add(new JCM_MASTER__COMMITMENT_ListView.OrderByTerm(column, direction));
			}
			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new JCM_MASTER__COMMITMENT_ListView.OrderByTerm(columnName, direction));
			}
			public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new JCM_MASTER__COMMITMENT_ListView.OrderByTerm(column, direction));
			}
			public override string ToString()
			{
				if(this.Count == 0) { return string.Empty; }
				
				string orderBy = string.Format("ORDER BY {0}", string.Join<JCM_MASTER__COMMITMENT_ListView.OrderByTerm>(", ", this.ToArray()));
				if(Skip != 0 || Take != Int32.MaxValue)
				{
					orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return orderBy;
			}
		}
		
		public new class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }
			public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
		}
		
		public static void Read(Sage.SQL.Reader reader, JCM_MASTER__COMMITMENT_ListView item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Commitment = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Vendor = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Date = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Commitment_Type = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.On_Hold = reader.IsDBNull(columnIndex) ? (Boolean?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Release_to_Accounting = reader.IsDBNull(columnIndex) ? (Boolean?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Committed_to_JC = reader.IsDBNull(columnIndex) ? (Boolean?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Job = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Extra = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.VendorName = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.JobName = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.Status = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			columnIndex++;
			item.StatusNumber = reader.IsDBNull(columnIndex) ? (int?)null : reader.GetInt32(columnIndex);
			columnIndex++;
			item.OriginalContractAmount = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.ApprovedCommitmentChanges = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.TotalCommitment = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.PendingCommitmentChanges = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Amount_Being_Retained = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Amount_Invoiced = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Closed = reader.IsDBNull(columnIndex) ? (Boolean?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}
		public static void Read(Sage.SQL.Reader reader, JCM_MASTER__COMMITMENT_ListView item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		public static void Read(Sage.SQL.Reader reader, JCM_MASTER__COMMITMENT_ListView.PrimaryKeyContainer result)
		{
			while(reader.Read())
			{
				int columnIndex = 0;
				JCM_MASTER__COMMITMENT_ListView item = new JCM_MASTER__COMMITMENT_ListView();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(new JCM_MASTER__COMMITMENT_ListView.PrimaryKey(item._Id), item);
			}
			result._Dirty = false;
		}
		public static void Read(Sage.SQL.Reader reader, List<JCM_MASTER__COMMITMENT_ListView> orderedResult)
		{
			while(reader.Read())
			{
				int columnIndex = 0;
				JCM_MASTER__COMMITMENT_ListView item = new JCM_MASTER__COMMITMENT_ListView();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		private static object[] CastColumn(JCM_MASTER__COMMITMENT_ListView.IndexedSQLColumns column, object[] values)
		{
			var castValues = new List<object>(values.Length);
			foreach(var value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.Commitment:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case IndexedSQLColumns.Description:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case IndexedSQLColumns.Vendor:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case IndexedSQLColumns.Date:
					{
						castValues.Add(Convert.ToDateTime(value));
						break;
					}
					case IndexedSQLColumns.Commitment_Type:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case IndexedSQLColumns.On_Hold:
					{
						castValues.Add(Convert.ToBoolean(value));
						break;
					}
					case IndexedSQLColumns.Release_to_Accounting:
					{
						castValues.Add(Convert.ToBoolean(value));
						break;
					}
					case IndexedSQLColumns.Committed_to_JC:
					{
						castValues.Add(Convert.ToBoolean(value));
						break;
					}
					case IndexedSQLColumns.Job:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case IndexedSQLColumns.Extra:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case IndexedSQLColumns.VendorName:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case IndexedSQLColumns.JobName:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case IndexedSQLColumns.Status:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case IndexedSQLColumns.StatusNumber:
					{
						castValues.Add(Convert.ToInt32(value));
						break;
					}
					case IndexedSQLColumns.TotalCommitment:
					{
						castValues.Add(Convert.ToDecimal(value));
						break;
					}
					default:
					{
						castValues.Add(value);
						break;
					}
				}
			}
			return castValues.ToArray();
		}
		private static object[] CastColumn(JCM_MASTER__COMMITMENT_ListView.SQLColumns column, object[] values)
		{
			var castValues = new List<object>(values.Length);
			foreach(var value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
					{
						castValues.Add(System.Guid.Parse(value.ToString()));
						break;
					}
					case SQLColumns.Commitment:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.Description:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.Vendor:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.Date:
					{
						castValues.Add(Convert.ToDateTime(value));
						break;
					}
					case SQLColumns.Commitment_Type:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.On_Hold:
					{
						castValues.Add(Convert.ToBoolean(value));
						break;
					}
					case SQLColumns.Release_to_Accounting:
					{
						castValues.Add(Convert.ToBoolean(value));
						break;
					}
					case SQLColumns.Committed_to_JC:
					{
						castValues.Add(Convert.ToBoolean(value));
						break;
					}
					case SQLColumns.Job:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.Extra:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.VendorName:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.JobName:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.Status:
					{
						castValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.StatusNumber:
					{
						castValues.Add(Convert.ToInt32(value));
						break;
					}
					case SQLColumns.OriginalContractAmount:
					{
						castValues.Add(Convert.ToDecimal(value));
						break;
					}
					case SQLColumns.ApprovedCommitmentChanges:
					{
						castValues.Add(Convert.ToDecimal(value));
						break;
					}
					case SQLColumns.TotalCommitment:
					{
						castValues.Add(Convert.ToDecimal(value));
						break;
					}
					case SQLColumns.PendingCommitmentChanges:
					{
						castValues.Add(Convert.ToDecimal(value));
						break;
					}
					case SQLColumns.Amount_Being_Retained:
					{
						castValues.Add(Convert.ToDecimal(value));
						break;
					}
					case SQLColumns.Amount_Invoiced:
					{
						castValues.Add(Convert.ToDecimal(value));
						break;
					}
					case SQLColumns.Closed:
					{
						castValues.Add(Convert.ToBoolean(value));
						break;
					}
					default:
					{
						castValues.Add(value);
						break;
					}
				}
			}
			return castValues.ToArray();
		}
		#endregion Column Definitions
	}
}
