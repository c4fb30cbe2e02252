using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Sage.SQL;
using Sage.Threading.Tasks;
using System.Data.Common;
using Sage.ExtensionMethods;
namespace Sage.ALLAREL.dbo {
    /// <summary>
    /// Metadata has documentation for this table/procedure.
    /// </summary>
    [GeneratedCode("Thoth", "1.0.0.0")]
    public class PJF_FIELDREPORTS__EVENT_WITH_CONTACTS : GuidRecord, global::Sage.PersistentStorage.Interfaces.IPOCOCommon {
        private int? _Event_Index;
        private int? _Field_Report_Index;
        private string _FR_Event_Type;
        private string _From_Time;
        private string _To_Time;
        private string _Equipment;
        private string _Equipment_Description;
        private string _Equipment_Name;
        private bool? _FR_EVT_UD_Chk;
        private DateTime? _FR_EVT_UD_Dt;
        private decimal? _FR_EVT_UD_Num;
        private string _FR_EVT_UD_Txt;
        private string _Operator_Stamp;
        private DateTime? _Date_Stamp;
        private TimeSpan? _Time_Stamp;
        private string _Row_ID;
        private string _Row_Version;
        private string _Event_Notes;
        private string _Party_Involved_Contact_Name;
        private string _Party_Involved_Contact_ID;
        private string _Employee_Contact_Name;
        private string _Employee_Contact_ID;
        private int? __AttachmentsCount;
        /// <summary>
        /// <para>[Column] INT NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int? Event_Index {
            get {
                return this._Event_Index;
            }
            set {
                this._Event_Index = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public int? EventIndex {
            get {
                return this.Event_Index;
            }
            set {
                this.Event_Index = value;
            }
        }
        /// <summary>
        /// <para>[Column] INT NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int? Field_Report_Index {
            get {
                return this._Field_Report_Index;
            }
            set {
                this._Field_Report_Index = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public int? FieldReportIndex {
            get {
                return this.Field_Report_Index;
            }
            set {
                this.Field_Report_Index = value;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(55) NULL</para><para>Event Type</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string FR_Event_Type {
            get {
                return this._FR_Event_Type;
            }
            set {
                if(value != null && value.Length > 55) {
                    throw new ArgumentOutOfRangeException(@"FR_Event_Type", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.FR_Event_Type.Length cannot be greater than 55.");
                }
                this._FR_Event_Type = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string FREventType {
            get {
                return this.FR_Event_Type;
            }
            set {
                this.FR_Event_Type = value;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(55) NULL</para><para>From Time</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string From_Time {
            get {
                return this._From_Time;
            }
            set {
                if(value != null && value.Length > 55) {
                    throw new ArgumentOutOfRangeException(@"From_Time", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.From_Time.Length cannot be greater than 55.");
                }
                this._From_Time = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string FromTime {
            get {
                return this.From_Time;
            }
            set {
                this.From_Time = value;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(55) NULL</para><para>To Time</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string To_Time {
            get {
                return this._To_Time;
            }
            set {
                if(value != null && value.Length > 55) {
                    throw new ArgumentOutOfRangeException(@"To_Time", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.To_Time.Length cannot be greater than 55.");
                }
                this._To_Time = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string ToTime {
            get {
                return this.To_Time;
            }
            set {
                this.To_Time = value;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(15) NULL</para><para>Equipment</para>
        /// </summary>
        public string Equipment {
            get {
                return this._Equipment;
            }
            set {
                if(value != null && value.Length > 15) {
                    throw new ArgumentOutOfRangeException(@"Equipment", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Equipment.Length cannot be greater than 15.");
                }
                this._Equipment = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(55) NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Equipment_Description {
            get {
                return this._Equipment_Description;
            }
            set {
                if(value != null && value.Length > 55) {
                    throw new ArgumentOutOfRangeException(@"Equipment_Description", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Equipment_Description.Length cannot be greater than 55.");
                }
                this._Equipment_Description = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string EquipmentDescription {
            get {
                return this.Equipment_Description;
            }
            set {
                this.Equipment_Description = value;
            }
        }
        public string Equipment_Name {
            get {
                return this._Equipment_Name;
            }
            set {
                if(value != null && value.Length > 55) {
                    throw new ArgumentOutOfRangeException(@"Equipment_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Equipment_Name.Length cannot be greater than 55.");
                }
                this._Equipment_Name = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// <para>[Column] BIT NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool? FR_EVT_UD_Chk {
            get {
                return this._FR_EVT_UD_Chk;
            }
            set {
                this._FR_EVT_UD_Chk = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public bool? FREVTUDChk {
            get {
                return this.FR_EVT_UD_Chk;
            }
            set {
                this.FR_EVT_UD_Chk = value;
            }
        }
        /// <summary>
        /// <para>[Column] DATETIME2 NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? FR_EVT_UD_Dt {
            get {
                return this._FR_EVT_UD_Dt;
            }
            set {
                this._FR_EVT_UD_Dt = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public DateTime? FREVTUDDt {
            get {
                return this.FR_EVT_UD_Dt;
            }
            set {
                this.FR_EVT_UD_Dt = value;
            }
        }
        /// <summary>
        /// <para>[Column] NUMERIC(28, 10) NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public decimal? FR_EVT_UD_Num {
            get {
                return this._FR_EVT_UD_Num;
            }
            set {
                this._FR_EVT_UD_Num = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public decimal? FREVTUDNum {
            get {
                return this.FR_EVT_UD_Num;
            }
            set {
                this.FR_EVT_UD_Num = value;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(105) NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string FR_EVT_UD_Txt {
            get {
                return this._FR_EVT_UD_Txt;
            }
            set {
                if(value != null && value.Length > 105) {
                    throw new ArgumentOutOfRangeException(@"FR_EVT_UD_Txt", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.FR_EVT_UD_Txt.Length cannot be greater than 105.");
                }
                this._FR_EVT_UD_Txt = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string FREVTUDTxt {
            get {
                return this.FR_EVT_UD_Txt;
            }
            set {
                this.FR_EVT_UD_Txt = value;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(25) NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Operator_Stamp {
            get {
                return this._Operator_Stamp;
            }
            set {
                if(value != null && value.Length > 25) {
                    throw new ArgumentOutOfRangeException(@"Operator_Stamp", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Operator_Stamp.Length cannot be greater than 25.");
                }
                this._Operator_Stamp = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string OperatorStamp {
            get {
                return this.Operator_Stamp;
            }
            set {
                this.Operator_Stamp = value;
            }
        }
        /// <summary>
        /// <para>[Column] DATETIME2 NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? Date_Stamp {
            get {
                return this._Date_Stamp;
            }
            set {
                this._Date_Stamp = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public DateTime? DateStamp {
            get {
                return this.Date_Stamp;
            }
            set {
                this.Date_Stamp = value;
            }
        }
        /// <summary>
        /// <para>[Column] TIME NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public TimeSpan? Time_Stamp {
            get {
                return this._Time_Stamp;
            }
            set {
                this._Time_Stamp = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public TimeSpan? TimeStamp {
            get {
                return this.Time_Stamp;
            }
            set {
                this.Time_Stamp = value;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(41) NULL</para>
        /// </summary>
        public string Row_ID {
            get {
                return this._Row_ID;
            }
            set {
                if(value != null && value.Length > 41) {
                    throw new ArgumentOutOfRangeException(@"Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Row_ID.Length cannot be greater than 41.");
                }
                this._Row_ID = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(25) NULL</para>
        /// </summary>
        public string Row_Version {
            get {
                return this._Row_Version;
            }
            set {
                if(value != null && value.Length > 25) {
                    throw new ArgumentOutOfRangeException(@"Row_Version", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Row_Version.Length cannot be greater than 25.");
                }
                this._Row_Version = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(-1) NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Event_Notes {
            get {
                return this._Event_Notes;
            }
            set {
                this._Event_Notes = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string EventNotes {
            get {
                return this.Event_Notes;
            }
            set {
                this.Event_Notes = value;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(69) NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Party_Involved_Contact_Name {
            get {
                return this._Party_Involved_Contact_Name;
            }
            set {
                if(value != null && value.Length > 69) {
                    throw new ArgumentOutOfRangeException(@"Party_Involved_Contact_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Party_Involved_Contact_Name.Length cannot be greater than 69.");
                }
                this._Party_Involved_Contact_Name = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string PartyInvolvedContactName {
            get {
                return this.Party_Involved_Contact_Name;
            }
            set {
                this.Party_Involved_Contact_Name = value;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(41) NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Party_Involved_Contact_ID {
            get {
                return this._Party_Involved_Contact_ID;
            }
            set {
                if(value != null && value.Length > 41) {
                    throw new ArgumentOutOfRangeException(@"Party_Involved_Contact_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Party_Involved_Contact_ID.Length cannot be greater than 41.");
                }
                this._Party_Involved_Contact_ID = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string PartyInvolvedContactID {
            get {
                return this.Party_Involved_Contact_ID;
            }
            set {
                this.Party_Involved_Contact_ID = value;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(69) NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Employee_Contact_Name {
            get {
                return this._Employee_Contact_Name;
            }
            set {
                if(value != null && value.Length > 69) {
                    throw new ArgumentOutOfRangeException(@"Employee_Contact_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Employee_Contact_Name.Length cannot be greater than 69.");
                }
                this._Employee_Contact_Name = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string EmployeeContactName {
            get {
                return this.Employee_Contact_Name;
            }
            set {
                this.Employee_Contact_Name = value;
            }
        }
        /// <summary>
        /// <para>[Column] NVARCHAR(41) NULL</para>
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Employee_Contact_ID {
            get {
                return this._Employee_Contact_ID;
            }
            set {
                if(value != null && value.Length > 41) {
                    throw new ArgumentOutOfRangeException(@"Employee_Contact_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Employee_Contact_ID.Length cannot be greater than 41.");
                }
                this._Employee_Contact_ID = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string EmployeeContactID {
            get {
                return this.Employee_Contact_ID;
            }
            set {
                this.Employee_Contact_ID = value;
            }
        }
        /// <summary>
        /// <para>[Column] INT NULL</para><para>Integration Attachments</para>
        /// </summary>
        public int? _AttachmentsCount {
            get {
                return this.__AttachmentsCount;
            }
            set {
                this.__AttachmentsCount = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)</para>
        /// </summary>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦S]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            result._Dirty = false;
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦S]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT TOP 1<br/>	*<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[_Id] = @_Id</para>
        /// </summary>
        public static PJF_FIELDREPORTS__EVENT_WITH_CONTACTS SelectOne_By_Id(Transaction transaction, Guid id) {
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"_Id", id);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦_Id]")) {
                    if(reader.HasRows && reader.Read()) {
                        PJF_FIELDREPORTS__EVENT_WITH_CONTACTS result = new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[Event_Index] = @Event_Index</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_Event_Index(Transaction transaction, int? Event_Index, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"Event_Index", Event_Index);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦Event_Index]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[Field_Report_Index] = @Field_Report_Index</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_Field_Report_Index(Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"Field_Report_Index", Field_Report_Index);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦Field_Report_Index]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[FR_Event_Type] = @FR_Event_Type</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_FR_Event_Type(Transaction transaction, string FR_Event_Type, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"FR_Event_Type", FR_Event_Type);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦FR_Event_Type]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[From_Time] = @From_Time</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_From_Time(Transaction transaction, string From_Time, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"From_Time", From_Time);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦From_Time]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[To_Time] = @To_Time</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_To_Time(Transaction transaction, string To_Time, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"To_Time", To_Time);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦To_Time]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[Equipment_Description] = @Equipment_Description</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_Equipment_Description(Transaction transaction, string Equipment_Description, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"Equipment_Description", Equipment_Description);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦Equipment_Description]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[FR_EVT_UD_Txt] = @FR_EVT_UD_Txt</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_FR_EVT_UD_Txt(Transaction transaction, string FR_EVT_UD_Txt, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"FR_EVT_UD_Txt", FR_EVT_UD_Txt);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦FR_EVT_UD_Txt]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[FR_EVT_UD_Dt] = @FR_EVT_UD_Dt</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_FR_EVT_UD_Dt(Transaction transaction, DateTime? FR_EVT_UD_Dt, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"FR_EVT_UD_Dt", FR_EVT_UD_Dt);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦FR_EVT_UD_Dt]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[FR_EVT_UD_Chk] = @FR_EVT_UD_Chk</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_FR_EVT_UD_Chk(Transaction transaction, bool? FR_EVT_UD_Chk, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"FR_EVT_UD_Chk", FR_EVT_UD_Chk);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦FR_EVT_UD_Chk]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[FR_EVT_UD_Num] = @FR_EVT_UD_Num</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_FR_EVT_UD_Num(Transaction transaction, decimal? FR_EVT_UD_Num, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"FR_EVT_UD_Num", FR_EVT_UD_Num);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦FR_EVT_UD_Num]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[Party_Involved_Contact_Name] = @Party_Involved_Contact_Name</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_Party_Involved_Contact_Name(Transaction transaction, string Party_Involved_Contact_Name, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"Party_Involved_Contact_Name", Party_Involved_Contact_Name);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦Party_Involved_Contact_Name]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[Employee_Contact_Name] = @Employee_Contact_Name</para>
        /// </summary>
        public static PrimaryKeyContainer Select_By_Employee_Contact_Name(Transaction transaction, string Employee_Contact_Name, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"Employee_Contact_Name", Employee_Contact_Name);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦Employee_Contact_Name]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT TOP 1<br/>	*<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[Row_ID] = @Row_ID</para>
        /// </summary>
        public static PJF_FIELDREPORTS__EVENT_WITH_CONTACTS SelectOne_By_Row_ID(Transaction transaction, string Row_ID) {
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"Row_ID", Row_ID);
                command.SetParameter(@"_Skip", 0);
                command.SetParameter(@"_Take", 1);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦Row_ID]")) {
                    if(reader.HasRows && reader.Read()) {
                        PJF_FIELDREPORTS__EVENT_WITH_CONTACTS result = new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[Event_Index] = @Event_Index</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_Event_Index(Transaction transaction, int? Event_Index, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"Event_Index", Event_Index);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦Event_Index]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[Field_Report_Index] = @Field_Report_Index</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_Field_Report_Index(Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"Field_Report_Index", Field_Report_Index);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦Field_Report_Index]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[FR_Event_Type] = @FR_Event_Type</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_FR_Event_Type(Transaction transaction, string FR_Event_Type, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"FR_Event_Type", FR_Event_Type);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦FR_Event_Type]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[From_Time] = @From_Time</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_From_Time(Transaction transaction, string From_Time, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"From_Time", From_Time);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦From_Time]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[To_Time] = @To_Time</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_To_Time(Transaction transaction, string To_Time, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"To_Time", To_Time);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦To_Time]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[Equipment_Description] = @Equipment_Description</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_Equipment_Description(Transaction transaction, string Equipment_Description, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"Equipment_Description", Equipment_Description);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦Equipment_Description]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[FR_EVT_UD_Txt] = @FR_EVT_UD_Txt</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_FR_EVT_UD_Txt(Transaction transaction, string FR_EVT_UD_Txt, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"FR_EVT_UD_Txt", FR_EVT_UD_Txt);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦FR_EVT_UD_Txt]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[FR_EVT_UD_Dt] = @FR_EVT_UD_Dt</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_FR_EVT_UD_Dt(Transaction transaction, DateTime? FR_EVT_UD_Dt, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"FR_EVT_UD_Dt", FR_EVT_UD_Dt);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦FR_EVT_UD_Dt]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[FR_EVT_UD_Chk] = @FR_EVT_UD_Chk</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_FR_EVT_UD_Chk(Transaction transaction, bool? FR_EVT_UD_Chk, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"FR_EVT_UD_Chk", FR_EVT_UD_Chk);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦FR_EVT_UD_Chk]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[FR_EVT_UD_Num] = @FR_EVT_UD_Num</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_FR_EVT_UD_Num(Transaction transaction, decimal? FR_EVT_UD_Num, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"FR_EVT_UD_Num", FR_EVT_UD_Num);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦FR_EVT_UD_Num]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[Party_Involved_Contact_Name] = @Party_Involved_Contact_Name</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_Party_Involved_Contact_Name(Transaction transaction, string Party_Involved_Contact_Name, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"Party_Involved_Contact_Name", Party_Involved_Contact_Name);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦Party_Involved_Contact_Name]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// <para>[Stored procedure]<br/>SELECT *<br/>FROM<br/>	[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WITH(NOLOCK)<br/>WHERE<br/>	[Employee_Contact_Name] = @Employee_Contact_Name</para>
        /// </summary>
        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_By_Employee_Contact_Name(Transaction transaction, string Employee_Contact_Name, int skip = 0, int take = int.MaxValue) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter(@"Employee_Contact_Name", Employee_Contact_Name);
                command.SetParameter(@"_Skip", skip);
                command.SetParameter(@"_Take", take);
                using(Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦Employee_Contact_Name]")) {
                    if(reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command command = transaction.CreateCommand()) {
                // Where
                if(whereTerms == null) {
                    whereTerms = new WhereTerms();
                }

                // Order By
                if(orderBy == null) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                // Determine if we need a total count before we add in paging parameters
                bool needTotalCount = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);

                whereTerms.BindParameters(command);

                string innerWhere = string.Empty;
                if(whereTerms.NeedsDateNow()) {
                    innerWhere = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                // If we are asked to grab a subset of results, add a query to get the total
                //  and then add paging to the Select statement
                string countStatement = string.Empty;
                if(needTotalCount == true) {
                    countStatement = $"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] {whereTerms};";
                }

                string sql = $@"{innerWhere}
{countStatement}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] {whereTerms} {orderBy};
EXEC [dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦_Ids] @_Ids;";
                sql = transaction.Connection.Database.AdjustCollation(sql);

                using(Reader reader = command.ExecuteQuery(sql)) {
                    if(needTotalCount == true) {
                        if(reader.HasRows && reader.Read()) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if(reader.NextResult() && reader.HasRows) {
                            Read(reader, result);
                        }
                    } else {
                        if(reader.HasRows) {
                            Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        public static List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            using(Command command = transaction.CreateCommand()) {
                // Where
                if(whereTerms == null) {
                    whereTerms = new WhereTerms();
                }

                // Order By
                if(orderBy == null) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                // Determine if we need a total count before we add in paging parameters
                bool needTotalCount = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);

                whereTerms.BindParameters(command);

                string innerWhere = string.Empty;
                if(whereTerms.NeedsDateNow()) {
                    innerWhere = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                // If we are asked to grab a subset of results, add a query to get the total
                //  and then add paging to the Select statement
                string countStatement = string.Empty;
                if(needTotalCount == true) {
                    countStatement = $"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] {whereTerms};";
                }

                string sql = $@"{innerWhere}
{countStatement}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] {whereTerms} {orderBy};
EXEC [dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦B¦_Ids] @_Ids;";
                sql = transaction.Connection.Database.AdjustCollation(sql);

                using(Reader reader = command.ExecuteQuery(sql)) {
                    if(needTotalCount == true) {
                        if(reader.HasRows && reader.Read()) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if(reader.NextResult() && reader.HasRows) {
                            Read(reader, result);
                        }
                    } else {
                        if(reader.HasRows) {
                            Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Run the query and return a list of records, filled with data.
        /// </summary>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            if(orderBy == null) {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
        }

        /// <summary>
        /// Primarily for Grid Searches from Presentation Layer
        /// </summary>
        public static EnhancedList GridSearch(Transaction transaction,
                                                    WhereTerms whereTerms,
                                                    OrderByTerms orderBy,
                                                    List<IndexedSQLColumns> searchColumns,
                                                    string criteria) {
            const string regex = @"(?<match>[^\s""]+)|""(?<match>[^""]*)""";
            List<string> terms = System.Text.RegularExpressions.Regex.Matches(criteria, regex)
                .Cast<System.Text.RegularExpressions.Match>()
                .Where(m => m.Groups["match"].Success)
                .Select(m => m.Groups["match"].Value)
                .ToList();

            WhereTerms outerAnd = new WhereTerms(DyadicOperator.Or);
            foreach(IndexedSQLColumns column in searchColumns) {
                WhereTerms innerAnd = new WhereTerms(DyadicOperator.And);
                foreach(string term in terms.Where(x => !string.IsNullOrEmpty(x))) {
                    innerAnd.Add(column, ComparisonOperator.Contains, term);
                }
                outerAnd.Add(innerAnd);
            }

            WhereTerms final = new WhereTerms(DyadicOperator.And);
            if(whereTerms != null && whereTerms.ToString().Length > 0) {
                final.Add(whereTerms);
            }
            if(searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x))) {
                final.Add(outerAnd);
            }

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, final, orderBy);
        }

        public static Guid Get_Id(Transaction transaction, string rowId) {
            using(Command command = transaction.CreateCommand()) {
                command.SetParameter("Row_ID", rowId);
                return (Guid)command.ExecuteScalar(@"SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] WHERE [Row_ID] = @Row_ID;");
            }
        }

        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms) {
            using(Command command = transaction.CreateCommand()) {
                if(whereTerms == null) {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(command);
                string text = $"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] {whereTerms};";
                if(whereTerms.NeedsDateNow()) {
                    text = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + text;
                }
                text = transaction.Connection.Database.AdjustCollation(text);
                return (long)command.ExecuteScalar(text);
            }
        }

        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms) {
            using(Command command = transaction.CreateCommand()) {
                if(whereTerms == null) {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(command);
                string text = $"IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__EVENT_WITH_CONTACTS] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
                if(whereTerms.NeedsDateNow()) {
                    text = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + text;
                }
                text = transaction.Connection.Database.AdjustCollation(text);
                return (bool)command.ExecuteScalar(text);
            }
        }

        /// <summary>
        /// <para>Fills an item from the current row, starting at the given column and advancing past its columns.</para>
        /// </summary>
        public static void Read(Reader reader, PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item, ref int columnIndex) {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Event_Index = reader.IsDBNull(columnIndex) ? (int?)null : reader.GetInt32(columnIndex);
            columnIndex++;
            item.Field_Report_Index = reader.IsDBNull(columnIndex) ? (int?)null : reader.GetInt32(columnIndex);
            columnIndex++;
            item.FR_Event_Type = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.From_Time = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.To_Time = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Equipment = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Equipment_Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Equipment_Name = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.FR_EVT_UD_Chk = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.FR_EVT_UD_Dt = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
            columnIndex++;
            item.FR_EVT_UD_Num = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.FR_EVT_UD_Txt = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Operator_Stamp = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Date_Stamp = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
            columnIndex++;
            item.Time_Stamp = reader.IsDBNull(columnIndex) ? (TimeSpan?)null : reader.GetTimespan(columnIndex);
            columnIndex++;
            item.Row_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Row_Version = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Event_Notes = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Party_Involved_Contact_Name = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Party_Involved_Contact_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Employee_Contact_Name = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Employee_Contact_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item._AttachmentsCount = reader.IsDBNull(columnIndex) ? (int?)null : reader.GetInt32(columnIndex);
            columnIndex++;
            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Reader reader, PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Reader reader, PrimaryKeyContainer result) {
            while(reader.Read()) {
                int columnIndex = 0;
                PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item = new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(new PrimaryKey(item._Id), item);
            }
            result._Dirty = false;
        }

        public static void Read(Reader reader, List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> orderedResult) {
            while(reader.Read()) {
                int columnIndex = 0;
                PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item = new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        private static object[] CastColumn(IndexedSQLColumns column, object[] values) {
            List<object> result = new List<object>(values.Length);
            foreach(object value in values) {
                switch(column) {
                    case IndexedSQLColumns.Event_Index:
                    case IndexedSQLColumns.Field_Report_Index:
                        result.Add(Convert.ToInt32(value));
                        break;
                    case IndexedSQLColumns.FR_Event_Type:
                    case IndexedSQLColumns.From_Time:
                    case IndexedSQLColumns.To_Time:
                    case IndexedSQLColumns.Equipment_Description:
                    case IndexedSQLColumns.FR_EVT_UD_Txt:
                    case IndexedSQLColumns.Row_ID:
                    case IndexedSQLColumns.Party_Involved_Contact_Name:
                    case IndexedSQLColumns.Employee_Contact_Name:
                        result.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.FR_EVT_UD_Chk:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case IndexedSQLColumns.FR_EVT_UD_Dt:
                        result.Add(Convert.ToDateTime(value));
                        break;
                    case IndexedSQLColumns.FR_EVT_UD_Num:
                        result.Add(Convert.ToDecimal(value));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            }
            return result.ToArray();
        }

        private static readonly string[] metaDataTaskPermissions = { "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EVENT_WITH_CONTACTS¦UnitTest", "MP > Field Reports", };

        /// <summary>
        /// <para>The names of each column in this table as strings.</para>
        /// </summary>
        public static string[] SQLColumnNames { get; } = {
            "_Id",
            "_RowVersion",
            "Event_Index",
            "Field_Report_Index",
            "FR_Event_Type",
            "From_Time",
            "To_Time",
            "Equipment",
            "Equipment_Description",
            "Equipment_Name",
            "FR_EVT_UD_Chk",
            "FR_EVT_UD_Dt",
            "FR_EVT_UD_Num",
            "FR_EVT_UD_Txt",
            "Operator_Stamp",
            "Date_Stamp",
            "Time_Stamp",
            "Row_ID",
            "Row_Version",
            "Event_Notes",
            "Party_Involved_Contact_Name",
            "Party_Involved_Contact_ID",
            "Employee_Contact_Name",
            "Employee_Contact_ID",
            "_AttachmentsCount",
        };

        public string[] SQLColumnNamesList { get {
                return SQLColumnNames;
            } }

        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName) {
            switch(mobilePropertyName) {
                case "EventIndex":
                    return "Event_Index";
                case "FieldReportIndex":
                    return "Field_Report_Index";
                case "FREventType":
                    return "FR_Event_Type";
                case "FromTime":
                    return "From_Time";
                case "ToTime":
                    return "To_Time";
                case "EquipmentDescription":
                    return "Equipment_Description";
                case "FREVTUDChk":
                    return "FR_EVT_UD_Chk";
                case "FREVTUDDt":
                    return "FR_EVT_UD_Dt";
                case "FREVTUDNum":
                    return "FR_EVT_UD_Num";
                case "FREVTUDTxt":
                    return "FR_EVT_UD_Txt";
                case "OperatorStamp":
                    return "Operator_Stamp";
                case "DateStamp":
                    return "Date_Stamp";
                case "TimeStamp":
                    return "Time_Stamp";
                case "EventNotes":
                    return "Event_Notes";
                case "PartyInvolvedContactName":
                    return "Party_Involved_Contact_Name";
                case "PartyInvolvedContactID":
                    return "Party_Involved_Contact_ID";
                case "EmployeeContactName":
                    return "Employee_Contact_Name";
                case "EmployeeContactID":
                    return "Employee_Contact_ID";
            }
            return mobilePropertyName;
        }

        public static bool IsPropertyIndexedInSQL(string mobilePropertyName) {
            string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            if(sqlColumnName == "Row_ID") {
                return true;
            }
            if(sqlColumnName == "Event_Index") {
                return true;
            }
            if(sqlColumnName == "Field_Report_Index") {
                return true;
            }
            if(sqlColumnName == "FR_Event_Type") {
                return true;
            }
            if(sqlColumnName == "From_Time") {
                return true;
            }
            if(sqlColumnName == "To_Time") {
                return true;
            }
            if(sqlColumnName == "Equipment_Description") {
                return true;
            }
            if(sqlColumnName == "FR_EVT_UD_Txt") {
                return true;
            }
            if(sqlColumnName == "FR_EVT_UD_Dt") {
                return true;
            }
            if(sqlColumnName == "FR_EVT_UD_Chk") {
                return true;
            }
            if(sqlColumnName == "FR_EVT_UD_Num") {
                return true;
            }
            if(sqlColumnName == "Party_Involved_Contact_Name") {
                return true;
            }
            if(sqlColumnName == "Employee_Contact_Name") {
                return true;
            }
            return false;
        }

        /// <summary>
        /// <para>Primary key of a record in this table.</para>
        /// </summary>
        public class PrimaryKey : GuidRecord.PrimaryKey {
            public PrimaryKey(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.PrimaryKey other) : base(other) {
            }
            public PrimaryKey(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) : base(item) {
            }
            public PrimaryKey(Guid id) : base(id) {
            }
            public static implicit operator PrimaryKey(Guid id) {
                return new PrimaryKey(id);
            }
            public static implicit operator Guid(PrimaryKey key) {
                return key.Id;
            }
            public static implicit operator PrimaryKey(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) {
                return new PrimaryKey(item._Id);
            }
        }

        /// <summary>
        /// <para>Records keyed by primary key, keeping track of changes and removed records.</para>
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> {
            private bool _dirty;
            private List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> _deleted = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            public PrimaryKeyContainer() {
            }
            public List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> ToList() {
                return this.Values.ToList();
            }
            public int? TotalCount {
                get;
                set;
            }
            public bool _Dirty {
                get {
                    foreach(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item in this.Values) {
                        if(item._Dirty) {
                            return true;
                        }
                    }
                    return this._dirty;
                }
                set {
                    this._dirty = value;
                }
            }
            public void EnrollInTransaction(Transaction transaction) {
                foreach(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item in this.Values) {
                    transaction.EnrollRecord(item);
                }
            }
            public new void Add(PrimaryKey key, PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) {
                base.Add(key, item);
                this._dirty = true;
            }
            public void Add(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) {
                base.Add(new PrimaryKey(item), item);
                this._dirty = true;
            }
            public new void Clear() {
                this._deleted.AddRange(this.Values);
                this._dirty = true;
                base.Clear();
            }
            public new bool Remove(PrimaryKey key) {
                if (!this.ContainsKey(key)) return false;
                this._deleted.Add(this[key]);
                this._dirty = true;
                return base.Remove(key);
            }
        }

        // Type safe enumeration for columns
        public enum SQLColumns {
            _Id,
            _RowVersion,
            Event_Index,
            Field_Report_Index,
            FR_Event_Type,
            From_Time,
            To_Time,
            Equipment,
            Equipment_Description,
            Equipment_Name,
            FR_EVT_UD_Chk,
            FR_EVT_UD_Dt,
            FR_EVT_UD_Num,
            FR_EVT_UD_Txt,
            Operator_Stamp,
            Date_Stamp,
            Time_Stamp,
            Row_ID,
            Row_Version,
            Event_Notes,
            Party_Involved_Contact_Name,
            Party_Involved_Contact_ID,
            Employee_Contact_Name,
            Employee_Contact_ID,
            _AttachmentsCount,
        }

        public enum IndexedSQLColumns {
            _Id,
            Event_Index,
            Field_Report_Index,
            FR_Event_Type,
            From_Time,
            To_Time,
            Equipment_Description,
            FR_EVT_UD_Chk,
            FR_EVT_UD_Dt,
            FR_EVT_UD_Num,
            FR_EVT_UD_Txt,
            Row_ID,
            Party_Involved_Contact_Name,
            Employee_Contact_Name,
        }

        /// <summary>
        /// <para>A more enumerator friendly list, with better binding and a nicer way to work with it</para>
        /// </summary>
        [DebuggerDisplay(@"Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList {
            public readonly List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> list = new List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>();
            public EnhancedList() {
            }
            public EnhancedList(int capacity) {
                this.list.Capacity = capacity;
            }
            public EnhancedList(List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> other) {
                this.list = other;
            }
            public void Add(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) {
                this.list.Add(item);
            }
            public void AddRange(IEnumerable<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> items) {
                this.list.AddRange(items);
            }
            public int BinarySearch(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) {
                return this.list.BinarySearch(item);
            }
            public int BinarySearch(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item, IComparer<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> comparer) {
                return this.list.BinarySearch(item, comparer);
            }
            public int BinarySearch(int index, int count, PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item, IComparer<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> comparer) {
                return this.list.BinarySearch(index, count, item, comparer);
            }
            public int Capacity {
                get {
                    return this.list.Capacity;
                }
                set {
                    this.list.Capacity = value;
                }
            }
            public void Clear() {
                this.list.Clear();
            }
            public bool Contains(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) {
                return this.list.Contains(item);
            }
            public void CopyTo(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS[] array) {
                this.list.CopyTo(array);
            }
            public void CopyTo(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS[] array, int arrayIndex) {
                this.list.CopyTo(array, arrayIndex);
            }
            public void CopyTo(int index, PJF_FIELDREPORTS__EVENT_WITH_CONTACTS[] array, int arrayIndex, int count) {
                this.list.CopyTo(index, array, arrayIndex, count);
            }
            public int Count {
                get {
                    return this.list.Count;
                }
            }
            public bool Exists(Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.Exists(match);
            }
            public PJF_FIELDREPORTS__EVENT_WITH_CONTACTS Find(Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.Find(match);
            }
            public List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> FindAll(Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.FindAll(match);
            }
            public int FindIndex(Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.FindIndex(match);
            }
            public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.FindIndex(startIndex, match);
            }
            public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.FindIndex(startIndex, count, match);
            }
            public PJF_FIELDREPORTS__EVENT_WITH_CONTACTS FindLast(Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.FindLast(match);
            }
            public int FindLastIndex(Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.FindLastIndex(match);
            }
            public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.FindLastIndex(startIndex, match);
            }
            public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.FindLastIndex(startIndex, count, match);
            }
            public void ForEach(Action<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> action) {
                this.list.ForEach(action);
            }
            public List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>.Enumerator GetEnumerator() {
                return this.list.GetEnumerator();
            }
            public List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> GetRange(int index, int count) {
                return this.list.GetRange(index, count);
            }
            public int IndexOf(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) {
                return this.list.IndexOf(item);
            }
            public int IndexOf(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item, int index) {
                return this.list.IndexOf(item, index);
            }
            public int IndexOf(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item, int index, int count) {
                return this.list.IndexOf(item, index, count);
            }
            public void Insert(int index, PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) {
                this.list.Insert(index, item);
            }
            public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> collection) {
                this.list.InsertRange(index, collection);
            }
            public int LastIndexOf(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) {
                return this.list.LastIndexOf(item);
            }
            public int LastIndexOf(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item, int index) {
                return this.list.LastIndexOf(item, index);
            }
            public int LastIndexOf(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item, int index, int count) {
                return this.list.LastIndexOf(item, index, count);
            }
            public bool Remove(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS item) {
                return this.list.Remove(item);
            }
            public int RemoveAll(Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.RemoveAll(match);
            }
            public void RemoveAt(int index) {
                this.list.RemoveAt(index);
            }
            public void RemoveRange(int index, int count) {
                this.list.RemoveRange(index, count);
            }
            public void Reverse() {
                this.list.Reverse();
            }
            public void Reverse(int index, int count) {
                this.list.Reverse(index, count);
            }
            public void Sort() {
                this.list.Sort();
            }
            public void Sort(Comparison<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> comparison) {
                this.list.Sort(comparison);
            }
            public void Sort(IComparer<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> comparer) {
                this.list.Sort(comparer);
            }
            public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> comparer) {
                this.list.Sort(index, count, comparer);
            }
            public PJF_FIELDREPORTS__EVENT_WITH_CONTACTS[] ToArray() {
                return this.list.ToArray();
            }
            public void TrimExcess() {
                this.list.TrimExcess();
            }
            public bool TrueForAll(Predicate<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> match) {
                return this.list.TrueForAll(match);
            }

            public static implicit operator List<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS>(EnhancedList eList) {
                return eList.list;
            }

            // If paging happened on a select, this shows how many total rows could have been
            //  returned before paging pruned the result set
            public long TotalRowCount {
                get;
                set;
            }
        }
        /// <summary>
        /// <para>This module contains static methods and constants for dealing with columns.</para>
        /// </summary>
        public class ColumnInformation {
            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, isNullable: false);
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, isNullable: false);
            public static readonly Column Event_Index = new Column("Event_Index", Datatype.Int, isNullable: true);
            public static readonly Column Field_Report_Index = new Column("Field_Report_Index", Datatype.Int, isNullable: true);
            public static readonly Column FR_Event_Type = new Column("FR_Event_Type", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 55);
            public static readonly Column From_Time = new Column("From_Time", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 55);
            public static readonly Column To_Time = new Column("To_Time", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 55);
            public static readonly Column Equipment = new Column("Equipment", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 15);
            public static readonly Column Equipment_Description = new Column("Equipment_Description", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 55);
            public static readonly Column Equipment_Name = new Column("Equipment_Name", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 55);
            public static readonly Column FR_EVT_UD_Chk = new Column("FR_EVT_UD_Chk", Datatype.Bit, isNullable: true);
            public static readonly Column FR_EVT_UD_Dt = new Column("FR_EVT_UD_Dt", Datatype.DateTime2, isNullable: true);
            public static readonly Column FR_EVT_UD_Num = new Column("FR_EVT_UD_Num", Datatype.Decimal, isNullable: true);
            public static readonly Column FR_EVT_UD_Txt = new Column("FR_EVT_UD_Txt", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 105);
            public static readonly Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 25);
            public static readonly Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, isNullable: true);
            public static readonly Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, isNullable: true);
            public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 41);
            public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 25);
            public static readonly Column Event_Notes = new Column("Event_Notes", Datatype.NVarchar, isNullable: true);
            public static readonly Column Party_Involved_Contact_Name = new Column("Party_Involved_Contact_Name", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 69);
            public static readonly Column Party_Involved_Contact_ID = new Column("Party_Involved_Contact_ID", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 41);
            public static readonly Column Employee_Contact_Name = new Column("Employee_Contact_Name", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 69);
            public static readonly Column Employee_Contact_ID = new Column("Employee_Contact_ID", Datatype.NVarchar, isNullable: true, minLength: 0, maxLength: 41);
            public static readonly Column _AttachmentsCount = new Column("_AttachmentsCount", Datatype.Int, isNullable: true);
            public static Column GetFromName(string columnName, bool ignoreCase = false) {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }
            public static Column GetFromEnum(SQLColumns column) {
                switch(column) {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.Event_Index:
                        return Event_Index;
                    case SQLColumns.Field_Report_Index:
                        return Field_Report_Index;
                    case SQLColumns.FR_Event_Type:
                        return FR_Event_Type;
                    case SQLColumns.From_Time:
                        return From_Time;
                    case SQLColumns.To_Time:
                        return To_Time;
                    case SQLColumns.Equipment:
                        return Equipment;
                    case SQLColumns.Equipment_Description:
                        return Equipment_Description;
                    case SQLColumns.Equipment_Name:
                        return Equipment_Name;
                    case SQLColumns.FR_EVT_UD_Chk:
                        return FR_EVT_UD_Chk;
                    case SQLColumns.FR_EVT_UD_Dt:
                        return FR_EVT_UD_Dt;
                    case SQLColumns.FR_EVT_UD_Num:
                        return FR_EVT_UD_Num;
                    case SQLColumns.FR_EVT_UD_Txt:
                        return FR_EVT_UD_Txt;
                    case SQLColumns.Operator_Stamp:
                        return Operator_Stamp;
                    case SQLColumns.Date_Stamp:
                        return Date_Stamp;
                    case SQLColumns.Time_Stamp:
                        return Time_Stamp;
                    case SQLColumns.Row_ID:
                        return Row_ID;
                    case SQLColumns.Row_Version:
                        return Row_Version;
                    case SQLColumns.Event_Notes:
                        return Event_Notes;
                    case SQLColumns.Party_Involved_Contact_Name:
                        return Party_Involved_Contact_Name;
                    case SQLColumns.Party_Involved_Contact_ID:
                        return Party_Involved_Contact_ID;
                    case SQLColumns.Employee_Contact_Name:
                        return Employee_Contact_Name;
                    case SQLColumns.Employee_Contact_ID:
                        return Employee_Contact_ID;
                    case SQLColumns._AttachmentsCount:
                        return _AttachmentsCount;
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }
            public static Column GetFromIndexedEnum(IndexedSQLColumns column) {
                switch(column) {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    case IndexedSQLColumns.Event_Index:
                        return Event_Index;
                    case IndexedSQLColumns.Field_Report_Index:
                        return Field_Report_Index;
                    case IndexedSQLColumns.FR_Event_Type:
                        return FR_Event_Type;
                    case IndexedSQLColumns.From_Time:
                        return From_Time;
                    case IndexedSQLColumns.To_Time:
                        return To_Time;
                    case IndexedSQLColumns.Equipment_Description:
                        return Equipment_Description;
                    case IndexedSQLColumns.FR_EVT_UD_Chk:
                        return FR_EVT_UD_Chk;
                    case IndexedSQLColumns.FR_EVT_UD_Dt:
                        return FR_EVT_UD_Dt;
                    case IndexedSQLColumns.FR_EVT_UD_Num:
                        return FR_EVT_UD_Num;
                    case IndexedSQLColumns.FR_EVT_UD_Txt:
                        return FR_EVT_UD_Txt;
                    case IndexedSQLColumns.Row_ID:
                        return Row_ID;
                    case IndexedSQLColumns.Party_Involved_Contact_Name:
                        return Party_Involved_Contact_Name;
                    case IndexedSQLColumns.Employee_Contact_Name:
                        return Employee_Contact_Name;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }
        /// <summary>
        /// <para>A template which can be used to modify a different table's records.</para>
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm {
            /// <summary>
            /// <para>Create a where condition on the value specified.</para>
            /// <example>
            /// If you want to get a list of PJF Field Reports Event with Contacts Records that have a Event_Index equal to some value:<br/><br/><code>
            /// List&lt;PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.PrimaryKey&gt; = PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Select(transaction,<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerms {<br/>        new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerm("Event_Index", ComparisonOperator.Equals, 10000)<br/>    });<br/></code>
            /// </example>
            /// </summary>
            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {
            }

            /// <summary>
            /// <para>Create a where condition on the value specified.</para>
            /// <example>
            /// If you want to get a list of PJF Field Reports Event with Contacts Records that have a Event_Index equal to some value:<br/><br/><code>
            /// List&lt;PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.PrimaryKey&gt; = PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Select(transaction,<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerms {<br/>        new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerm("Event_Index", ComparisonOperator.Equals, 10000)<br/>    });<br/></code>
            /// </example>
            /// </summary>
            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {
            }

            /// <summary>
            /// <para>Create a where condition on the value specified.</para>
            /// <example>
            /// If you want to get a list of PJF Field Reports Event with Contacts Records that have a Event_Index equal to some value:<br/><br/><code>
            /// List&lt;PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.PrimaryKey&gt; = PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Select(transaction,<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerms {<br/>        new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerm("Event_Index", ComparisonOperator.Equals, 10000)<br/>    });<br/></code>
            /// </example>
            /// </summary>
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, CastColumn(column, values)) {
            }
            public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) {
            }
        }
        /// <summary>
        /// <para>A collection of zero or more WhereTerm objects used to modify a different table's records.</para>
        /// <example>
        /// If you want to get a list of PJF Field Reports Event with Contacts Records, and you aren't using paging. You can use:<br/><br/><code>
        /// List&lt;PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.PrimaryKey&gt; allRecords = PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Select(transaction, new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerms());;<br/>foreach(PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.PrimaryKey item in allRecords) {<br/>	Console.WriteLine(item);<br/>}<br/></code>
        /// </example>
        /// </summary>
        public class WhereTerms : List<WhereTerm> {
            private DyadicOperator dyadic = DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();
            public WhereTerms() {
            }
            public WhereTerms(string dyadicOperator) {
                this.dyadic = (DyadicOperator)dyadicOperator;
            }
            public WhereTerms(DyadicOperator dyadicOperator) {
                this.dyadic = dyadicOperator;
            }
            public void Add(string columnName, string op, params object[] values) {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }
            public void Add(string columnName, ComparisonOperator op, params object[] values) {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }
            public void Add(string columnName, string op, bool caseSensitive, params object[] values) {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
            }
            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }
            public void Add(IndexedSQLColumns column, string op, params object[] values) {
                Add(column, (ComparisonOperator)op, false, values);
            }
            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) {
                Add(column, op, false, values);
            }
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values) {
                WhereTerm termToAdd = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                termToAdd.CaseSensitive = caseSensitive;
                base.Add(termToAdd);
            }
            public void Add(WhereTerms inner) {
                this.innerTerms.Add(inner);
            }
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns) {
                WhereTerms orOp = new WhereTerms(DyadicOperator.Or);
                foreach(IndexedSQLColumns string_column in columns) {
                    orOp.Add(string_column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(orOp);
            }
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns) {
                WhereTerms orOp = new WhereTerms(DyadicOperator.Or);
                foreach(string string_column in columns) {
                    orOp.Add(string_column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(orOp);
            }
            public void SearchAllColumns(string criteria, bool caseSensitive) {
                WhereTerms orOp = new WhereTerms(DyadicOperator.Or);
                foreach(IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns))) {
                    orOp.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(orOp);
            }
            public override string ToString() {
                if(this.Count == 0 && this.innerTerms.Count == 0) {
                    return string.Empty;
                }

                return $"WHERE (({this.CreateClause()}))";
            }
            public string CreateClause() {
                List<string> selects = new List<string>();

                foreach(WhereTerm term in this) {
                    selects.Add(term.ToString());
                }

                foreach(WhereTerms inner in this.innerTerms) {
                    selects.Add(inner.CreateClause());
                }

                return "((" + string.Join($") {this.dyadic} (", selects) + "))";
            }
            public void BindParameters(Command command) {
                foreach(WhereTerm term in this) {
                    term.BindParameters(command);
                }
                foreach(WhereTerms innerTerm in this.innerTerms) {
                    innerTerm.BindParameters(command);
                }
            }

            public bool NeedsDateNow() {
                foreach(WhereTerm term in this) {
                    if(term.NeedsDateNowDeclaration()) return true;
                }

                foreach(WhereTerms innerTerm in this.innerTerms) {
                    if(innerTerm.NeedsDateNow()) return true;
                }

                return false;
            }
        }
        /// <summary>
        /// <para>A template which can be used to modify a different table's records.</para>
        /// </summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm {
            /// <summary>
            /// <para>Create a column order by statement.</para>
            /// <example>
            /// If you want to get a list of PJF Field Reports Event with Contacts Records and you want it to be sorted by Event_Index:<br/><br/><code>
            /// List&lt;PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.PrimaryKey&gt; = PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Select(transaction,<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerms {<br/>        new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerm("Event_Index", ComparisonOperator.Equals, 10000)<br/>    },<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.OrderByTerms() {<br/>	    PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.SQLColumns.Event_Index<br/>    });<br/></code>
            /// </example>
            /// </summary>
            public OrderByTerm(string columnName, string direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {
            }

            /// <summary>
            /// <para>Create a column order by statement.</para>
            /// <example>
            /// If you want to get a list of PJF Field Reports Event with Contacts Records and you want it to be sorted by Event_Index:<br/><br/><code>
            /// List&lt;PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.PrimaryKey&gt; = PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Select(transaction,<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerms {<br/>        new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerm("Event_Index", ComparisonOperator.Equals, 10000)<br/>    },<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.OrderByTerms() {<br/>	    PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.SQLColumns.Event_Index<br/>    });<br/></code>
            /// </example>
            /// </summary>
            public OrderByTerm(SQLColumns column, string direction)
                : base(column.ToString(), direction) {
            }

            /// <summary>
            /// <para>Create a column order by statement.</para>
            /// <example>
            /// If you want to get a list of PJF Field Reports Event with Contacts Records and you want it to be sorted by Event_Index:<br/><br/><code>
            /// List&lt;PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.PrimaryKey&gt; = PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Select(transaction,<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerms {<br/>        new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerm("Event_Index", ComparisonOperator.Equals, 10000)<br/>    },<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.OrderByTerms() {<br/>	    PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.SQLColumns.Event_Index<br/>    });<br/></code>
            /// </example>
            /// </summary>
            public OrderByTerm(string columnName, OrderByDirection direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {
            }

            /// <summary>
            /// <para>Create a column order by statement.</para>
            /// <example>
            /// If you want to get a list of PJF Field Reports Event with Contacts Records and you want it to be sorted by Event_Index:<br/><br/><code>
            /// List&lt;PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.PrimaryKey&gt; = PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Select(transaction,<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerms {<br/>        new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerm("Event_Index", ComparisonOperator.Equals, 10000)<br/>    },<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.OrderByTerms() {<br/>	    PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.SQLColumns.Event_Index<br/>    });<br/></code>
            /// </example>
            /// </summary>
            public OrderByTerm(SQLColumns column, OrderByDirection direction)
                : base(column.ToString(), direction) {
            }
        }
        /// <summary>
        /// <para>A collection of zero or more OrderByTerm objects used to modify a different table's records.</para>
        /// <example>
        /// If you want to get a list of PJF Field Reports Event with Contacts Records and you want it to be sorted by Event_Index:<br/><br/><code>
        /// List&lt;PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.PrimaryKey&gt; = PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.Select(transaction,<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerms {<br/>        new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.WhereTerm("Event_Index", ComparisonOperator.Equals, 10000)<br/>    },<br/>    new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.OrderByTerms() {<br/>	    PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.SQLColumns.Event_Index<br/>    });<br/></code>
        /// </example>
        /// </summary>
        public class OrderByTerms : List<OrderByTerm> {
            public OrderByTerms() {
                this.Skip = 0;
                this.Take = int.MaxValue;
                this.TotalRowCount = 0;
            }
            public OrderByTerms(int skip, int take) {
                this.Skip = skip;
                this.Take = take;
            }

            public int Skip { get; set; }

            public int Take { get; protected set; }

            public long TotalRowCount { get; set; }

            public void Add(string columnName) {
                Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            public void Add(string columnName, string direction) {
                Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, string direction = "ASC") {
                Add(new OrderByTerm(column, direction));
            }

            public void Add(string columnName, OrderByDirection direction) {
                Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, OrderByDirection direction) {
                Add(new OrderByTerm(column, direction));
            }

            public override string ToString() {
                if(this.Count == 0) {
                    return string.Empty;
                }

                string result = $"ORDER BY {string.Join(", ", this)}";

                if(this.Skip != 0 || this.Take != int.MaxValue) {
                    result += $" OFFSET {this.Skip} ROWS FETCH NEXT {this.Take} ROWS ONLY";
                }

                return result;
            }
        }

        public class SubTable : Sage.SQL.Table {
            public SubTable(string name) : base(name) {
            }
            public static implicit operator SubTable(string subTableName) {
                return new SubTable(subTableName);
            }
        }
    }
}
