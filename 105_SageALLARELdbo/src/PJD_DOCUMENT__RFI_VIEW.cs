using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Sage.SQL;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Newtonsoft.Json;

namespace Sage.ALLAREL.dbo {
	[GeneratedCode("Thoth", "1.0.0.0")]
	public class PJD_DOCUMENT__RFI_VIEW : GuidRecord, IPOCOCommon {
		#region member variables
		private decimal? _RFI_Index;
		private decimal? _Job_Index;
		private string _Number;
		private DateTime? _Date;
		private bool? _Closed;
		private string _Subject;
		private string _Urgency;
		private string _Drawing_Reference;
		private string _Spec_Section;
		private string _Question;
		private DateTime? _Required_Date;
		private string _Received_Number;
		private bool? _Schedule_Impact;
		private string _Time;
		private bool? _Cost_Impact;
		private string _Amount;
		private string _Answer;
		private string _RFI_Status;
		private DateTime? _Answered_Date;
		private DateTime? _Returned_Date;
		private DateTime? _Forwarded_Date;
		private string _CC_Field;
		private string _Forward_Field;
		private string _RNUM_Sort_Key;
		private decimal? _Change_Request_Index;
		private string _Operator_Stamp;
		private DateTime? _Date_Stamp;
		private TimeSpan? _Time_Stamp;
		private string _Row_ID;
		private string _Row_Version;
		private string _Rfi_Notes;
		private string _Rfi_File_Links;
		#endregion
		#region object relational properties
		[JsonIgnore]
		public decimal? RFI_Index { get { return _RFI_Index; } set { _RFI_Index = value; _Modified = DateTime.UtcNow; } }
		public decimal? RFIIndex { get { return RFI_Index; } set { RFI_Index = value; } }
		[JsonIgnore]
		public decimal? Job_Index { get { return _Job_Index; } set { _Job_Index = value; _Modified = DateTime.UtcNow; } }
		public decimal? JobIndex { get { return Job_Index; } set { Job_Index = value; } }
		public string Number { get { return _Number; } set { if (value != null && value.Length > 17) { throw new ArgumentOutOfRangeException("Number", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Number.Length cannot be greater than 17."); } _Number = value; _Modified = DateTime.UtcNow; } }
		public DateTime? Date { get { return _Date; } set { _Date = value; _Modified = DateTime.UtcNow; } }
		public bool? Closed { get { return _Closed; } set { _Closed = value; _Modified = DateTime.UtcNow; } }
		public string Subject { get { return _Subject; } set { if (value != null && value.Length > 105) { throw new ArgumentOutOfRangeException("Subject", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Subject.Length cannot be greater than 105."); } _Subject = value; _Modified = DateTime.UtcNow; } }
		public string Urgency { get { return _Urgency; } set { if (value != null && value.Length > 25) { throw new ArgumentOutOfRangeException("Urgency", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Urgency.Length cannot be greater than 25."); } _Urgency = value; _Modified = DateTime.UtcNow; } }
		[JsonIgnore]
		public string Drawing_Reference { get { return _Drawing_Reference; } set { if (value != null && value.Length > 105) { throw new ArgumentOutOfRangeException("Drawing_Reference", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Drawing_Reference.Length cannot be greater than 105."); } _Drawing_Reference = value; _Modified = DateTime.UtcNow; } }
		public string DrawingReference { get { return Drawing_Reference; } set { Drawing_Reference = value; } }
		[JsonIgnore]
		public string Spec_Section { get { return _Spec_Section; } set { if (value != null && value.Length > 20) { throw new ArgumentOutOfRangeException("Spec_Section", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Spec_Section.Length cannot be greater than 20."); } _Spec_Section = value; _Modified = DateTime.UtcNow; } }
		public string SpecSection { get { return Spec_Section; } set { Spec_Section = value; } }
		public string Question { get { return _Question; } set { if (value != null && value.Length > 4000) { throw new ArgumentOutOfRangeException("Question", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Question.Length cannot be greater than 4000."); } _Question = value; _Modified = DateTime.UtcNow; } }
		[JsonIgnore]
		public DateTime? Required_Date { get { return _Required_Date; } set { _Required_Date = value; _Modified = DateTime.UtcNow; } }
		public DateTime? RequiredDate { get { return Required_Date; } set { Required_Date = value; } }
		[JsonIgnore]
		public string Received_Number { get { return _Received_Number; } set { if (value != null && value.Length > 17) { throw new ArgumentOutOfRangeException("Received_Number", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Received_Number.Length cannot be greater than 17."); } _Received_Number = value; _Modified = DateTime.UtcNow; } }
		public string ReceivedNumber { get { return Received_Number; } set { Received_Number = value; } }
		[JsonIgnore]
		public bool? Schedule_Impact { get { return _Schedule_Impact; } set { _Schedule_Impact = value; _Modified = DateTime.UtcNow; } }
		public bool? ScheduleImpact { get { return Schedule_Impact; } set { Schedule_Impact = value; } }
		public string Time { get { return _Time; } set { if (value != null && value.Length > 25) { throw new ArgumentOutOfRangeException("Time", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Time.Length cannot be greater than 25."); } _Time = value; _Modified = DateTime.UtcNow; } }
		[JsonIgnore]
		public bool? Cost_Impact { get { return _Cost_Impact; } set { _Cost_Impact = value; _Modified = DateTime.UtcNow; } }
		public bool? CostImpact { get { return Cost_Impact; } set { Cost_Impact = value; } }
		public string Amount { get { return _Amount; } set { if (value != null && value.Length > 25) { throw new ArgumentOutOfRangeException("Amount", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Amount.Length cannot be greater than 25."); } _Amount = value; _Modified = DateTime.UtcNow; } }
		public string Answer { get { return _Answer; } set { if (value != null && value.Length > 4000) { throw new ArgumentOutOfRangeException("Answer", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Answer.Length cannot be greater than 4000."); } _Answer = value; _Modified = DateTime.UtcNow; } }
		[JsonIgnore]
		public string RFI_Status { get { return _RFI_Status; } set { if (value != null && value.Length > 25) { throw new ArgumentOutOfRangeException("RFI_Status", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.RFI_Status.Length cannot be greater than 25."); } _RFI_Status = value; _Modified = DateTime.UtcNow; } }
		public string RFIStatus { get { return RFI_Status; } set { RFI_Status = value; } }
		[JsonIgnore]
		public DateTime? Answered_Date { get { return _Answered_Date; } set { _Answered_Date = value; _Modified = DateTime.UtcNow; } }
		public DateTime? AnsweredDate { get { return Answered_Date; } set { Answered_Date = value; } }
		[JsonIgnore]
		public DateTime? Returned_Date { get { return _Returned_Date; } set { _Returned_Date = value; _Modified = DateTime.UtcNow; } }
		public DateTime? ReturnedDate { get { return Returned_Date; } set { Returned_Date = value; } }
		[JsonIgnore]
		public DateTime? Forwarded_Date { get { return _Forwarded_Date; } set { _Forwarded_Date = value; _Modified = DateTime.UtcNow; } }
		public DateTime? ForwardedDate { get { return Forwarded_Date; } set { Forwarded_Date = value; } }
		[JsonIgnore]
		public string CC_Field { get { return _CC_Field; } set { if (value != null && value.Length > 2005) { throw new ArgumentOutOfRangeException("CC_Field", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.CC_Field.Length cannot be greater than 2005."); } _CC_Field = value; _Modified = DateTime.UtcNow; } }
		public string CCField { get { return CC_Field; } set { CC_Field = value; } }
		[JsonIgnore]
		public string Forward_Field { get { return _Forward_Field; } set { if (value != null && value.Length > 2005) { throw new ArgumentOutOfRangeException("Forward_Field", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Forward_Field.Length cannot be greater than 2005."); } _Forward_Field = value; _Modified = DateTime.UtcNow; } }
		public string ForwardField { get { return Forward_Field; } set { Forward_Field = value; } }
		[JsonIgnore]
		public string RNUM_Sort_Key { get { return _RNUM_Sort_Key; } set { if (value != null && value.Length > 43) { throw new ArgumentOutOfRangeException("RNUM_Sort_Key", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.RNUM_Sort_Key.Length cannot be greater than 43."); } _RNUM_Sort_Key = value; _Modified = DateTime.UtcNow; } }
		public string RNUMSortKey { get { return RNUM_Sort_Key; } set { RNUM_Sort_Key = value; } }
		[JsonIgnore]
		public decimal? Change_Request_Index { get { return _Change_Request_Index; } set { _Change_Request_Index = value; _Modified = DateTime.UtcNow; } }
		public decimal? ChangeRequestIndex { get { return Change_Request_Index; } set { Change_Request_Index = value; } }
		[JsonIgnore]
		public string Operator_Stamp { get { return _Operator_Stamp; } set { if (value != null && value.Length > 25) { throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Operator_Stamp.Length cannot be greater than 25."); } _Operator_Stamp = value; _Modified = DateTime.UtcNow; } }
		public string OperatorStamp { get { return Operator_Stamp; } set { Operator_Stamp = value; } }
		[JsonIgnore]
		public DateTime? Date_Stamp { get { return _Date_Stamp; } set { _Date_Stamp = value; _Modified = DateTime.UtcNow; } }
		public DateTime? DateStamp { get { return Date_Stamp; } set { Date_Stamp = value; } }
		[JsonIgnore]
		public TimeSpan? Time_Stamp { get { return _Time_Stamp; } set { _Time_Stamp = value; _Modified = DateTime.UtcNow; } }
		public TimeSpan? TimeStamp { get { return Time_Stamp; } set { Time_Stamp = value; } }
		public string Row_ID { get { return _Row_ID; } set { if (value != null && value.Length > 41) { throw new ArgumentOutOfRangeException("Row_ID", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Row_ID.Length cannot be greater than 41."); } _Row_ID = value; _Modified = DateTime.UtcNow; } }
		public string Row_Version { get { return _Row_Version; } set { if (value != null && value.Length > 25) { throw new ArgumentOutOfRangeException("Row_Version", "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW.Row_Version.Length cannot be greater than 25."); } _Row_Version = value; _Modified = DateTime.UtcNow; } }
		[JsonIgnore]
		public string Rfi_Notes { get { return _Rfi_Notes; } set { _Rfi_Notes = value; _Modified = DateTime.UtcNow; } }
		public string RfiNotes { get { return Rfi_Notes; } set { Rfi_Notes = value; } }
		[JsonIgnore]
		public string Rfi_File_Links { get { return _Rfi_File_Links; } set { _Rfi_File_Links = value; _Modified = DateTime.UtcNow; } }
		public string RfiFileLinks { get { return Rfi_File_Links; } set { Rfi_File_Links = value; } }
		#endregion
		#region SELECT/SELECT ONE methods for object relational selecting
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦S]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			result._Dirty = false;
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦S]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PJD_DOCUMENT__RFI_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id) {
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("_Id", id);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦_Id]")) {
					if (reader.HasRows && reader.Read()) {
						PJD_DOCUMENT__RFI_VIEW result = new PJD_DOCUMENT__RFI_VIEW();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}
		public static PrimaryKeyContainer Select_By_Job_Index(Transaction transaction, decimal? Job_Index, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Job_Index]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Date(Transaction transaction, DateTime? Date, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Date]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Returned_Date(Transaction transaction, DateTime? Returned_Date, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Returned_Date", Returned_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Returned_Date]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Forwarded_Date(Transaction transaction, DateTime? Forwarded_Date, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Forwarded_Date", Forwarded_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Forwarded_Date]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Subject(Transaction transaction, string Subject, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Subject", Subject);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Subject]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Number(Transaction transaction, string Number, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Number", Number);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Number]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_RFI_Status(Transaction transaction, string RFI_Status, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("RFI_Status", RFI_Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦RFI_Status]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Required_Date(Transaction transaction, DateTime? Required_Date, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Required_Date", Required_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Required_Date]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Date_Stamp(Transaction transaction, DateTime? Date_Stamp, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Date_Stamp", Date_Stamp);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Date_Stamp]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Closed(Transaction transaction, bool? Closed, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Closed", Closed);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Closed]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Urgency(Transaction transaction, string Urgency, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Urgency", Urgency);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Urgency]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PrimaryKeyContainer Select_By_Answered_Date(Transaction transaction, DateTime? Answered_Date, int skip = 0, int take = int.MaxValue) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Answered_Date", Answered_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Answered_Date]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static PJD_DOCUMENT__RFI_VIEW SelectOne_By_Row_ID(Transaction transaction, string Row_ID) {
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Row_ID]")) {
					if (reader.HasRows && reader.Read()) {
						PJD_DOCUMENT__RFI_VIEW result = new PJD_DOCUMENT__RFI_VIEW();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_Job_Index(Transaction transaction, decimal? Job_Index, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Job_Index]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_Date(Transaction transaction, DateTime? Date, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Date]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_Returned_Date(Transaction transaction, DateTime? Returned_Date, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Returned_Date", Returned_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Returned_Date]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_Forwarded_Date(Transaction transaction, DateTime? Forwarded_Date, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Forwarded_Date", Forwarded_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Forwarded_Date]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_Subject(Transaction transaction, string Subject, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Subject", Subject);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Subject]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_Number(Transaction transaction, string Number, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Number", Number);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Number]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_RFI_Status(Transaction transaction, string RFI_Status, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("RFI_Status", RFI_Status);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦RFI_Status]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_Required_Date(Transaction transaction, DateTime? Required_Date, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Required_Date", Required_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Required_Date]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_Date_Stamp(Transaction transaction, DateTime? Date_Stamp, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Date_Stamp", Date_Stamp);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Date_Stamp]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_Closed(Transaction transaction, bool? Closed, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Closed", Closed);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Closed]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_Urgency(Transaction transaction, string Urgency, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Urgency", Urgency);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Urgency]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_By_Answered_Date(Transaction transaction, DateTime? Answered_Date, int skip = 0, int take = int.MaxValue) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Answered_Date", Answered_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦Answered_Date]")) {
					if (reader.HasRows) { Read(reader, result); }
				}
			}
			return result;
		}
		#endregion
		#region SELECT/WHERE methods for object relational selecting
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand()) {
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }
				bool isPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command);
				string dateNowText = string.Empty;
				if (whereTerms.NeedsDateNow()) {
					dateNowText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string countText = string.Empty;
				if (isPaging) {
					countText = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__RFI_VIEW] {0};", whereTerms);
				}
				string query = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__RFI_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__RFI_VIEW] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowText, countText);
				query = transaction.Connection.Database.AdjustCollation(query);
				using(Reader reader = command.ExecuteQuery(query)) {
					if (isPaging) {
						if (reader.HasRows && reader.Read()) { orderBy.TotalRowCount = reader.GetInt64(0); }
						if (reader.NextResult() && reader.HasRows) { Read(reader, result); }
					}
					else {
						if (reader.HasRows) { Read(reader, result); }
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}
		public static System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
			System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> result = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			using (Command command = transaction.CreateCommand()) {
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }
				bool isPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command);
				string dateNowText = string.Empty;
				if (whereTerms.NeedsDateNow()) {
					dateNowText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string countText = string.Empty;
				if (isPaging) {
					countText = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__RFI_VIEW] {0};", whereTerms);
				}
				string query = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__RFI_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__RFI_VIEW] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__RFI_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowText, countText);
				query = transaction.Connection.Database.AdjustCollation(query);
				using(Reader reader = command.ExecuteQuery(query)) {
					if (isPaging) {
						if (reader.HasRows && reader.Read()) { orderBy.TotalRowCount = reader.GetInt64(0); }
						if (reader.NextResult() && reader.HasRows) { Read(reader, result); }
					}
					else {
						if (reader.HasRows) { Read(reader, result); }
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
			if (orderBy == null) { orderBy = new OrderByTerms(); orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending); }
			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}
		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria) {
			Regex regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			System.Collections.Generic.List<string> strs = regex.Matches(criteria).Cast<Match>().Where((Match m) => m.Groups["match"].Success).Select((Match m) => m.Groups["match"].Value).ToList();
			WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns column in searchColumns) {
				WhereTerms columnTerms = new WhereTerms(DyadicOperator.And);
				foreach (string str in strs.Where((string x) => !string.IsNullOrEmpty(x))) {
					columnTerms.Add(column, ComparisonOperator.Contains, new object[] { str });
				}
				searchTerms.Add(columnTerms);
			}
			WhereTerms combinedTerms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0) { combinedTerms.Add(whereTerms); }
			if (searchColumns.Count > 0 && strs.Any((string x) => !string.IsNullOrEmpty(x))) { combinedTerms.Add(searchTerms); }
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, combinedTerms, orderBy);
		}
		public static System.Guid Get_Id(Transaction transaction, string rowId) {
			string query = "SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__RFI_VIEW] WHERE [Row_ID] = @Row_ID;";
			using(Command command = transaction.CreateCommand()) {
				command.SetParameter("Row_ID", rowId);
				return (System.Guid)command.ExecuteScalar(query);
			}
		}
		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms) {
			using (Command command = transaction.CreateCommand()) {
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				whereTerms.BindParameters(command);
				string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__RFI_VIEW] {0};", whereTerms);
				if (whereTerms.NeedsDateNow()) { query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query; }
				query = transaction.Connection.Database.AdjustCollation(query);
				return (long)command.ExecuteScalar(query);
			}
		}
		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms) {
			using (Command command = transaction.CreateCommand()) {
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				whereTerms.BindParameters(command);
				string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJD_DOCUMENT__RFI_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow()) { query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query; }
				query = transaction.Connection.Database.AdjustCollation(query);
				return (bool)command.ExecuteScalar(query);
			}
		}
		#endregion
		#region Utility and role based security functions
		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName) {
			if (mobilePropertyName == "RFIIndex") { return "RFI_Index"; }
			if (mobilePropertyName == "JobIndex") { return "Job_Index"; }
			if (mobilePropertyName == "DrawingReference") { return "Drawing_Reference"; }
			if (mobilePropertyName == "SpecSection") { return "Spec_Section"; }
			if (mobilePropertyName == "RequiredDate") { return "Required_Date"; }
			if (mobilePropertyName == "ReceivedNumber") { return "Received_Number"; }
			if (mobilePropertyName == "ScheduleImpact") { return "Schedule_Impact"; }
			if (mobilePropertyName == "CostImpact") { return "Cost_Impact"; }
			if (mobilePropertyName == "RFIStatus") { return "RFI_Status"; }
			if (mobilePropertyName == "AnsweredDate") { return "Answered_Date"; }
			if (mobilePropertyName == "ReturnedDate") { return "Returned_Date"; }
			if (mobilePropertyName == "ForwardedDate") { return "Forwarded_Date"; }
			if (mobilePropertyName == "CCField") { return "CC_Field"; }
			if (mobilePropertyName == "ForwardField") { return "Forward_Field"; }
			if (mobilePropertyName == "RNUMSortKey") { return "RNUM_Sort_Key"; }
			if (mobilePropertyName == "ChangeRequestIndex") { return "Change_Request_Index"; }
			if (mobilePropertyName == "OperatorStamp") { return "Operator_Stamp"; }
			if (mobilePropertyName == "DateStamp") { return "Date_Stamp"; }
			if (mobilePropertyName == "TimeStamp") { return "Time_Stamp"; }
			if (mobilePropertyName == "RfiNotes") { return "Rfi_Notes"; }
			if (mobilePropertyName == "RfiFileLinks") { return "Rfi_File_Links"; }
			return mobilePropertyName;
		}
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName) {
			string columnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			if (columnName == "Row_ID") { return true; }
			if (columnName == "Job_Index") { return true; }
			if (columnName == "Date") { return true; }
			if (columnName == "Returned_Date") { return true; }
			if (columnName == "Forwarded_Date") { return true; }
			if (columnName == "Subject") { return true; }
			if (columnName == "Number") { return true; }
			if (columnName == "RFI_Status") { return true; }
			if (columnName == "Required_Date") { return true; }
			if (columnName == "Date_Stamp") { return true; }
			if (columnName == "Closed") { return true; }
			if (columnName == "Urgency") { return true; }
			if (columnName == "Answered_Date") { return true; }
			return false;
		}
		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SUDA.dbo.PJD_DOCUMENT__RFI_VIEW¦UnitTest", "MP > RFIs" };
		public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "RFI_Index", "Job_Index", "Number", "Date", "Closed", "Subject", "Urgency", "Drawing_Reference", "Spec_Section", "Question", "Required_Date", "Received_Number", "Schedule_Impact", "Time", "Cost_Impact", "Amount", "Answer", "RFI_Status", "Answered_Date", "Returned_Date", "Forwarded_Date", "CC_Field", "Forward_Field", "RNUM_Sort_Key", "Change_Request_Index", "Operator_Stamp", "Date_Stamp", "Time_Stamp", "Row_ID", "Row_Version", "Rfi_Notes", "Rfi_File_Links" };
		#endregion
		#region READ methods for object relational selecting
		public static void Read(Reader reader, PJD_DOCUMENT__RFI_VIEW item, ref int columnIndex) {
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if (!reader.IsDBNull(columnIndex)) { item.RFI_Index = reader.GetDecimal(columnIndex); } else { item.RFI_Index = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Job_Index = reader.GetDecimal(columnIndex); } else { item.Job_Index = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Number = reader.GetString(columnIndex); } else { item.Number = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Date = reader.GetDateTime(columnIndex); } else { item.Date = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Closed = reader.GetBoolean(columnIndex); } else { item.Closed = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Subject = reader.GetString(columnIndex); } else { item.Subject = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Urgency = reader.GetString(columnIndex); } else { item.Urgency = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Drawing_Reference = reader.GetString(columnIndex); } else { item.Drawing_Reference = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Spec_Section = reader.GetString(columnIndex); } else { item.Spec_Section = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Question = reader.GetString(columnIndex); } else { item.Question = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Required_Date = reader.GetDateTime(columnIndex); } else { item.Required_Date = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Received_Number = reader.GetString(columnIndex); } else { item.Received_Number = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Schedule_Impact = reader.GetBoolean(columnIndex); } else { item.Schedule_Impact = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Time = reader.GetString(columnIndex); } else { item.Time = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Cost_Impact = reader.GetBoolean(columnIndex); } else { item.Cost_Impact = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Amount = reader.GetString(columnIndex); } else { item.Amount = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Answer = reader.GetString(columnIndex); } else { item.Answer = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.RFI_Status = reader.GetString(columnIndex); } else { item.RFI_Status = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Answered_Date = reader.GetDateTime(columnIndex); } else { item.Answered_Date = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Returned_Date = reader.GetDateTime(columnIndex); } else { item.Returned_Date = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Forwarded_Date = reader.GetDateTime(columnIndex); } else { item.Forwarded_Date = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.CC_Field = reader.GetString(columnIndex); } else { item.CC_Field = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Forward_Field = reader.GetString(columnIndex); } else { item.Forward_Field = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.RNUM_Sort_Key = reader.GetString(columnIndex); } else { item.RNUM_Sort_Key = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Change_Request_Index = reader.GetDecimal(columnIndex); } else { item.Change_Request_Index = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Operator_Stamp = reader.GetString(columnIndex); } else { item.Operator_Stamp = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Date_Stamp = reader.GetDateTime(columnIndex); } else { item.Date_Stamp = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Time_Stamp = reader.GetTimespan(columnIndex); } else { item.Time_Stamp = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Row_ID = reader.GetString(columnIndex); } else { item.Row_ID = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Row_Version = reader.GetString(columnIndex); } else { item.Row_Version = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Rfi_Notes = reader.GetString(columnIndex); } else { item.Rfi_Notes = null; }; columnIndex++;
			if (!reader.IsDBNull(columnIndex)) { item.Rfi_File_Links = reader.GetString(columnIndex); } else { item.Rfi_File_Links = null; }; columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}
		public static void Read(Reader reader, PJD_DOCUMENT__RFI_VIEW item) {
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		public static void Read(Reader reader, PrimaryKeyContainer result) {
			while(reader.Read()) {
				int columnIndex = 0;
				PJD_DOCUMENT__RFI_VIEW item = new  PJD_DOCUMENT__RFI_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item, item);
			}
			result._Dirty = false;
		}
		public static void Read(Reader reader, System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> orderedResult) {
			while(reader.Read()) {
				int columnIndex = 0;
				PJD_DOCUMENT__RFI_VIEW item = new  PJD_DOCUMENT__RFI_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		private static object[] CastColumn(IndexedSQLColumns column, object[] values) {
			System.Collections.Generic.List<object> results = new System.Collections.Generic.List<object>(values.Length);
			foreach (object value in values) {
				switch (column) {
					case IndexedSQLColumns.Job_Index:
						results.Add(Convert.ToDecimal(value));
						break;
					case IndexedSQLColumns.Number:
						results.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Date:
						results.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.Closed:
						results.Add(Convert.ToBoolean(value));
						break;
					case IndexedSQLColumns.Subject:
						results.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Urgency:
						results.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Required_Date:
						results.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.RFI_Status:
						results.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Answered_Date:
						results.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.Returned_Date:
						results.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.Forwarded_Date:
						results.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.Date_Stamp:
						results.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.Row_ID:
						results.Add(Convert.ToString(value));
						break;
					default:
						results.Add(value);
						break;
				}
			}
			return results.ToArray();
		}
		private static object[] CastColumn(SQLColumns column, object[] values) {
			System.Collections.Generic.List<object> results = new System.Collections.Generic.List<object>(values.Length);
			foreach (object value in values) {
				switch (column) {
					case SQLColumns._Id:
						results.Add(Guid.Parse(value.ToString()));
						break;
					case SQLColumns.RFI_Index:
						results.Add(Convert.ToDecimal(value));
						break;
					case SQLColumns.Job_Index:
						results.Add(Convert.ToDecimal(value));
						break;
					case SQLColumns.Number:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Date:
						results.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Closed:
						results.Add(Convert.ToBoolean(value));
						break;
					case SQLColumns.Subject:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Urgency:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Drawing_Reference:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Spec_Section:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Question:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Required_Date:
						results.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Received_Number:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Schedule_Impact:
						results.Add(Convert.ToBoolean(value));
						break;
					case SQLColumns.Time:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Cost_Impact:
						results.Add(Convert.ToBoolean(value));
						break;
					case SQLColumns.Amount:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Answer:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.RFI_Status:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Answered_Date:
						results.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Returned_Date:
						results.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Forwarded_Date:
						results.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.CC_Field:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Forward_Field:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.RNUM_Sort_Key:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Change_Request_Index:
						results.Add(Convert.ToDecimal(value));
						break;
					case SQLColumns.Operator_Stamp:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Date_Stamp:
						results.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Time_Stamp:
						results.Add(TimeSpan.Parse(value.ToString()));
						break;
					case SQLColumns.Row_ID:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Row_Version:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Rfi_Notes:
						results.Add(Convert.ToString(value));
						break;
					case SQLColumns.Rfi_File_Links:
						results.Add(Convert.ToString(value));
						break;
					default:
						results.Add(value);
						break;
				}
			}
			return results.ToArray();
		}
		#endregion
		#region Primary Key Class
		public class PrimaryKey : GuidRecord.PrimaryKey {
			public PrimaryKey(PJD_DOCUMENT__RFI_VIEW.PrimaryKey other) : base(other) { }
			public PrimaryKey(PJD_DOCUMENT__RFI_VIEW item) : base(item) { }
			public PrimaryKey(System.Guid id) : base(id) { }
			public static implicit operator PrimaryKey(System.Guid id) { return new PrimaryKey(id); }
			public static implicit operator System.Guid(PrimaryKey key) { return key.Id; }
			public static implicit operator PrimaryKey(PJD_DOCUMENT__RFI_VIEW item) { return new PrimaryKey(item._Id); }
		}
		public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PJD_DOCUMENT__RFI_VIEW.PrimaryKey, PJD_DOCUMENT__RFI_VIEW> {
			#region private memebers
			private bool _dirty = false;
			private System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> _deleted = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			#endregion
			#region constructors
			public PrimaryKeyContainer() : base() { }
			public System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> ToList() { return Values.ToList(); }
			#endregion
			#region public properties
			public int? TotalCount { get; set; }
			public new bool _Dirty { get { foreach (PJD_DOCUMENT__RFI_VIEW item in Values) { if (item._Dirty) { return true; } } return _dirty; } set { _dirty = value; } }
			public void EnrollInTransaction(Transaction transaction) {
				foreach (PJD_DOCUMENT__RFI_VIEW item in Values) { transaction.EnrollRecord(item); }
			}
			#endregion
			#region public methods
			public new void Add(PJD_DOCUMENT__RFI_VIEW.PrimaryKey key, PJD_DOCUMENT__RFI_VIEW item) { base.Add(key, item); _dirty = true; }
			public void Add(PJD_DOCUMENT__RFI_VIEW item) { base.Add(new PJD_DOCUMENT__RFI_VIEW.PrimaryKey(item), item); _dirty = true; }
			public new void Clear() { _deleted.AddRange(Values); _dirty = true; base.Clear(); }
			public new bool Remove(PJD_DOCUMENT__RFI_VIEW.PrimaryKey key) { if (!ContainsKey(key)) return false; _deleted.Add(base[key]); _dirty = true; return base.Remove(key); }
			#endregion
		}
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList {
			#region Constructors
			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> other) { list = other; }
			#endregion
			#region Miscellaneous
			public readonly System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> list = new System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>();
			public long TotalRowCount { get; set; }
			#endregion
			#region Proxy Methods
			public void Add(PJD_DOCUMENT__RFI_VIEW item) { list.Add(item); }
			public void AddRange(System.Collections.Generic.IEnumerable<PJD_DOCUMENT__RFI_VIEW> items) { list.AddRange(items); }
			public int BinarySearch(PJD_DOCUMENT__RFI_VIEW item) { return list.BinarySearch(item); }
			public int BinarySearch(PJD_DOCUMENT__RFI_VIEW item, System.Collections.Generic.IComparer<PJD_DOCUMENT__RFI_VIEW> comparer) { return list.BinarySearch(item, comparer); }
			public int BinarySearch(int index, int count, PJD_DOCUMENT__RFI_VIEW item, System.Collections.Generic.IComparer<PJD_DOCUMENT__RFI_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public bool Contains(PJD_DOCUMENT__RFI_VIEW item) { return list.Contains(item); }
			public void CopyTo(PJD_DOCUMENT__RFI_VIEW[] array) { list.CopyTo(array); }
			public void CopyTo(PJD_DOCUMENT__RFI_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(int index, PJD_DOCUMENT__RFI_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.Exists(match); }
			public PJD_DOCUMENT__RFI_VIEW Find(Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.Find(match); }
			public System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> FindAll(Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.FindIndex(match); }
			public int FindIndex(int startIndex, Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.FindIndex(startIndex, match); }
			public int FindIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.FindIndex(startIndex, count, match); }
			public PJD_DOCUMENT__RFI_VIEW FindLast(Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<PJD_DOCUMENT__RFI_VIEW> action) { list.ForEach(action); }
			public System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(PJD_DOCUMENT__RFI_VIEW item) { return list.IndexOf(item); }
			public int IndexOf(PJD_DOCUMENT__RFI_VIEW item, int index) { return list.IndexOf(item, index); }
			public int IndexOf(PJD_DOCUMENT__RFI_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }
			public void Insert(int index, PJD_DOCUMENT__RFI_VIEW item) { list.Insert(index, item); }
			public void InsertRange(int index, System.Collections.Generic.IEnumerable<PJD_DOCUMENT__RFI_VIEW> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(PJD_DOCUMENT__RFI_VIEW item) { return list.LastIndexOf(item); }
			public int LastIndexOf(PJD_DOCUMENT__RFI_VIEW item, int index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(PJD_DOCUMENT__RFI_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }
			public bool Remove(PJD_DOCUMENT__RFI_VIEW item) { return list.Remove(item); }
			public int RemoveAll(Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<PJD_DOCUMENT__RFI_VIEW> comparison) { list.Sort(comparison); }
			public void Sort(System.Collections.Generic.IComparer<PJD_DOCUMENT__RFI_VIEW> comparer) { list.Sort(comparer); }
			public void Sort(int index, int count, System.Collections.Generic.IComparer<PJD_DOCUMENT__RFI_VIEW> comparer) { list.Sort(index, count, comparer); }
			public PJD_DOCUMENT__RFI_VIEW[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll(Predicate<PJD_DOCUMENT__RFI_VIEW> match) { return list.TrueForAll(match); }
			public static implicit operator System.Collections.Generic.List<PJD_DOCUMENT__RFI_VIEW>(EnhancedList eList) { return eList.list; }
			#endregion
		}
		public class ColumnInformation {
			#region Column Information Objects
			public readonly static Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
			public readonly static Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
			public readonly static Column RFI_Index = new Column("RFI_Index", Datatype.Decimal, true);
			public readonly static Column Job_Index = new Column("Job_Index", Datatype.Decimal, true);
			public readonly static Column Number = new Column("Number", Datatype.NVarchar, true, new int?(0), new int?(17), null, null, null, null);
			public readonly static Column Date = new Column("Date", Datatype.DateTime2, true);
			public readonly static Column Closed = new Column("Closed", Datatype.Bit, true);
			public readonly static Column Subject = new Column("Subject", Datatype.NVarchar, true, new int?(0), new int?(105), null, null, null, null);
			public readonly static Column Urgency = new Column("Urgency", Datatype.NVarchar, true, new int?(0), new int?(25), null, null, null, null);
			public readonly static Column Drawing_Reference = new Column("Drawing_Reference", Datatype.NVarchar, true, new int?(0), new int?(105), null, null, null, null);
			public readonly static Column Spec_Section = new Column("Spec_Section", Datatype.NVarchar, true, new int?(0), new int?(20), null, null, null, null);
			public readonly static Column Question = new Column("Question", Datatype.NVarchar, true, new int?(0), new int?(4000), null, null, null, null);
			public readonly static Column Required_Date = new Column("Required_Date", Datatype.DateTime2, true);
			public readonly static Column Received_Number = new Column("Received_Number", Datatype.NVarchar, true, new int?(0), new int?(17), null, null, null, null);
			public readonly static Column Schedule_Impact = new Column("Schedule_Impact", Datatype.Bit, true);
			public readonly static Column Time = new Column("Time", Datatype.NVarchar, true, new int?(0), new int?(25), null, null, null, null);
			public readonly static Column Cost_Impact = new Column("Cost_Impact", Datatype.Bit, true);
			public readonly static Column Amount = new Column("Amount", Datatype.NVarchar, true, new int?(0), new int?(25), null, null, null, null);
			public readonly static Column Answer = new Column("Answer", Datatype.NVarchar, true, new int?(0), new int?(4000), null, null, null, null);
			public readonly static Column RFI_Status = new Column("RFI_Status", Datatype.NVarchar, true, new int?(0), new int?(25), null, null, null, null);
			public readonly static Column Answered_Date = new Column("Answered_Date", Datatype.DateTime2, true);
			public readonly static Column Returned_Date = new Column("Returned_Date", Datatype.DateTime2, true);
			public readonly static Column Forwarded_Date = new Column("Forwarded_Date", Datatype.DateTime2, true);
			public readonly static Column CC_Field = new Column("CC_Field", Datatype.NVarchar, true, new int?(0), new int?(2005), null, null, null, null);
			public readonly static Column Forward_Field = new Column("Forward_Field", Datatype.NVarchar, true, new int?(0), new int?(2005), null, null, null, null);
			public readonly static Column RNUM_Sort_Key = new Column("RNUM_Sort_Key", Datatype.NVarchar, true, new int?(0), new int?(43), null, null, null, null);
			public readonly static Column Change_Request_Index = new Column("Change_Request_Index", Datatype.Decimal, true);
			public readonly static Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true, new int?(0), new int?(25), null, null, null, null);
			public readonly static Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, true);
			public readonly static Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true);
			public readonly static Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, new int?(0), new int?(41), null, null, null, null);
			public readonly static Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, new int?(0), new int?(25), null, null, null, null);
			public readonly static Column Rfi_Notes = new Column("Rfi_Notes", Datatype.NVarchar, true, null, null, null, null, null, null);
			public readonly static Column Rfi_File_Links = new Column("Rfi_File_Links", Datatype.NVarchar, true, null, null, null, null, null, null);
			#endregion
			#region Static Methods
			public static Column GetFromName(string columnName, bool ignoreCase = false) { return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase)); }
			public static Column GetFromEnum(SQLColumns column) {
				switch(column) {
					case SQLColumns._Id : return _Id;
					case SQLColumns._RowVersion : return _RowVersion;
					case SQLColumns.RFI_Index : return RFI_Index;
					case SQLColumns.Job_Index : return Job_Index;
					case SQLColumns.Number : return Number;
					case SQLColumns.Date : return Date;
					case SQLColumns.Closed : return Closed;
					case SQLColumns.Subject : return Subject;
					case SQLColumns.Urgency : return Urgency;
					case SQLColumns.Drawing_Reference : return Drawing_Reference;
					case SQLColumns.Spec_Section : return Spec_Section;
					case SQLColumns.Question : return Question;
					case SQLColumns.Required_Date : return Required_Date;
					case SQLColumns.Received_Number : return Received_Number;
					case SQLColumns.Schedule_Impact : return Schedule_Impact;
					case SQLColumns.Time : return Time;
					case SQLColumns.Cost_Impact : return Cost_Impact;
					case SQLColumns.Amount : return Amount;
					case SQLColumns.Answer : return Answer;
					case SQLColumns.RFI_Status : return RFI_Status;
					case SQLColumns.Answered_Date : return Answered_Date;
					case SQLColumns.Returned_Date : return Returned_Date;
					case SQLColumns.Forwarded_Date : return Forwarded_Date;
					case SQLColumns.CC_Field : return CC_Field;
					case SQLColumns.Forward_Field : return Forward_Field;
					case SQLColumns.RNUM_Sort_Key : return RNUM_Sort_Key;
					case SQLColumns.Change_Request_Index : return Change_Request_Index;
					case SQLColumns.Operator_Stamp : return Operator_Stamp;
					case SQLColumns.Date_Stamp : return Date_Stamp;
					case SQLColumns.Time_Stamp : return Time_Stamp;
					case SQLColumns.Row_ID : return Row_ID;
					case SQLColumns.Row_Version : return Row_Version;
					case SQLColumns.Rfi_Notes : return Rfi_Notes;
					case SQLColumns.Rfi_File_Links : return Rfi_File_Links;
					default: throw new System.InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static Column GetFromIndexedEnum(IndexedSQLColumns column) {
				switch(column) {
					case IndexedSQLColumns._Id : return _Id;
					case IndexedSQLColumns.Job_Index : return Job_Index;
					case IndexedSQLColumns.Number : return Number;
					case IndexedSQLColumns.Date : return Date;
					case IndexedSQLColumns.Closed : return Closed;
					case IndexedSQLColumns.Subject : return Subject;
					case IndexedSQLColumns.Urgency : return Urgency;
					case IndexedSQLColumns.Required_Date : return Required_Date;
					case IndexedSQLColumns.RFI_Status : return RFI_Status;
					case IndexedSQLColumns.Answered_Date : return Answered_Date;
					case IndexedSQLColumns.Returned_Date : return Returned_Date;
					case IndexedSQLColumns.Forwarded_Date : return Forwarded_Date;
					case IndexedSQLColumns.Date_Stamp : return Date_Stamp;
					case IndexedSQLColumns.Row_ID : return Row_ID;
					default: throw new System.InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
			#endregion
		}
		public class WhereTerm : Sage.SQL.WhereTerm {
			#region Constructors
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, PJD_DOCUMENT__RFI_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, PJD_DOCUMENT__RFI_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, PJD_DOCUMENT__RFI_VIEW.CastColumn(column, values)) { }
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { }
			#endregion
		}
		public class WhereTerms : System.Collections.Generic.List<WhereTerm> {
			#region Private members
			private DyadicOperator dyadic = DyadicOperator.And;
			private System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();
			#endregion
			#region Constructors
			public WhereTerms() : base() { }
			public WhereTerms(string dyadicOperator) : base() { dyadic = (DyadicOperator)dyadicOperator; }
			public WhereTerms(DyadicOperator dyadicOperator) : base() { dyadic = dyadicOperator; }
			#endregion
			#region Previous Where Methods
			public void Add(string columnName, string op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values); }
			public void Add(string columnName, ComparisonOperator op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }
			public void Add(string columnName, string op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values); }
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }
			public void Add(IndexedSQLColumns column, string op, params object[] values) { Add(column, (ComparisonOperator)op, false, values); }
			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) { Add(column, op, false, values); }
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { Add(column, (ComparisonOperator)op, caseSensitive, values); }
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values) { WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values); term.CaseSensitive = caseSensitive; base.Add(term); }
			#endregion
			#region General Methods
			public void Add(WhereTerms inner) { innerTerms.Add(inner); }
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns) {
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in columns) {
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns) {
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (string column in columns) {
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}
			public void SearchAllColumns(string criteria, bool caseSensitive) {
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (object column in Enum.GetValues(typeof(IndexedSQLColumns))) {
					terms.Add((IndexedSQLColumns)column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}
			public override string ToString() { if (this.Count == 0 && innerTerms.Count == 0) { return string.Empty; } return string.Format("WHERE (({0}))", CreateClause()); }
			public string CreateClause() {
				System.Collections.Generic.List<string> subClauses = new System.Collections.Generic.List<string>();
				foreach (WhereTerm clause in this) { subClauses.Add(clause.ToString()); }
				foreach (WhereTerms wheres in innerTerms) { subClauses.Add(wheres.CreateClause()); }
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), subClauses));
			}
			public void BindParameters(Command command) {
				foreach (WhereTerm term in this) { term.BindParameters(command); }
				foreach (WhereTerms terms in innerTerms) { terms.BindParameters(command); }
			}
			public bool NeedsDateNow() {
				foreach (WhereTerm term in this) { if (term.NeedsDateNowDeclaration()) { return true; } }
				foreach (WhereTerms terms in innerTerms) { if (terms.NeedsDateNow()) { return true; } }
				return false;
			}
			#endregion
		}
		public class OrderByTerm : Sage.SQL.OrderByTerm {
			#region Constructors
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
			#endregion
		}
		public class OrderByTerms : System.Collections.Generic.List<OrderByTerm> {
			#region Constructors
			public OrderByTerms() : base() { this.Skip = 0; this.Take = int.MaxValue; this.TotalRowCount = 0L; }
			public OrderByTerms(int skip, int take) : base() { this.Skip = skip; this.Take = take; }
			#endregion
			#region Public Members
			public int Skip { get; set; }
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }
			#endregion
			#region Proxy Inherited Methods
			public void Add(string columnName) { base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending)); }
			public void Add(string columnName, string direction) { base.Add(new OrderByTerm(columnName, direction)); }
			public void Add(SQLColumns column, string direction = "ASC") { base.Add(new OrderByTerm(column, direction)); }
			public void Add(string columnName, OrderByDirection direction) { base.Add(new OrderByTerm(columnName, direction)); }
			public void Add(SQLColumns column, OrderByDirection direction) { base.Add(new OrderByTerm(column, direction)); }
			#endregion
			#region General Methods
			public override string ToString() {
				if (Count == 0) { return string.Empty; }
				string result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
				if (Skip != 0 || Take != int.MaxValue) {
					result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return result;
			}
			#endregion
		}
		public class SubTable : Sage.SQL.Table {
			#region Constructors
			public SubTable(string name) : base(name) { }
			#endregion
			#region Public methods
			public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
			#endregion
		}
		#endregion
		#region SQL Based Enums
		public enum IndexedSQLColumns {
			_Id,
			Job_Index,
			Number,
			Date,
			Closed,
			Subject,
			Urgency,
			Required_Date,
			RFI_Status,
			Answered_Date,
			Returned_Date,
			Forwarded_Date,
			Date_Stamp,
			Row_ID
		};
		public enum SQLColumns {
			_Id,
			_RowVersion,
			RFI_Index,
			Job_Index,
			Number,
			Date,
			Closed,
			Subject,
			Urgency,
			Drawing_Reference,
			Spec_Section,
			Question,
			Required_Date,
			Received_Number,
			Schedule_Impact,
			Time,
			Cost_Impact,
			Amount,
			Answer,
			RFI_Status,
			Answered_Date,
			Returned_Date,
			Forwarded_Date,
			CC_Field,
			Forward_Field,
			RNUM_Sort_Key,
			Change_Request_Index,
			Operator_Stamp,
			Date_Stamp,
			Time_Stamp,
			Row_ID,
			Row_Version,
			Rfi_Notes,
			Rfi_File_Links
		};
		#endregion
	}
}
