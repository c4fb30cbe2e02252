/*
 * Maps one table of material entries, each carrying three contact id and name pairs, onto a record
 * class, and provides static query helpers that turn result rows into instances. Property setters
 * enforce the column length limits and stamp the inherited _Modified time. The underscore-named
 * properties are hidden from JSON and exposed there through PascalCase aliases. Each query method
 * either creates a command on the caller's transaction and runs a named stored procedure or T-SQL
 * text built from WhereTerms and OrderByTerms, or delegates to one that does. The reader then goes
 * to the Read overloads, which fill items column by column in SQLColumnNames order and enroll each
 * one in the transaction. Results come back as a PrimaryKeyContainer keyed by _Id, a plain List,
 * or an EnhancedList that also carries the total match count used for paging.
 */
namespace Sage.ALLAREL.dbo
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    
    /// <summary>
    /// This class contains all data and functionality for the Material with Contacts entity.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS : Sage.SQL.GuidRecord, IPOCOCommon
    {
        /// <summary>
        /// Backing field for Material_Index; null stands for a database NULL, which Read assigns
        /// whenever the column holds DBNull.
        /// </summary>
        private int? _Material_Index;
        /// <summary>
        /// JsonIgnore keeps this underscore name out of Newtonsoft.Json output, so the value is
        /// serialized once, under the MaterialIndex alias below, instead of twice under two names.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int? Material_Index
        {
            get { return _Material_Index; }
            // Every setter in this class writes DateTime.UtcNow into the inherited _Modified
            // field. This includes assignments that keep the same value and the assignments Read
            // makes while loading a row from the database.
            set
            {
                _Material_Index = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// PascalCase alias with no backing field of its own. Reads and writes go through
        /// Material_Index, so the _Modified stamp happens on either path.
        /// GetSQLColumnNameFromMobilePropertyName maps this name back to the column name.
        /// </summary>
        public int? MaterialIndex
        {
            get { return Material_Index; }
            set { Material_Index = value; }
        }

        /// <summary>
        /// Backing field for Field_Report_Index, the column behind Select_By_Field_Report_Index and
        /// SelectList_By_Field_Report_Index; null stands for a database NULL.
        /// </summary>
        private int? _Field_Report_Index;
        [Newtonsoft.Json.JsonIgnore]
        public int? Field_Report_Index
        {
            get { return _Field_Report_Index; }
            set
            {
                _Field_Report_Index = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of Field_Report_Index for JSON and for callers using the PascalCase names; it
        /// holds no state of its own.
        /// </summary>
        public int? FieldReportIndex
        {
            get { return Field_Report_Index; }
            set { Field_Report_Index = value; }
        }

        /// <summary>
        /// Backing field for Ticket_Number, limited by the setter to 55 characters, the same length
        /// ColumnInformation.Ticket_Number declares.
        /// </summary>
        private string _Ticket_Number;
        [Newtonsoft.Json.JsonIgnore]
        public string Ticket_Number
        {
            get { return _Ticket_Number; }
            set
            {
                // A null is always accepted; a string of 55 characters passes and one of 56
                // throws. The check runs before the assignment, so on failure both the old value
                // and _Modified stay untouched. Read also goes through this setter, so a stored
                // value over the limit makes the load of that row throw.
                if (value != null && value.Length > 55)
                {
                    throw new ArgumentOutOfRangeException("Ticket_Number", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Ticket_Number.Length cannot be greater than 55.");
                }
                _Ticket_Number = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of Ticket_Number; writing it runs the same 55-character check.
        /// </summary>
        public string TicketNumber
        {
            get { return Ticket_Number; }
            set { Ticket_Number = value; }
        }

        /// <summary>
        /// Received_Time is held as text of up to 55 characters, not as a DateTime or TimeSpan.
        /// Select_By_Received_Time and filters on it therefore compare strings.
        /// </summary>
        private string _Received_Time;
        [Newtonsoft.Json.JsonIgnore]
        public string Received_Time
        {
            get { return _Received_Time; }
            set
            {
                // Same rule as Ticket_Number: up to 55 characters or null. Longer text throws
                // ArgumentOutOfRangeException and leaves the field as it was.
                if (value != null && value.Length > 55)
                {
                    throw new ArgumentOutOfRangeException("Received_Time", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Received_Time.Length cannot be greater than 55.");
                }
                _Received_Time = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of Received_Time; GetSQLColumnNameFromMobilePropertyName maps ReceivedTime back to
        /// Received_Time.
        /// </summary>
        public string ReceivedTime
        {
            get { return Received_Time; }
            set { Received_Time = value; }
        }

        /// <summary>
        /// Quantity has no JsonIgnore and no alias, so it is serialized under its own name. It is
        /// also an indexed column, usable in WhereTerms filters and the Select_By_Quantity lookups.
        /// </summary>
        private decimal? _Quantity;
        public decimal? Quantity
        {
            get { return _Quantity; }
            set
            {
                _Quantity = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Unit-of-measure text for Quantity, capped at 25 characters, the same cap
        /// ColumnInformation.Quantity_UOM declares.
        /// </summary>
        private string _Quantity_UOM;
        [Newtonsoft.Json.JsonIgnore]
        public string Quantity_UOM
        {
            get { return _Quantity_UOM; }
            set
            {
                // A string of 25 characters passes and one of 26 throws; null clears the value.
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Quantity_UOM", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Quantity_UOM.Length cannot be greater than 25.");
                }
                _Quantity_UOM = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of Quantity_UOM; note the acronym stays upper case in QuantityUOM, which is the
        /// exact spelling the column-name mapping expects.
        /// </summary>
        public string QuantityUOM
        {
            get { return Quantity_UOM; }
            set { Quantity_UOM = value; }
        }

        /// <summary>
        /// Description, like Quantity, has no alias and no JsonIgnore. JSON uses the column name
        /// directly, and GetSQLColumnNameFromMobilePropertyName returns it unchanged.
        /// </summary>
        private string _Description;
        public string Description
        {
            get { return _Description; }
            set
            {
                // Limit of 55 characters, matching the length given to
                // ColumnInformation.Description.
                if (value != null && value.Length > 55)
                {
                    throw new ArgumentOutOfRangeException("Description", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Description.Length cannot be greater than 55.");
                }
                _Description = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Backing field for Purchase_Order, a string column of up to 55 characters with its own
        /// Select_By and SelectList_By lookups.
        /// </summary>
        private string _Purchase_Order;
        [Newtonsoft.Json.JsonIgnore]
        public string Purchase_Order
        {
            get { return _Purchase_Order; }
            set
            {
                // 55 characters pass and 56 throw; the field keeps its previous value when the
                // check fails.
                if (value != null && value.Length > 55)
                {
                    throw new ArgumentOutOfRangeException("Purchase_Order", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Purchase_Order.Length cannot be greater than 55.");
                }
                _Purchase_Order = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of Purchase_Order; the mapping turns PurchaseOrder back into Purchase_Order for
        /// SQL.
        /// </summary>
        public string PurchaseOrder
        {
            get { return Purchase_Order; }
            set { Purchase_Order = value; }
        }

        /// <summary>
        /// FR_MAT_UD_Txt is the text member of four parallel FR_MAT_UD_* columns: text, date, check
        /// and number. This one allows up to 105 characters.
        /// </summary>
        private string _FR_MAT_UD_Txt;
        [Newtonsoft.Json.JsonIgnore]
        public string FR_MAT_UD_Txt
        {
            get { return _FR_MAT_UD_Txt; }
            set
            {
                // 105 characters pass and 106 throw. This is the widest limit among the
                // length-checked strings, while Material_Notes has no check at all.
                if (value != null && value.Length > 105)
                {
                    throw new ArgumentOutOfRangeException("FR_MAT_UD_Txt", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.FR_MAT_UD_Txt.Length cannot be greater than 105.");
                }
                _FR_MAT_UD_Txt = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of FR_MAT_UD_Txt. The mapping must spell it FRMATUDTxt exactly, because the switch
        /// matches case-sensitively.
        /// </summary>
        public string FRMATUDTxt
        {
            get { return FR_MAT_UD_Txt; }
            set { FR_MAT_UD_Txt = value; }
        }

        /// <summary>
        /// Date member of the FR_MAT_UD_* group. ColumnInformation declares it as DATETIME2, and
        /// Read fills it with reader.GetDateTime.
        /// </summary>
        private DateTime? _FR_MAT_UD_Dt;
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? FR_MAT_UD_Dt
        {
            get { return _FR_MAT_UD_Dt; }
            set
            {
                _FR_MAT_UD_Dt = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of FR_MAT_UD_Dt; it carries the date, with its time part, unchanged.
        /// </summary>
        public DateTime? FRMATUDDt
        {
            get { return FR_MAT_UD_Dt; }
            set { FR_MAT_UD_Dt = value; }
        }

        /// <summary>
        /// Nullable flag of the FR_MAT_UD_* group, read from a BIT column. It therefore has three
        /// states: true, false and null.
        /// </summary>
        private bool? _FR_MAT_UD_Chk;
        [Newtonsoft.Json.JsonIgnore]
        public bool? FR_MAT_UD_Chk
        {
            get { return _FR_MAT_UD_Chk; }
            set
            {
                _FR_MAT_UD_Chk = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of FR_MAT_UD_Chk; null stays null through the alias.
        /// </summary>
        public bool? FRMATUDChk
        {
            get { return FR_MAT_UD_Chk; }
            set { FR_MAT_UD_Chk = value; }
        }

        /// <summary>
        /// Decimal member of the FR_MAT_UD_* group; no range or scale check is made here.
        /// </summary>
        private decimal? _FR_MAT_UD_Num;
        [Newtonsoft.Json.JsonIgnore]
        public decimal? FR_MAT_UD_Num
        {
            get { return _FR_MAT_UD_Num; }
            set
            {
                _FR_MAT_UD_Num = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of FR_MAT_UD_Num.
        /// </summary>
        public decimal? FRMATUDNum
        {
            get { return FR_MAT_UD_Num; }
            set { FR_MAT_UD_Num = value; }
        }

        /// <summary>
        /// Operator_Stamp, Date_Stamp and Time_Stamp are read and written like the other columns
        /// but are not in IndexedSQLColumns. Name-based WhereTerms overloads and the Select_By
        /// lookups therefore do not cover them.
        /// </summary>
        private string _Operator_Stamp;
        [Newtonsoft.Json.JsonIgnore]
        public string Operator_Stamp
        {
            get { return _Operator_Stamp; }
            set
            {
                // Capped at 25 characters; null is allowed.
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Operator_Stamp.Length cannot be greater than 25.");
                }
                _Operator_Stamp = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of Operator_Stamp. Its column is not indexed, so IsPropertyIndexedInSQL returns
        /// false for this name.
        /// </summary>
        public string OperatorStamp
        {
            get { return Operator_Stamp; }
            set { Operator_Stamp = value; }
        }

        /// <summary>
        /// Date_Stamp is filled from a DATETIME2 column by reader.GetDateTime.
        /// </summary>
        private DateTime? _Date_Stamp;
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? Date_Stamp
        {
            get { return _Date_Stamp; }
            set
            {
                _Date_Stamp = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of Date_Stamp.
        /// </summary>
        public DateTime? DateStamp
        {
            get { return Date_Stamp; }
            set { Date_Stamp = value; }
        }

        /// <summary>
        /// Time_Stamp is a time of day held as a TimeSpan. Read fills it with reader.GetTimespan
        /// from a column that ColumnInformation declares as TIME.
        /// </summary>
        private TimeSpan? _Time_Stamp;
        [Newtonsoft.Json.JsonIgnore]
        public TimeSpan? Time_Stamp
        {
            get { return _Time_Stamp; }
            set
            {
                _Time_Stamp = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of Time_Stamp.
        /// </summary>
        public TimeSpan? TimeStamp
        {
            get { return Time_Stamp; }
            set { Time_Stamp = value; }
        }

        /// <summary>
        /// Row_ID has no alias and no JsonIgnore. It is the one text column with single-row
        /// helpers: SelectOne_By_Row_ID and Get_Id.
        /// </summary>
        private string _Row_ID;
        public string Row_ID
        {
            get { return _Row_ID; }
            set
            {
                // Up to 41 characters; the same 41-character limit applies to the three
                // *_Contact_ID fields.
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Row_ID", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Row_ID.Length cannot be greater than 41.");
                }
                _Row_ID = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Row_Version is a text column of up to 25 characters. It is separate from the binary
        /// _RowVersion that Read loads from the second result column.
        /// </summary>
        private string _Row_Version;
        public string Row_Version
        {
            get { return _Row_Version; }
            set
            {
                // A string of 25 characters passes and one of 26 throws
                // ArgumentOutOfRangeException.
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Row_Version", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Row_Version.Length cannot be greater than 25.");
                }
                _Row_Version = value;
                _Modified = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Material_Notes is the only string property with no length check. This matches
        /// ColumnInformation.Material_Notes, which is declared without a length.
        /// </summary>
        private string _Material_Notes;
        [Newtonsoft.Json.JsonIgnore]
        public string Material_Notes
        {
            get { return _Material_Notes; }
            set
            {
                _Material_Notes = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string MaterialNotes
        {
            get { return Material_Notes; }
            set { Material_Notes = value; }
        }

        /// <summary>
        /// Contact id of the freight company, up to 41 characters. Unlike its name counterpart, it
        /// has no Select_By lookup and is not indexed.
        /// </summary>
        private string _Freight_Company_Contact_ID;
        [Newtonsoft.Json.JsonIgnore]
        public string Freight_Company_Contact_ID
        {
            get { return _Freight_Company_Contact_ID; }
            set
            {
                // 41 characters pass and 42 throw, the same limit as Row_ID.
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Freight_Company_Contact_ID", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Freight_Company_Contact_ID.Length cannot be greater than 41.");
                }
                _Freight_Company_Contact_ID = value;
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Alias of Freight_Company_Contact_ID.
        /// </summary>
        public string FreightCompanyContactID
        {
            get { return Freight_Company_Contact_ID; }
            set { Freight_Company_Contact_ID = value; }
        }

        /// <summary>
        /// Display name paired with Freight_Company_Contact_ID. It is capped at 69 characters and
        /// can be searched through Select_By_Freight_Company_Contact_Name.
        /// </summary>
        private string _Freight_Company_Contact_Name;
        [Newtonsoft.Json.JsonIgnore]
        public string Freight_Company_Contact_Name
        {
            get { return _Freight_Company_Contact_Name; }
            set
            {
                // 69 characters pass and 70 throw; the same 69 limit applies to the other two
                // contact names.
                if (value != null && value.Length > 69)
                {
                    throw new ArgumentOutOfRangeException("Freight_Company_Contact_Name", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Freight_Company_Contact_Name.Length cannot be greater than 69.");
                }
                _Freight_Company_Contact_Name = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string FreightCompanyContactName
        {
            get { return Freight_Company_Contact_Name; }
            set { Freight_Company_Contact_Name = value; }
        }

        /// <summary>
        /// Contact id for the purchased-from party: up to 41 characters, not indexed.
        /// </summary>
        private string _Purchased_From_Contact_ID;
        [Newtonsoft.Json.JsonIgnore]
        public string Purchased_From_Contact_ID
        {
            get { return _Purchased_From_Contact_ID; }
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Purchased_From_Contact_ID", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Purchased_From_Contact_ID.Length cannot be greater than 41.");
                }
                _Purchased_From_Contact_ID = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string PurchasedFromContactID
        {
            get { return Purchased_From_Contact_ID; }
            set { Purchased_From_Contact_ID = value; }
        }

        /// <summary>
        /// Name for the purchased-from party: up to 69 characters, indexed and searchable.
        /// </summary>
        private string _Purchased_From_Contact_Name;
        [Newtonsoft.Json.JsonIgnore]
        public string Purchased_From_Contact_Name
        {
            get { return _Purchased_From_Contact_Name; }
            set
            {
                if (value != null && value.Length > 69)
                {
                    throw new ArgumentOutOfRangeException("Purchased_From_Contact_Name", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Purchased_From_Contact_Name.Length cannot be greater than 69.");
                }
                _Purchased_From_Contact_Name = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string PurchasedFromContactName
        {
            get { return Purchased_From_Contact_Name; }
            set { Purchased_From_Contact_Name = value; }
        }

        /// <summary>
        /// Contact id for the receiving party: up to 41 characters, not indexed.
        /// </summary>
        private string _Received_By_Contact_ID;
        [Newtonsoft.Json.JsonIgnore]
        public string Received_By_Contact_ID
        {
            get { return _Received_By_Contact_ID; }
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Received_By_Contact_ID", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Received_By_Contact_ID.Length cannot be greater than 41.");
                }
                _Received_By_Contact_ID = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string ReceivedByContactID
        {
            get { return Received_By_Contact_ID; }
            set { Received_By_Contact_ID = value; }
        }

        /// <summary>
        /// Name for the receiving party: up to 69 characters, indexed and searchable.
        /// </summary>
        private string _Received_By_Contact_Name;
        [Newtonsoft.Json.JsonIgnore]
        public string Received_By_Contact_Name
        {
            get { return _Received_By_Contact_Name; }
            set
            {
                if (value != null && value.Length > 69)
                {
                    throw new ArgumentOutOfRangeException("Received_By_Contact_Name", "Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Received_By_Contact_Name.Length cannot be greater than 69.");
                }
                _Received_By_Contact_Name = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public string ReceivedByContactName
        {
            get { return Received_By_Contact_Name; }
            set { Received_By_Contact_Name = value; }
        }

        /// <summary>
        /// Backing field for _AttachmentsCount, which Read loads from the last of the 27 result
        /// columns. Like the other setters, assigning it stamps _Modified.
        /// </summary>
        private int? __AttachmentsCount;
        public int? _AttachmentsCount
        {
            get { return __AttachmentsCount; }
            set
            {
                __AttachmentsCount = value;
                _Modified = DateTime.UtcNow;
            }
        }

        private static readonly string[] metaDataTaskPermissions = new string[] {"Sage.SUDA.dbo.PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦UnitTest", "MP > Field Reports"};
        /// <summary>
        /// Loads rows through the paging stored procedure, passing skip and take as _Skip and
        /// _Take; with the defaults 0 and int.MaxValue the procedure is asked for everything. Rows
        /// land in a PrimaryKeyContainer keyed by _Id. Their order is therefore the dictionary's
        /// key order, not the order the procedure returned, and a repeated _Id would make the
        /// dictionary's Add throw.
        /// </summary>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // The parameter names _Skip and _Take are shared by every paged lookup here, so
                // the stored procedures must declare them under exactly these names.
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦S]"))
                {
                    // HasRows guards the call so an empty result leaves the container empty.
                    // Read's while loop would also simply not run.
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            result._Dirty = false; // Things that were modified from the database should not cause the container to save.
            return result;
        }
        /// <summary>
        /// Same procedure and paging parameters as Select, but rows are appended to a List in the
        /// order the reader yields them, and repeated ids are kept instead of colliding on a key.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                // Select and SelectList name the same procedure and differ only in the collection
                // the rows are read into.
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Calls the _Id lookup procedure and builds an item from the first row only. Any further
        /// rows are ignored, and null is returned when nothing matches. Unlike the other lookups,
        /// it sends no _Skip or _Take.
        /// </summary>
        public static PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS SelectOne_By_Id(Transaction transaction, Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                // Only the Guid is bound; the procedure name carries the column it filters on.
                command.SetParameter("_Id", id);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦_Id]"))
                {
                    // reader.Read() must be called first, because Read(reader, item) works on the
                    // current row and does not advance the reader itself.
                    if (reader.HasRows && reader.Read())
                    {
                        PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS result = new PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Filters on Material_Index through its own procedure. A null argument is passed to
        /// SetParameter as is, and the procedure decides what a null filter value matches.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Material_Index(Transaction transaction, int? Material_Index, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // Each lookup binds the filter under the column's own name, alongside _Skip and
                // _Take.
                command.SetParameter("Material_Index", Material_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Material_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Each indexed column other than _Id and Row_ID has a Select_By_* method returning a
        /// PrimaryKeyContainer and a SelectList_By_* method returning a List. Both name the same
        /// procedure, with the column name after the second separator.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Field_Report_Index(Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Field_Report_Index", Field_Report_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Field_Report_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches rows on the Ticket_Number text passed in. The argument is not run through the
        /// property's 55-character check, so any length reaches the procedure.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Ticket_Number(Transaction transaction, string Ticket_Number, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Ticket_Number", Ticket_Number);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Ticket_Number]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the Received_Time text, which is compared as a string because the column is
        /// text.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Received_Time(Transaction transaction, string Received_Time, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Received_Time", Received_Time);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Received_Time]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the decimal Quantity value; the comparison itself happens in the procedure.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Quantity(Transaction transaction, decimal? Quantity, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Quantity", Quantity);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Quantity]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the unit-of-measure text.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Quantity_UOM(Transaction transaction, string Quantity_UOM, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Quantity_UOM", Quantity_UOM);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Quantity_UOM]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the Description text.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Description", Description);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Description]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the Purchase_Order text.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Purchase_Order(Transaction transaction, string Purchase_Order, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Purchase_Order", Purchase_Order);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Purchase_Order]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the FR_MAT_UD_Txt text.
        /// </summary>
        public static PrimaryKeyContainer Select_By_FR_MAT_UD_Txt(Transaction transaction, string FR_MAT_UD_Txt, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("FR_MAT_UD_Txt", FR_MAT_UD_Txt);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦FR_MAT_UD_Txt]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the FR_MAT_UD_Dt value; the DateTime is passed with its time part as given.
        /// </summary>
        public static PrimaryKeyContainer Select_By_FR_MAT_UD_Dt(Transaction transaction, DateTime? FR_MAT_UD_Dt, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("FR_MAT_UD_Dt", FR_MAT_UD_Dt);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦FR_MAT_UD_Dt]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the FR_MAT_UD_Chk flag; the argument may be true, false or null.
        /// </summary>
        public static PrimaryKeyContainer Select_By_FR_MAT_UD_Chk(Transaction transaction, bool? FR_MAT_UD_Chk, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("FR_MAT_UD_Chk", FR_MAT_UD_Chk);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦FR_MAT_UD_Chk]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the FR_MAT_UD_Num decimal value.
        /// </summary>
        public static PrimaryKeyContainer Select_By_FR_MAT_UD_Num(Transaction transaction, decimal? FR_MAT_UD_Num, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("FR_MAT_UD_Num", FR_MAT_UD_Num);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦FR_MAT_UD_Num]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the freight company contact name. The contact id column has no lookup of its
        /// own.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Freight_Company_Contact_Name(Transaction transaction, string Freight_Company_Contact_Name, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Freight_Company_Contact_Name", Freight_Company_Contact_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Freight_Company_Contact_Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the purchased-from contact name.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Purchased_From_Contact_Name(Transaction transaction, string Purchased_From_Contact_Name, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Purchased_From_Contact_Name", Purchased_From_Contact_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Purchased_From_Contact_Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches on the received-by contact name.
        /// </summary>
        public static PrimaryKeyContainer Select_By_Received_By_Contact_Name(Transaction transaction, string Received_By_Contact_Name, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Received_By_Contact_Name", Received_By_Contact_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Received_By_Contact_Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Uses the Row_ID procedure but pins _Skip to 0 and _Take to 1, so at most one row comes
        /// back; it returns null when Row_ID matches nothing. When several rows share a Row_ID, the
        /// procedure decides which one is first.
        /// </summary>
        public static PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                // Unlike SelectOne_By_Id, paging is bound here because this procedure is the same
                // one a list lookup on Row_ID would use.
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Row_ID]"))
                {
                    // The first row is positioned with reader.Read() before the item is filled
                    // from column 0.
                    if (reader.HasRows && reader.Read())
                    {
                        PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS result = new PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// List form of Select_By_Material_Index: rows stay in reader order, and a page is selected
        /// by skip and take.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_Material_Index(Transaction transaction, int? Material_Index, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Material_Index", Material_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Material_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the Field_Report_Index lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_Field_Report_Index(Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Field_Report_Index", Field_Report_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Field_Report_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the Ticket_Number lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_Ticket_Number(Transaction transaction, string Ticket_Number, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Ticket_Number", Ticket_Number);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Ticket_Number]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the Received_Time lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_Received_Time(Transaction transaction, string Received_Time, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Received_Time", Received_Time);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Received_Time]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the Quantity lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_Quantity(Transaction transaction, decimal? Quantity, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Quantity", Quantity);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Quantity]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the Quantity_UOM lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_Quantity_UOM(Transaction transaction, string Quantity_UOM, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Quantity_UOM", Quantity_UOM);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Quantity_UOM]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the Description lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Description", Description);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Description]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the Purchase_Order lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_Purchase_Order(Transaction transaction, string Purchase_Order, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Purchase_Order", Purchase_Order);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Purchase_Order]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the FR_MAT_UD_Txt lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_FR_MAT_UD_Txt(Transaction transaction, string FR_MAT_UD_Txt, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("FR_MAT_UD_Txt", FR_MAT_UD_Txt);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦FR_MAT_UD_Txt]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the FR_MAT_UD_Dt lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_FR_MAT_UD_Dt(Transaction transaction, DateTime? FR_MAT_UD_Dt, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("FR_MAT_UD_Dt", FR_MAT_UD_Dt);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦FR_MAT_UD_Dt]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the FR_MAT_UD_Chk lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_FR_MAT_UD_Chk(Transaction transaction, bool? FR_MAT_UD_Chk, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("FR_MAT_UD_Chk", FR_MAT_UD_Chk);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦FR_MAT_UD_Chk]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the FR_MAT_UD_Num lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_FR_MAT_UD_Num(Transaction transaction, decimal? FR_MAT_UD_Num, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("FR_MAT_UD_Num", FR_MAT_UD_Num);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦FR_MAT_UD_Num]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the freight company contact name lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_Freight_Company_Contact_Name(Transaction transaction, string Freight_Company_Contact_Name, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Freight_Company_Contact_Name", Freight_Company_Contact_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Freight_Company_Contact_Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the purchased-from contact name lookup.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_Purchased_From_Contact_Name(Transaction transaction, string Purchased_From_Contact_Name, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Purchased_From_Contact_Name", Purchased_From_Contact_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Purchased_From_Contact_Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// List form of the received-by contact name lookup, the last of the per-column lookups.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_By_Received_By_Contact_Name(Transaction transaction, string Received_By_Contact_Name, int skip = 0, int take = int.MaxValue)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> result = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Received_By_Contact_Name", Received_By_Contact_Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦Received_By_Contact_Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds one T-SQL batch from the filter and sort objects. It selects the matching ids
        /// into a table variable, ordered and optionally paged, then hands that variable to the
        /// id-based procedure, which returns the full rows. When paging is requested, the batch
        /// also counts all matches and the count is written to orderBy.TotalRowCount. Without
        /// paging, TotalRowCount is set to the number of rows read. The caller reads the total from
        /// the OrderByTerms it passed in.
        /// </summary>
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            PrimaryKeyContainer results = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                // In the special case where we define no where terms, we substitute a default to create a valid SQL 'WHERE' clause.
                if (whereTerms == null) whereTerms = new WhereTerms();

                // In the special case where we define no order by, we substitute a default to always have valid paging.
                if (orderBy == null)
                {
                    // A locally created OrderByTerms is not seen by the caller. With a null
                    // orderBy the TotalRowCount written below is lost, so pass an instance to read
                    // the total back.
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    // Ordering by _Id gives the INSERT ... SELECT a fixed ORDER BY. Skip 0 and
                    // Take int.MaxValue mean ToString adds no OFFSET clause and no count is run.
                    orderBy.Add("_Id");
                }

                // If we are validly paging, we will need the total count, so compare the skip vs the take and count.
                bool shouldCount = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);

                // Bind the dyadic parameters
                whereTerms.BindParameters(command);

                // If we possibly use a date or datetime comparison, we will need to stick a defintion of @Now at the front of the where clause.
                string dateNowDeclaration = string.Empty;
                // The declaration goes first in the batch, so @Now and @NowDate exist before any
                // filter text that refers to them. Both come from a single SYSDATETIME() call,
                // which keeps them consistent.
                if (whereTerms.NeedsDateNow()) dateNowDeclaration = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                // Create the first query string.
                string countClause = string.Empty;
                // The count reuses the WHERE text but has no ORDER BY or OFFSET, so it counts
                // every match. For example, 57 matches with Skip 20 and Take 10 give a count of 57
                // and ten rows.
                if (shouldCount) countClause = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS] {0};", whereTerms);
                // The batch is laid out as: optional @Now declarations, optional count query, a
                // table variable of ids filled by the filtered and ordered SELECT where
                // OFFSET/FETCH applies, then the procedure that returns full rows for those ids.
                // With counting on, the reader sees two result sets, the count first and then the
                // rows.
                string query = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclaration, countClause);
                // AdjustCollation runs on the finished text, after every placeholder has been
                // filled.
                query = transaction.Connection.Database.AdjustCollation(query);
                // Parameters bound earlier by whereTerms.BindParameters travel with this command,
                // which is why binding uses the same command object that runs the query.
                using (Reader reader = command.ExecuteQuery(query))
                {
                    if (shouldCount)
                    {
                        // Only if we specified a Skip and Take, read the total count.
                        if (reader.HasRows && reader.Read())
                        {
                            // GetInt64 matches COUNT_BIG, which returns a BIGINT. If the count
                            // result has no row, TotalRowCount keeps whatever value the caller's
                            // OrderByTerms already held.
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        // Moves to the second result set. If it is missing or empty, the empty
                        // container is returned, with TotalRowCount already set from the count.
                        if (!reader.NextResult() || !reader.HasRows) return results;
                        Read(reader, results);
                    }
                    else
                    {
                        // Without paging, the batch yields only one result set, the rows
                        // themselves.
                        if (reader.HasRows)
                        {
                            Read(reader, results);
                        }

                        // No count was read, we must count the items in the list.
                        orderBy.TotalRowCount = results.Count;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Same batch as Select_WithCriteriaOrderBy. The difference is that rows are appended to a
        /// List in reader order, so the procedure's row order is kept and repeated ids do not
        /// collide.
        /// </summary>
        public static List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> results = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            using (Command command = transaction.CreateCommand())
            {
                // In the special case where we define no where terms, we substitute a default to create a valid SQL 'WHERE' clause.
                if (whereTerms == null) whereTerms = new WhereTerms();

                // In the special case where we define no order by, we substitute a default to always have valid paging.
                if (orderBy == null)
                {
                    // As in the container version, this default is local and its TotalRowCount
                    // never reaches the caller.
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                // If we are validly paging, we will need the total count, so compare the skip vs the take and count.
                bool shouldCount = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);

                // Bind the dyadic parameters
                whereTerms.BindParameters(command);

                // If we possibly use a date or datetime comparison, we will need to stick a defintion of @Now at the front of the where clause.
                string dateNowDeclaration = string.Empty;
                // Prepended for the same reason as in the container version: the filter text may
                // refer to @Now or @NowDate.
                if (whereTerms.NeedsDateNow()) dateNowDeclaration = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                // Create the first query string.
                string countClause = string.Empty;
                // Counts all matches under the same WHERE text; the OFFSET in the id query does
                // not limit it.
                if (shouldCount) countClause = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS] {0};", whereTerms);
                // Identical batch text to the container version; only the collection filled from
                // the reader differs.
                string query = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclaration, countClause);
                query = transaction.Connection.Database.AdjustCollation(query);
                using (Reader reader = command.ExecuteQuery(query))
                {
                    if (shouldCount)
                    {
                        // Only if we specified a Skip and Take, read the total count.
                        if (reader.HasRows && reader.Read())
                        {
                            // The count result set holds one BIGINT in its first column.
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        // With no second result set, or an empty one, the empty list is returned
                        // with the count already recorded.
                        if (!reader.NextResult() || !reader.HasRows) return results;
                        Read(reader, results);
                    }
                    else
                    {
                        // Single result set case; TotalRowCount then becomes the list's length.
                        if (reader.HasRows)
                        {
                            Read(reader, results);
                        }

                        // No count was read, we must count the items in the list.
                        orderBy.TotalRowCount = results.Count;
                    }
                }
            }
            return results;
        }
        /// <summary>
        /// Creates the default OrderByTerms here, before delegating. The TotalRowCount written by
        /// SelectList_WithCriteriaOrderBy then lands on an object this method still holds and can
        /// copy into the EnhancedList.
        /// </summary>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                // The parameterless constructor sets Skip 0 and Take int.MaxValue, so this default
                // gives an ORDER BY on _Id with no paging and no count query.
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }
            // whereTerms may still be null here; the delegate substitutes an empty filter.
            List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> plainResult = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
            // EnhancedList takes the list instance itself rather than a copy, and the object
            // initializer adds the total after construction.
            return new EnhancedList(plainResult) { TotalRowCount = orderBy.TotalRowCount };
        }

        /// <summary>
        /// Combines a caller filter with a free-text search over the given indexed columns and
        /// returns an EnhancedList with its total. A row passes the search if at least one column
        /// contains every search term. The search is AND-ed with the caller's filter.
        /// </summary>
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            // Search any beginning, ending or comma separated parts of the criteria per column.
            Regex re = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
            // Each match is either a run of characters that are neither whitespace nor a double
            // quote, or the text between a pair of quotes. For the input pipe "red valve" 2in the
            // terms are pipe, red valve and 2in. The input a,b stays one term, and an empty pair
            // of quotes gives an empty term that is skipped later. A null criteria makes
            // Regex.Matches throw ArgumentNullException.
            List<string> terms = (from System.Text.RegularExpressions.Match m in re.Matches(criteria) where m.Groups["match"].Success select m.Groups["match"].Value).ToList();
            // Columns are OR-ed: a row matches if any one column satisfies its own inner group.
            WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
            foreach (IndexedSQLColumns column in searchColumns)
            {
                // Terms within one column are AND-ed, so that column must contain every term. For
                // Description with the terms pipe and valve, Description must contain both
                // substrings.
                WhereTerms columnSearch = new WhereTerms(DyadicOperator.And);
                foreach (string term in terms.Where(x => !string.IsNullOrEmpty(x)))
                {
                    // This overload sets CaseSensitive to false for each Contains term.
                    columnSearch.Add(column, ComparisonOperator.Contains, term);
                }
                // A column with no usable terms still adds an empty inner group; with no usable
                // terms at all the search is left out below.
                searchTerms.Add(columnSearch);
            }

            // The caller's filter and the search are AND-ed, so the search can only narrow the
            // caller's result.
            WhereTerms allTerms = new WhereTerms(DyadicOperator.And);
            // An empty WhereTerms renders as an empty string, so testing ToString().Length skips a
            // caller filter that holds no terms or groups.
            if (whereTerms != null && whereTerms.ToString().Length > 0) allTerms.Add(whereTerms);
            // The search group is added only when there is at least one column and one non-empty
            // term. Otherwise only the caller's filter applies, and with neither, allTerms is
            // empty and every row qualifies.
            if (searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x))) allTerms.Add(searchTerms);

            // orderBy may be null. The enhanced select then orders by _Id, and the result's
            // TotalRowCount still holds the number of rows.
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, allTerms, orderBy);
        }

        /// <summary>
        /// Looks up the primary key for a Row_ID with inline SQL rather than a procedure.
        /// </summary>
        public static Guid Get_Id(Transaction transaction, string rowId)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);
                // The scalar is unboxed straight to Guid, so the query must yield a
                // uniqueidentifier value for the cast to succeed.
                return (Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS] WHERE [Row_ID] = @Row_ID;");
            }
        }

        /// <summary>
        /// Counts matches with COUNT_BIG, using the same WHERE rendering as the paged queries; a
        /// null or empty filter counts the whole table.
        /// </summary>
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                // In the special case where we define no where terms, we substitute a default to create a valid SQL 'WHERE' clause.
                if (whereTerms == null) whereTerms = new WhereTerms();

                // Bind the dyadic parameters
                whereTerms.BindParameters(command);

                // With an empty filter the format leaves only a blank before the semicolon, which
                // is still valid T-SQL.
                string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS] {0};", whereTerms);
                // Unlike the paged queries, the @Now declarations are prepended after the query is
                // built, which gives the same order in the batch.
                if (whereTerms.NeedsDateNow()) query = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                query = transaction.Connection.Database.AdjustCollation(query);
                // COUNT_BIG returns a BIGINT, so the scalar unboxes to long. A direct cast to int
                // would throw InvalidCastException.
                return (long)command.ExecuteScalar(query);
            }
        }

        /// <summary>
        /// Answers whether any row matches the filter, without loading rows or counting them.
        /// </summary>
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                // In the special case where we define no where terms, we substitute a default to create a valid SQL 'WHERE' clause.
                if (whereTerms == null) whereTerms = new WhereTerms();

                // Bind the dyadic parameters
                whereTerms.BindParameters(command);

                // EXISTS can stop at the first matching row, and both branches return a CAST bit,
                // so the batch always yields exactly one scalar.
                string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow()) query = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                query = transaction.Connection.Database.AdjustCollation(query);
                // The bit comes back as a boxed bool for the unboxing cast.
                return (bool)command.ExecuteScalar(query);
            }
        }
        
        /// <summary>
        /// Instance access to the static column list, for code that holds an object rather than the
        /// type.
        /// </summary>
        public string[] SQLColumnNamesList
        {
            get { return SQLColumnNames; }
        }
        /// <summary>
        /// Holds 27 names in the same order as the SQLColumns enum and the columns Read consumes,
        /// from _Id at index 0 to _AttachmentsCount at index 26. Reordering one of these three
        /// without the others breaks the positional reads.
        /// </summary>
        public static string[] SQLColumnNames { get; } = new string[] {"_Id", "_RowVersion", "Material_Index", "Field_Report_Index", "Ticket_Number", "Received_Time", "Quantity", "Quantity_UOM", "Description", "Purchase_Order", "FR_MAT_UD_Txt", "FR_MAT_UD_Dt", "FR_MAT_UD_Chk", "FR_MAT_UD_Num", "Operator_Stamp", "Date_Stamp", "Time_Stamp", "Row_ID", "Row_Version", "Material_Notes", "Freight_Company_Contact_ID", "Freight_Company_Contact_Name", "Purchased_From_Contact_ID", "Purchased_From_Contact_Name", "Received_By_Contact_ID", "Received_By_Contact_Name", "_AttachmentsCount"};
        /// <summary>
        /// Turns a PascalCase alias into its column name; for example, FRMATUDTxt becomes
        /// FR_MAT_UD_Txt. The match is case-sensitive.
        /// </summary>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            switch (mobilePropertyName)
            {
                case "MaterialIndex" : return "Material_Index";
                case "FieldReportIndex" : return "Field_Report_Index";
                case "TicketNumber" : return "Ticket_Number";
                case "ReceivedTime" : return "Received_Time";
                case "QuantityUOM" : return "Quantity_UOM";
                case "PurchaseOrder" : return "Purchase_Order";
                case "FRMATUDTxt" : return "FR_MAT_UD_Txt";
                case "FRMATUDDt" : return "FR_MAT_UD_Dt";
                case "FRMATUDChk" : return "FR_MAT_UD_Chk";
                case "FRMATUDNum" : return "FR_MAT_UD_Num";
                case "OperatorStamp" : return "Operator_Stamp";
                case "DateStamp" : return "Date_Stamp";
                case "TimeStamp" : return "Time_Stamp";
                case "MaterialNotes" : return "Material_Notes";
                case "FreightCompanyContactID" : return "Freight_Company_Contact_ID";
                case "FreightCompanyContactName" : return "Freight_Company_Contact_Name";
                case "PurchasedFromContactID" : return "Purchased_From_Contact_ID";
                case "PurchasedFromContactName" : return "Purchased_From_Contact_Name";
                case "ReceivedByContactID" : return "Received_By_Contact_ID";
                case "ReceivedByContactName" : return "Received_By_Contact_Name";
            }
            // Names with no case, such as Quantity, Description, Row_ID or a column name itself,
            // are returned unchanged. The result is therefore not checked to be a real column.
            return mobilePropertyName;
        }
        /// <summary>
        /// Returns true only for the 16 names listed. _Id, although it is in IndexedSQLColumns,
        /// falls through to false, as do unknown names. The input may be an alias or a column name
        /// because it is mapped first: PurchaseOrder maps to Purchase_Order and gives true, while
        /// OperatorStamp gives false.
        /// </summary>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            string transposedSqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            switch (transposedSqlColumnName)
            {
                case "Row_ID": return true;
                case "Material_Index": return true;
                case "Field_Report_Index": return true;
                case "Ticket_Number": return true;
                case "Received_Time": return true;
                case "Quantity": return true;
                case "Quantity_UOM": return true;
                case "Description": return true;
                case "Purchase_Order": return true;
                case "FR_MAT_UD_Txt": return true;
                case "FR_MAT_UD_Dt": return true;
                case "FR_MAT_UD_Chk": return true;
                case "FR_MAT_UD_Num": return true;
                case "Freight_Company_Contact_Name": return true;
                case "Purchased_From_Contact_Name": return true;
                case "Received_By_Contact_Name": return true;
            }
            return false;
        }

        /// <summary>
        /// Fills item from 27 consecutive columns of the reader's current row, starting at
        /// columnIndex and in SQLColumnNames order, and leaves columnIndex just past them; for
        /// example, 0 becomes 27. Taking the index by ref lets a caller read this entity out of a
        /// wider row and carry on at the next column. The reader must already be on a row.
        /// </summary>
        public static void Read(Reader reader, PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item, ref int columnIndex)
        {
            // _Id and _RowVersion are read without a DBNull test, so these two columns must always
            // hold values.
            item._Id = reader.GetGuid(columnIndex++);
            // The binary row version is requested with a length of 8.
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            // Each nullable column follows the same pattern: test for DBNull at the current index,
            // read the value or assign null, then advance. The increment sits after the if/else so
            // both branches move on by exactly one column.
            if (!reader.IsDBNull(columnIndex))
            {
                // Assigning through the property runs the setter, so loading also stamps
                // _Modified, and for string columns it applies the length limits.
                item.Material_Index = reader.GetInt32(columnIndex);
            }
            else
            {
                item.Material_Index = null;
            }
            // Leaving out one increment would shift every later column onto the wrong property and
            // typed getter.
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Field_Report_Index = reader.GetInt32(columnIndex);
            }
            else
            {
                item.Field_Report_Index = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Ticket_Number = reader.GetString(columnIndex);
            }
            else
            {
                item.Ticket_Number = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Received_Time = reader.GetString(columnIndex);
            }
            else
            {
                item.Received_Time = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Quantity = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.Quantity = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Quantity_UOM = reader.GetString(columnIndex);
            }
            else
            {
                item.Quantity_UOM = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Description = reader.GetString(columnIndex);
            }
            else
            {
                item.Description = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Purchase_Order = reader.GetString(columnIndex);
            }
            else
            {
                item.Purchase_Order = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.FR_MAT_UD_Txt = reader.GetString(columnIndex);
            }
            else
            {
                item.FR_MAT_UD_Txt = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                // The DATETIME2 column is read with GetDateTime into the nullable DateTime.
                item.FR_MAT_UD_Dt = reader.GetDateTime(columnIndex);
            }
            else
            {
                item.FR_MAT_UD_Dt = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                // The BIT column is read with GetBoolean; DBNull becomes null rather than false.
                item.FR_MAT_UD_Chk = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.FR_MAT_UD_Chk = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.FR_MAT_UD_Num = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.FR_MAT_UD_Num = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Operator_Stamp = reader.GetString(columnIndex);
            }
            else
            {
                item.Operator_Stamp = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Date_Stamp = reader.GetDateTime(columnIndex);
            }
            else
            {
                item.Date_Stamp = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                // The TIME column is read through GetTimespan into the nullable TimeSpan.
                item.Time_Stamp = reader.GetTimespan(columnIndex);
            }
            else
            {
                item.Time_Stamp = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Row_ID = reader.GetString(columnIndex);
            }
            else
            {
                item.Row_ID = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Row_Version = reader.GetString(columnIndex);
            }
            else
            {
                item.Row_Version = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Material_Notes = reader.GetString(columnIndex);
            }
            else
            {
                item.Material_Notes = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Freight_Company_Contact_ID = reader.GetString(columnIndex);
            }
            else
            {
                item.Freight_Company_Contact_ID = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Freight_Company_Contact_Name = reader.GetString(columnIndex);
            }
            else
            {
                item.Freight_Company_Contact_Name = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Purchased_From_Contact_ID = reader.GetString(columnIndex);
            }
            else
            {
                item.Purchased_From_Contact_ID = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Purchased_From_Contact_Name = reader.GetString(columnIndex);
            }
            else
            {
                item.Purchased_From_Contact_Name = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Received_By_Contact_ID = reader.GetString(columnIndex);
            }
            else
            {
                item.Received_By_Contact_ID = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Received_By_Contact_Name = reader.GetString(columnIndex);
            }
            else
            {
                item.Received_By_Contact_Name = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item._AttachmentsCount = reader.GetInt32(columnIndex);
            }
            else
            {
                item._AttachmentsCount = null;
            }
            columnIndex++;

            // Enrolling comes last, so the transaction receives the item after every field,
            // including _Id, has been set.
            reader.Command.Transaction.EnrollRecord(item);
        }

        /// <summary>
        /// Convenience overload for a single item that starts at column 0. The caller must already
        /// have positioned the reader with reader.Read(), as SelectOne_By_Id does.
        /// </summary>
        public static void Read(Reader reader, PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        /// <summary>
        /// Drains the reader: each row becomes a new item tied to the transaction's database, keyed
        /// by its _Id. The container's Add sets its own flag, so the flag is cleared once after the
        /// loop.
        /// </summary>
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item = new PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS();
                // Database is assigned before the fields are read, so it is already in place when
                // Read enrolls the item.
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                // item._Id converts implicitly to PrimaryKey. A second row with the same _Id
                // throws from the dictionary's Add, leaving the rows read so far in the container.
                result.Add(item._Id, item);
            }
            result._Dirty = false; // Things that were modified from the database should not cause the container to save.
        }
        /// <summary>
        /// Same loop as the container overload, but it keeps reader order and repeated ids, and
        /// there is no container flag to reset.
        /// </summary>
        public static void Read(Reader reader, List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item = new PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        /// <summary>
        /// Typed key wrapping a Guid, used as the container's dictionary key. Its conversions let a
        /// Guid, a key or an item be used where a key is expected.
        /// </summary>
        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.PrimaryKey other) : base(other) { }
            public PrimaryKey(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item) : base(item) { }
            public PrimaryKey(Guid id) : base(id) { }

            /// <summary>
            /// Lets a bare Guid be passed wherever a PrimaryKey is expected, such as the
            /// container's Remove.
            /// </summary>
            public static implicit operator PrimaryKey(Guid id)
            {
                return new PrimaryKey(id);
            }
            /// <summary>
            /// Returns key.Id; the operator reads the member without a null check.
            /// </summary>
            public static implicit operator Guid(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.PrimaryKey key)
            {
                return key.Id;
            }
            /// <summary>
            /// Builds the key from item._Id only, so two item objects with the same _Id yield keys
            /// over the same Guid.
            /// </summary>
            public static implicit operator PrimaryKey (PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item)
            {
                return new PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.PrimaryKey(item._Id);
            }
        }

        /// <summary>
        /// A container class that stores a SortedDictionary with an easier API.
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.PrimaryKey, PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>
        {
            public PrimaryKeyContainer() { }

            /// <summary>
            /// Returns the values as a new list in the dictionary's key order; changing that list
            /// does not change the container.
            /// </summary>
            public List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> ToList()
            {
                return this.Values.ToList();
            }

            /// <summary>
            /// No query in this class sets this; the paged queries report totals through
            /// OrderByTerms.TotalRowCount.
            /// </summary>
            public int? TotalCount { get; set; }

            /// <summary>
            /// Container-level flag for additions, removals and clears, kept separate from each
            /// item's own _Dirty flag.
            /// </summary>
            private bool _dirty = false;
            /// <summary>
            /// Items taken out by Clear or Remove are collected here, so taking them out of the
            /// dictionary does not lose track of them.
            /// </summary>
            private List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> _deleted = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            /// <summary>
            /// Reports true if any contained item reports _Dirty, checked one by one until the
            /// first hit, or if the container flag is set. Setting false clears only the container
            /// flag, so an edited item still keeps the container dirty.
            /// </summary>
            public bool _Dirty
            {
                get
                {
                    foreach (PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS value in this.Values)
                    {
                        if (value._Dirty) return true;
                    }
                    return _dirty;
                }
                set { _dirty = value; }
            }

            /// <summary>
            /// Enrolls every contained item in the given transaction through the same EnrollRecord
            /// call Read uses.
            /// </summary>
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS value in this.Values)
                {
                    transaction.EnrollRecord(value);
                }
            }

            /// <summary>
            /// These members hide rather than override the SortedDictionary ones. The flag and
            /// deleted-list bookkeeping therefore happen only when the call is made through a
            /// PrimaryKeyContainer reference.
            /// </summary>
            public void Add(PrimaryKey key, PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item)
            {
                // base.Add throws on a duplicate key before the flag is set, so a failed add
                // leaves the flag as it was.
                base.Add(key, item);
                _dirty = true;
            }
            public void Add(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item)
            {
                // Derives the key from the item's _Id, so the item must have its _Id set before it
                // is added.
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }
            /// <summary>
            /// Values are copied into the deleted list before base.Clear empties the dictionary;
            /// reversing those two steps would record nothing.
            /// </summary>
            public void Clear()
            {
                _deleted.AddRange(Values);
                _dirty = true;
                base.Clear();
            }
            public bool Remove(PrimaryKey key)
            {
                // Removing an unknown key returns false.
                if (!ContainsKey(key)) return false;
                // The item is captured before removal for the same reason. The ContainsKey check
                // above keeps an unknown key from throwing in the indexer.
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }

        /// <summary>
        /// Casts the given values actual C# data types according to what the column represents.
        /// For example, all date properties get cast to DateTime types
        /// </summary>
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            // Converts each value separately with the Convert method for the column's type; for
            // example, the string 12 for Material_Index becomes the int 12. A null value becomes
            // 0, false or DateTime.MinValue in the numeric, flag and date cases. A string that
            // does not parse throws FormatException.
            List<object> CastedValues = new List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Material_Index: CastedValues.Add(Convert.ToInt32(value)); break;
                    case IndexedSQLColumns.Field_Report_Index: CastedValues.Add(Convert.ToInt32(value)); break;
                    case IndexedSQLColumns.Ticket_Number: CastedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Received_Time: CastedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Quantity: CastedValues.Add(Convert.ToDecimal(value)); break;
                    case IndexedSQLColumns.Quantity_UOM: CastedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Description: CastedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Purchase_Order: CastedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.FR_MAT_UD_Txt: CastedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.FR_MAT_UD_Dt: CastedValues.Add(Convert.ToDateTime(value)); break;
                    case IndexedSQLColumns.FR_MAT_UD_Chk: CastedValues.Add(Convert.ToBoolean(value)); break;
                    case IndexedSQLColumns.FR_MAT_UD_Num: CastedValues.Add(Convert.ToDecimal(value)); break;
                    case IndexedSQLColumns.Row_ID: CastedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Freight_Company_Contact_Name: CastedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Purchased_From_Contact_Name: CastedValues.Add(Convert.ToString(value)); break;
                    case IndexedSQLColumns.Received_By_Contact_Name: CastedValues.Add(Convert.ToString(value)); break;
                    // _Id has no case here, so its values pass through as given, without a Guid
                    // conversion.
                    default: CastedValues.Add(value); break;
                }
            }
            return CastedValues.ToArray();
        }
        /// <summary>
        /// Covers every column, including those missing from the indexed version. Only _RowVersion
        /// has no case and passes through unchanged.
        /// </summary>
        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            List<object> CastedValues = new List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    // _Id and Time_Stamp parse the value's text, so a null value throws
                    // NullReferenceException at ToString instead of getting a default as the
                    // Convert cases do.
                    case SQLColumns._Id: CastedValues.Add(Guid.Parse(value.ToString())); break;
                    case SQLColumns.Material_Index: CastedValues.Add(Convert.ToInt32(value)); break;
                    case SQLColumns.Field_Report_Index: CastedValues.Add(Convert.ToInt32(value)); break;
                    case SQLColumns.Ticket_Number: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Received_Time: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Quantity: CastedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Quantity_UOM: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Description: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Purchase_Order: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.FR_MAT_UD_Txt: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.FR_MAT_UD_Dt: CastedValues.Add(Convert.ToDateTime(value)); break;
                    case SQLColumns.FR_MAT_UD_Chk: CastedValues.Add(Convert.ToBoolean(value)); break;
                    case SQLColumns.FR_MAT_UD_Num: CastedValues.Add(Convert.ToDecimal(value)); break;
                    case SQLColumns.Operator_Stamp: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Date_Stamp: CastedValues.Add(Convert.ToDateTime(value)); break;
                    // TimeSpan.Parse reads text such as 07:30:00 as seven and a half hours.
                    case SQLColumns.Time_Stamp: CastedValues.Add(TimeSpan.Parse(value.ToString())); break;
                    case SQLColumns.Row_ID: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Row_Version: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Material_Notes: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Freight_Company_Contact_ID: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Freight_Company_Contact_Name: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Purchased_From_Contact_ID: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Purchased_From_Contact_Name: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Received_By_Contact_ID: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Received_By_Contact_Name: CastedValues.Add(Convert.ToString(value)); break;
                    case SQLColumns._AttachmentsCount: CastedValues.Add(Convert.ToInt32(value)); break;
                    default: CastedValues.Add(value); break;
                }
            }
            return CastedValues.ToArray();
        }
        /// <summary>
        /// Holds one Column descriptor per table column, giving its name and SQL data type. For
        /// bounded strings it also gives the same length that the matching setter enforces.
        /// </summary>
        public class ColumnInformation
        {
            public readonly static Column _Id = new Column("_Id", Datatype.UniqueIdentifier);
            public readonly static Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary);
            public readonly static Column Material_Index = new Column("Material_Index", Datatype.Int, true);
            public readonly static Column Field_Report_Index = new Column("Field_Report_Index", Datatype.Int, true);
            public readonly static Column Ticket_Number = new Column("Ticket_Number", Datatype.NVarchar, true, 0, 55);
            public readonly static Column Received_Time = new Column("Received_Time", Datatype.NVarchar, true, 0, 55);
            public readonly static Column Quantity = new Column("Quantity", Datatype.Decimal, true);
            public readonly static Column Quantity_UOM = new Column("Quantity_UOM", Datatype.NVarchar, true, 0, 25);
            public readonly static Column Description = new Column("Description", Datatype.NVarchar, true, 0, 55);
            public readonly static Column Purchase_Order = new Column("Purchase_Order", Datatype.NVarchar, true, 0, 55);
            public readonly static Column FR_MAT_UD_Txt = new Column("FR_MAT_UD_Txt", Datatype.NVarchar, true, 0, 105);
            public readonly static Column FR_MAT_UD_Dt = new Column("FR_MAT_UD_Dt", Datatype.DateTime2, true);
            public readonly static Column FR_MAT_UD_Chk = new Column("FR_MAT_UD_Chk", Datatype.Bit, true);
            public readonly static Column FR_MAT_UD_Num = new Column("FR_MAT_UD_Num", Datatype.Decimal, true);
            public readonly static Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true, 0, 25);
            public readonly static Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, true);
            public readonly static Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true);
            public readonly static Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
            public readonly static Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25);
            /// <summary>
            /// Declared without a length, like the Material_Notes property, which has no length
            /// check.
            /// </summary>
            public readonly static Column Material_Notes = new Column("Material_Notes", Datatype.NVarchar, true);
            public readonly static Column Freight_Company_Contact_ID = new Column("Freight_Company_Contact_ID", Datatype.NVarchar, true, 0, 41);
            public readonly static Column Freight_Company_Contact_Name = new Column("Freight_Company_Contact_Name", Datatype.NVarchar, true, 0, 69);
            public readonly static Column Purchased_From_Contact_ID = new Column("Purchased_From_Contact_ID", Datatype.NVarchar, true, 0, 41);
            public readonly static Column Purchased_From_Contact_Name = new Column("Purchased_From_Contact_Name", Datatype.NVarchar, true, 0, 69);
            public readonly static Column Received_By_Contact_ID = new Column("Received_By_Contact_ID", Datatype.NVarchar, true, 0, 41);
            public readonly static Column Received_By_Contact_Name = new Column("Received_By_Contact_Name", Datatype.NVarchar, true, 0, 69);
            public readonly static Column _AttachmentsCount = new Column("_AttachmentsCount", Datatype.Int, true);
            /// <summary>
            /// Parses the name against SQLColumns and returns its descriptor. An unknown name makes
            /// Enum.Parse throw ArgumentException. Enum.Parse also accepts a numeric string, so 3
            /// resolves to Field_Report_Index, while an out-of-range number such as 99 parses but
            /// then reaches the InvalidOperationException in GetFromEnum.
            /// </summary>
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }
            /// <summary>
            /// Maps each enum value to its static descriptor. Every SQLColumns member has a case,
            /// so the throw is reached only by values outside the enum.
            /// </summary>
            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id: return _Id;
                    case SQLColumns._RowVersion: return _RowVersion;
                    case SQLColumns.Material_Index: return Material_Index;
                    case SQLColumns.Field_Report_Index: return Field_Report_Index;
                    case SQLColumns.Ticket_Number: return Ticket_Number;
                    case SQLColumns.Received_Time: return Received_Time;
                    case SQLColumns.Quantity: return Quantity;
                    case SQLColumns.Quantity_UOM: return Quantity_UOM;
                    case SQLColumns.Description: return Description;
                    case SQLColumns.Purchase_Order: return Purchase_Order;
                    case SQLColumns.FR_MAT_UD_Txt: return FR_MAT_UD_Txt;
                    case SQLColumns.FR_MAT_UD_Dt: return FR_MAT_UD_Dt;
                    case SQLColumns.FR_MAT_UD_Chk: return FR_MAT_UD_Chk;
                    case SQLColumns.FR_MAT_UD_Num: return FR_MAT_UD_Num;
                    case SQLColumns.Operator_Stamp: return Operator_Stamp;
                    case SQLColumns.Date_Stamp: return Date_Stamp;
                    case SQLColumns.Time_Stamp: return Time_Stamp;
                    case SQLColumns.Row_ID: return Row_ID;
                    case SQLColumns.Row_Version: return Row_Version;
                    case SQLColumns.Material_Notes: return Material_Notes;
                    case SQLColumns.Freight_Company_Contact_ID: return Freight_Company_Contact_ID;
                    case SQLColumns.Freight_Company_Contact_Name: return Freight_Company_Contact_Name;
                    case SQLColumns.Purchased_From_Contact_ID: return Purchased_From_Contact_ID;
                    case SQLColumns.Purchased_From_Contact_Name: return Purchased_From_Contact_Name;
                    case SQLColumns.Received_By_Contact_ID: return Received_By_Contact_ID;
                    case SQLColumns.Received_By_Contact_Name: return Received_By_Contact_Name;
                    case SQLColumns._AttachmentsCount: return _AttachmentsCount;
                }
                // Reached only for a value cast from an integer that names no member.
                throw new InvalidOperationException("Unknown SQL column Name");
            }
            /// <summary>
            /// Indexed counterpart used by WhereTerms.Add. It knows only the 17 IndexedSQLColumns
            /// members, so a column such as Operator_Stamp cannot be reached through it.
            /// </summary>
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id: return _Id;
                    case IndexedSQLColumns.Material_Index: return Material_Index;
                    case IndexedSQLColumns.Field_Report_Index: return Field_Report_Index;
                    case IndexedSQLColumns.Ticket_Number: return Ticket_Number;
                    case IndexedSQLColumns.Received_Time: return Received_Time;
                    case IndexedSQLColumns.Quantity: return Quantity;
                    case IndexedSQLColumns.Quantity_UOM: return Quantity_UOM;
                    case IndexedSQLColumns.Description: return Description;
                    case IndexedSQLColumns.Purchase_Order: return Purchase_Order;
                    case IndexedSQLColumns.FR_MAT_UD_Txt: return FR_MAT_UD_Txt;
                    case IndexedSQLColumns.FR_MAT_UD_Dt: return FR_MAT_UD_Dt;
                    case IndexedSQLColumns.FR_MAT_UD_Chk: return FR_MAT_UD_Chk;
                    case IndexedSQLColumns.FR_MAT_UD_Num: return FR_MAT_UD_Num;
                    case IndexedSQLColumns.Row_ID: return Row_ID;
                    case IndexedSQLColumns.Freight_Company_Contact_Name: return Freight_Company_Contact_Name;
                    case IndexedSQLColumns.Purchased_From_Contact_Name: return Purchased_From_Contact_Name;
                    case IndexedSQLColumns.Received_By_Contact_Name: return Received_By_Contact_Name;
                }
                throw new InvalidOperationException("Unknown indexed SQL column Name");
            }
        }
        /// <summary>
        /// Filter term whose column, when given by name or enum, must be one of IndexedSQLColumns.
        /// Those constructors also run CastColumn, so the values reach the base term with the
        /// column's C# type.
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            /// <summary>
            /// The column string is parsed twice, once for the name given to the base and once for
            /// the cast. Parsing turns the text into the enum's spelling, so a numeric string such
            /// as 1 becomes Material_Index. An unknown or non-indexed name throws
            /// ArgumentException.
            /// </summary>
            public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns),column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column),values)) { }
            public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
            /// <summary>
            /// Enum form: no parsing is needed, and the values are still cast for that column.
            /// </summary>
            public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
            /// <summary>
            /// The Column overload skips CastColumn and passes the values untouched. WhereTerms.Add
            /// uses this constructor, so values added there arrive exactly as the caller supplied
            /// them.
            /// </summary>
            public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values) { }
        }
        
        /// <summary>
        /// Columns allowed in name-based filters: _Id plus the 16 columns IsPropertyIndexedInSQL
        /// reports. The integer values count from 0 in this order, which matters when Enum.Parse is
        /// given a numeric string.
        /// </summary>
        public enum IndexedSQLColumns
        {
            _Id
            , Material_Index
            , Field_Report_Index
            , Ticket_Number
            , Received_Time
            , Quantity
            , Quantity_UOM
            , Description
            , Purchase_Order
            , FR_MAT_UD_Txt
            , FR_MAT_UD_Dt
            , FR_MAT_UD_Chk
            , FR_MAT_UD_Num
            , Row_ID
            , Freight_Company_Contact_Name
            , Purchased_From_Contact_Name
            , Received_By_Contact_Name
        }
        /// <summary>
        /// Lists every table column in result order. This order matches SQLColumnNames and the
        /// positional reads in Read, so its members must not be reordered on their own.
        /// </summary>
        public enum SQLColumns
        {
            _Id
            , _RowVersion
            , Material_Index
            , Field_Report_Index
            , Ticket_Number
            , Received_Time
            , Quantity
            , Quantity_UOM
            , Description
            , Purchase_Order
            , FR_MAT_UD_Txt
            , FR_MAT_UD_Dt
            , FR_MAT_UD_Chk
            , FR_MAT_UD_Num
            , Operator_Stamp
            , Date_Stamp
            , Time_Stamp
            , Row_ID
            , Row_Version
            , Material_Notes
            , Freight_Company_Contact_ID
            , Freight_Company_Contact_Name
            , Purchased_From_Contact_ID
            , Purchased_From_Contact_Name
            , Received_By_Contact_ID
            , Received_By_Contact_Name
            , _AttachmentsCount
        }
        /// <summary>
        /// A group of terms joined by one operator, with nested groups that may use another
        /// operator, so AND/OR trees can be rendered. BindParameters walks the same tree to bind
        /// the parameters.
        /// </summary>
        public class WhereTerms : List<WhereTerm>
        {
            /// <summary>
            /// Joining operator for this group only; nested groups keep their own operator.
            /// </summary>
            private DyadicOperator dyadic = DyadicOperator.And;
            /// <summary>
            /// Nested groups are kept apart from the direct terms and are always rendered after
            /// them, whatever order Add was called in.
            /// </summary>
            private List<WhereTerms> innerTerms = new List<WhereTerms>();
            
            public WhereTerms() { }
            /// <summary>
            /// The string form relies on an explicit conversion defined on DyadicOperator.
            /// </summary>
            public WhereTerms(string dyadicOperator)
            {
                this.dyadic = (DyadicOperator)dyadicOperator;
            }
            public WhereTerms(DyadicOperator dyadicOperator)
            {
                this.dyadic = dyadicOperator;
            }

            public void Add(string columnName, string op, params object[] values)
            {
                // All string-column overloads resolve the column through IndexedSQLColumns, so a
                // name outside that enum throws ArgumentException. Those without a flag default
                // caseSensitive to false.
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
            }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }
            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
            }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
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
            /// <summary>
            /// Every term overload ends here: the column's descriptor comes from ColumnInformation
            /// and the term is built with the Column constructor.
            /// </summary>
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                // CaseSensitive is set through an object initializer after construction.
                WhereTerm wt = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values) { CaseSensitive = caseSensitive };
                base.Add(wt);
            }
            /// <summary>
            /// Nests a whole group, which is joined to this group's other entries with this group's
            /// operator. An OR group holding b and c inside an AND group with a gives a AND (b OR
            /// c).
            /// </summary>
            public void Add(WhereTerms inner)
            {
                this.innerTerms.Add(inner);
            }

            /// <summary>
            /// Adds one OR group with a Contains test for each listed column, all on the same
            /// criteria string, nested into this group. With no columns the group is empty but is
            /// still added.
            /// </summary>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                WhereTerms search = new WhereTerms(DyadicOperator.Or);
                foreach(IndexedSQLColumns column in columns)
                {
                    search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(search);
            }
            /// <summary>
            /// Each name goes through the string Add overload. A non-indexed name throws partway,
            /// before this.Add, so the partly built local group is discarded and this group is
            /// unchanged.
            /// </summary>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms search = new WhereTerms(DyadicOperator.Or);
                foreach (string column in columns)
                {
                    search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(search);
            }
            /// <summary>
            /// Same as SearchColumns over every IndexedSQLColumns member, _Id included.
            /// </summary>
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms search = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(search);
            }

            /// <summary>
            /// Renders WHERE around CreateClause, so callers can drop the result straight into the
            /// query text.
            /// </summary>
            public override string ToString()
            {
                // Returning an empty string for no terms and no groups is what lets the queries
                // omit the WHERE keyword entirely.
                if (Count == 0 && innerTerms.Count == 0) return string.Empty;
                return string.Format("WHERE (({0}))", CreateClause());
            }
            /// <summary>
            /// Renders direct terms, then nested groups, joining the entries with this group's
            /// operator and wrapping the whole in double parentheses. Terms t1 and t2 under
            /// operator op give ((t1) op (t2)); a nested group contributes its own parenthesised
            /// clause as one entry.
            /// </summary>
            public string CreateClause()
            {
                List<string> terms = new List<string>();
                foreach (WhereTerm term in this)
                {
                    terms.Add(term.ToString());
                }
                foreach (WhereTerms term in innerTerms)
                {
                    terms.Add(term.CreateClause());
                }
                // With a single entry the join adds no operator, so the result is just ((t1)).
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
            }
            /// <summary>
            /// Binds the parameters of every term, recursing into nested groups in the same order
            /// CreateClause renders them.
            /// </summary>
            public void BindParameters(Command command)
            {
                foreach(WhereTerm value in this)
                {
                    value.BindParameters(command);
                }
                foreach(WhereTerms term in innerTerms)
                {
                    term.BindParameters(command);
                }
            }
            public bool NeedsDateNow()
            {
                foreach (WhereTerm term in this)
                {
                    if (term.NeedsDateNowDeclaration()) return true;
                }
                foreach (WhereTerms term in innerTerms)
                {
                    if (term.NeedsDateNow()) return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Sort term that checks its column against SQLColumns, so any table column may be used for
        /// ordering, not only the indexed ones.
        /// </summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            /// <summary>
            /// An unknown column name throws ArgumentException from Enum.Parse; the enum's spelling
            /// is what reaches the base term.
            /// </summary>
            public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
            public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
        }
        /// <summary>
        /// Ordered list of sort terms that also carries the paging window and, after a query, the
        /// total match count.
        /// </summary>
        public class OrderByTerms : List<OrderByTerm>
        {
            /// <summary>
            /// These defaults mean no paging: Skip 0 and Take int.MaxValue are exactly the pair the
            /// query methods compare against when deciding whether to count.
            /// </summary>
            public OrderByTerms()
            {
                this.Skip = 0;
                this.Take = int.MaxValue;
                this.TotalRowCount = 0;
            }
            /// <summary>
            /// Paging constructor. Take can only be set here because its setter is protected.
            /// </summary>
            public OrderByTerms(int skip, int take)
            {
                this.Skip = skip;
                this.Take = take;
            }
            public int Skip { get; set; }
            /// <summary>
            /// Any value other than int.MaxValue, together with Skip, turns on both the OFFSET
            /// clause and the count query.
            /// </summary>
            public int Take { get; protected set; }
            /// <summary>
            /// Output filled by the query methods: the total match count when paging, otherwise the
            /// number of rows returned.
            /// </summary>
            public long TotalRowCount { get; set; }
            /// <summary>
            /// The column-name overload without a direction sorts ascending.
            /// </summary>
            public void Add(string columnName)
            {
                this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }
            public void Add(string columnName, string direction)
            {
                this.Add(new OrderByTerm(columnName, direction));
            }
            /// <summary>
            /// The direction text defaults to ASC and is handed to the term unchanged.
            /// </summary>
            public void Add(SQLColumns column, string direction = "ASC")
            {
                this.Add(new OrderByTerm(column, direction));
            }
            public void Add(string columnName, Sage.SQL.OrderByDirection direction)
            {
                this.Add(new OrderByTerm(columnName, direction));
            }
            public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
            {
                this.Add(new OrderByTerm(column, direction));
            }
            /// <summary>
            /// Renders the ORDER BY list joined with commas. An empty list renders nothing, so
            /// paging needs at least one term.
            /// </summary>
            public override string ToString()
            {
                if (Count == 0) return string.Empty;
                string output = string.Format("ORDER BY {0}", string.Join(", ", this));
                // The OFFSET tail is added only in this non-empty branch. With Skip 40 and Take 20
                // it reads OFFSET 40 ROWS FETCH NEXT 20 ROWS ONLY; with the defaults no tail is
                // added.
                if (this.Skip != 0 || this.Take != int.MaxValue) output += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                return output;
            }
        }
        /// <summary>
        /// Table reference built from a name.
        /// </summary>
        public class SubTable : Sage.SQL.Table
        {
            public SubTable(string name) : base(name) { }

            /// <summary>
            /// The implicit conversion lets a plain table name be passed where a SubTable is
            /// expected.
            /// </summary>
            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }

        /// <summary>
        /// List wrapper that adds TotalRowCount, so a paged result carries both the rows on this
        /// page, given by Count, and the total number of matches. Its members forward to the inner
        /// list.
        /// </summary>
        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            /// <summary>
            /// readonly only fixes the reference after construction; the list contents stay
            /// mutable. The List constructor overload replaces this default with the caller's
            /// instance.
            /// </summary>
            public readonly List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> list = new List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>();
            public EnhancedList() { }
            /// <summary>
            /// A negative capacity makes the List setter throw ArgumentOutOfRangeException.
            /// </summary>
            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }
            /// <summary>
            /// Stores the given list itself, so later changes made through either reference are
            /// seen by both.
            /// </summary>
            public EnhancedList(List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> other)
            {
                list = other;
            }

            /// <summary>
            /// Adding items does not change TotalRowCount.
            /// </summary>
            public void Add(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item)
            {
                list.Add(item);
            }

            public void AddRange(IEnumerable<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> items)
            {
                list.AddRange(items);
            }

            /// <summary>
            /// BinarySearch assumes the list is already sorted by the comparer in use; on unsorted
            /// data the returned index has no meaning.
            /// </summary>
            public int BinarySearch(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item)
            {
                return list.BinarySearch(item);
            }

            public int BinarySearch(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item, IComparer<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            public int BinarySearch(int index, int count, PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item, IComparer<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> comparer)
            {
                return list.BinarySearch(index, count, item, comparer);
            }

            /// <summary>
            /// Forwards to the inner list's capacity; setting it below Count throws.
            /// </summary>
            public int Capacity
            {
                get
                {
                    return list.Capacity;
                }

                set
                {
                    list.Capacity = value;
                }
            }

            /// <summary>
            /// Empties the rows but leaves TotalRowCount as it was.
            /// </summary>
            public void Clear()
            {
                list.Clear();
            }

            public bool Contains(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item)
            {
                return list.Contains(item);
            }

            public void CopyTo(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS[] array)
            {
                list.CopyTo(array);
            }

            public void CopyTo(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            public void CopyTo(int index, PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS[] array, int arrayIndex, int count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }

            /// <summary>
            /// Number of rows held here. On a paged result it is at most Take and may be smaller
            /// than TotalRowCount.
            /// </summary>
            public int Count
            {
                get
                {
                    return list.Count;
                }
            }

            /// <summary>
            /// Predicate searches run over the rows on this page only, not over every match in the
            /// table.
            /// </summary>
            public bool Exists(Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.Exists(match);
            }

            /// <summary>
            /// Returns the first matching row, or null when none matches.
            /// </summary>
            public PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS Find(Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.Find(match);
            }

            public List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> FindAll(Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.FindAll(match);
            }

            public int FindIndex(Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.FindIndex(match);
            }

            public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.FindIndex(startIndex, match);
            }

            public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            public PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS FindLast(Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.FindLast(match);
            }

            public int FindLastIndex(Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.FindLastIndex(match);
            }

            public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            public void ForEach(Action<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> action)
            {
                list.ForEach(action);
            }

            /// <summary>
            /// Returning the List enumerator lets foreach work on EnhancedList by pattern, even
            /// though the class implements no collection interface.
            /// </summary>
            public List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            /// <summary>
            /// Returns a new list over the range rather than an EnhancedList, so TotalRowCount is
            /// not carried along.
            /// </summary>
            public List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            public int IndexOf(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item)
            {
                return list.IndexOf(item);
            }

            public int IndexOf(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item, int index)
            {
                return list.IndexOf(item, index);
            }

            public int IndexOf(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

            /// <summary>
            /// Inserts into the inner list; the index must lie between 0 and Count.
            /// </summary>
            public void Insert(int index, PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item)
            {
                list.Insert(index, item);
            }

            public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> collection)
            {
                list.InsertRange(index, collection);
            }

            public int LastIndexOf(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item)
            {
                return list.LastIndexOf(item);
            }

            public int LastIndexOf(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item, int index)
            {
                return list.LastIndexOf(item, index);
            }

            public int LastIndexOf(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

            /// <summary>
            /// Removes the first occurrence according to the list's equality test.
            /// </summary>
            public bool Remove(PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS item)
            {
                return list.Remove(item);
            }

            /// <summary>
            /// Returns how many rows were removed; TotalRowCount is not adjusted.
            /// </summary>
            public int RemoveAll(Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.RemoveAll(match);
            }

            public void RemoveAt(int index)
            {
                list.RemoveAt(index);
            }

            public void RemoveRange(int index, int count)
            {
                list.RemoveRange(index, count);
            }

            public void Reverse()
            {
                list.Reverse();
            }

            public void Reverse(int index, int count)
            {
                list.Reverse(index, count);
            }

            /// <summary>
            /// Sort with no comparer uses the default comparer for the item type.
            /// </summary>
            public void Sort()
            {
                list.Sort();
            }

            public void Sort(Comparison<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> comparison)
            {
                list.Sort(comparison);
            }

            public void Sort(IComparer<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> comparer)
            {
                list.Sort(comparer);
            }

            public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> comparer)
            {
                list.Sort(index, count, comparer);
            }

            /// <summary>
            /// Copies the rows into a new array; later list changes do not affect it.
            /// </summary>
            public PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS[] ToArray()
            {
                return list.ToArray();
            }

            public void TrimExcess()
            {
                list.TrimExcess();
            }

            public bool TrueForAll(Predicate<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> match)
            {
                return list.TrueForAll(match);
            }

            /// <summary>
            /// The implicit conversion hands out the inner list itself, not a copy, and drops
            /// TotalRowCount.
            /// </summary>
            public static implicit operator List<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS>(EnhancedList eList)
            {
                return eList.list;
            }
            /// <summary>
            /// Set by SelectEnhancedList_WithCriteriaOrderBy from OrderByTerms.TotalRowCount. The
            /// list operations here never update it.
            /// </summary>
            public long TotalRowCount { get; set; }
        }
    }
}
