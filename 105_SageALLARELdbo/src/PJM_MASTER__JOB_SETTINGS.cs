#pragma warning disable CS0618

namespace Sage.ALLAREL.dbo
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Newtonsoft.Json;
    using Sage.ExtensionMethods;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    using Sage.Threading.Tasks;

    [GeneratedCode("Thoth", "1.0.0.0")]
    public partial class PJM_MASTER__JOB_SETTINGS : GuidRecord, IPOCOCommon
    {
        private static readonly string[] metaDataTaskPermissions =
        {
            "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS¦UnitTest", "MP > Mobile Projects"
        };

        public static string[] SQLColumnNames { get; } = 
        { 
            "_Id",
            "_RowVersion",
            "Job",
            "Job_Index",
            "Job_Name",
            "Status",
            "Description",
            "Dual_Job",
            "Use_PJ_Change_Management",
            "Change_Request_Default_To",
            "Change_Order_Default_To",
            "Change_Order_Default_From",
            "Submittal_Copies_to_Send",
            "Submittal_Copies_to_Forward",
            "Submittal_Default_Send_To",
            "RFI_Days_to_Respond",
            "RFI_Default_To",
            "Master_Job_Contact_List",
            "Master_Distribution_List",
            "Address_1",
            "Address_2",
            "City",
            "State",
            "Postal_Code",
            "Row_ID",
            "Row_Version",
        };

        public string[] SQLColumnNamesList => SQLColumnNames;

        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName) =>
            mobilePropertyName switch
            {
                "JobIndex" => "Job_Index",
                "JobName" => "Job_Name",
                "DualJob" => "Dual_Job",
                "UsePJChangeManagement" => "Use_PJ_Change_Management",
                "ChangeRequestDefaultTo" => "Change_Request_Default_To",
                "ChangeOrderDefaultTo" => "Change_Order_Default_To",
                "ChangeOrderDefaultFrom" => "Change_Order_Default_From",
                "SubmittalCopiestoSend" => "Submittal_Copies_to_Send",
                "SubmittalCopiestoForward" => "Submittal_Copies_to_Forward",
                "SubmittalDefaultSendTo" => "Submittal_Default_Send_To",
                "RFIDaystoRespond" => "RFI_Days_to_Respond",
                "RFIDefaultTo" => "RFI_Default_To",
                "MasterJobContactList" => "Master_Job_Contact_List",
                "MasterDistributionList" => "Master_Distribution_List",
                "Address1" => "Address_1",
                "Address2" => "Address_2",
                "PostalCode" => "Postal_Code",
                _ => mobilePropertyName,
            };

        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            var sqlField = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            switch (sqlField)
            {
                case "Row_ID":
                case "Job_Index":
                case "Job":
                case "Dual_Job":
                case "Status":
                case "Job_Name":
                case "Description":
                case "Use_PJ_Change_Management":
                case "Job_Index" or"Master_Job_Contact_List":
                case "Job_Index" or"Master_Distribution_List":
                    return true;

                default:
                    return false;
            }
        }

        public partial class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PJM_MASTER__JOB_SETTINGS.PrimaryKey other)
                : base(other)
            {
            }

            public PrimaryKey(PJM_MASTER__JOB_SETTINGS item)
                : base(item)
            {
            }

            public PrimaryKey(System.Guid id)
                : base(id)
            {
            }

            public static implicit operator PJM_MASTER__JOB_SETTINGS.PrimaryKey(System.Guid id) =>
                new PJM_MASTER__JOB_SETTINGS.PrimaryKey(id);
            public static implicit operator System.Guid(PJM_MASTER__JOB_SETTINGS.PrimaryKey key) =>
                key.Id;
            public static implicit operator PJM_MASTER__JOB_SETTINGS.PrimaryKey(PJM_MASTER__JOB_SETTINGS item) =>
                new PJM_MASTER__JOB_SETTINGS.PrimaryKey(item._Id);
        }

        public class PrimaryKeyContainer : SortedDictionary<PJM_MASTER__JOB_SETTINGS.PrimaryKey, PJM_MASTER__JOB_SETTINGS>
        {
            bool _dirty;
            List<PJM_MASTER__JOB_SETTINGS> _deleted = new List<PJM_MASTER__JOB_SETTINGS>();

            public PrimaryKeyContainer()
                : base()
            {
            }

            public List<PJM_MASTER__JOB_SETTINGS> ToList() =>
                this.Values.ToList();

            public int? TotalCount { get; set; }

            public bool _Dirty
            {
                get
                {
                    return this.Values.Any(v => v._Dirty) || this._dirty;
                }
                set
                {
                    this._dirty = value;
                }
            }

            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var record in this.Values)
                {
                    transaction.EnrollRecord(record);
                }
            }

            public new void Add(PJM_MASTER__JOB_SETTINGS.PrimaryKey key, PJM_MASTER__JOB_SETTINGS item)
            {
                base.Add(key, item);
                this._dirty = true;
            }

            public void Add(PJM_MASTER__JOB_SETTINGS item)
            {
                var key = new PJM_MASTER__JOB_SETTINGS.PrimaryKey(item);
                base.Add(key, item);
                this._dirty = true;
            }

            public new void Clear()
            {
                this._deleted.AddRange(this.Values);
                this._dirty = true;
                base.Clear();
            }

            public new bool Remove(PJM_MASTER__JOB_SETTINGS.PrimaryKey key)
            {
                if (!this.ContainsKey(key)) return false;
                this._deleted.Add(this[key]);
                this._dirty = true;
                return base.Remove(key);
            }
        }

        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<PJM_MASTER__JOB_SETTINGS> list = new List<PJM_MASTER__JOB_SETTINGS>();

            public EnhancedList()
            {
            }

            public EnhancedList(int capacity)
            {
                this.list.Capacity = capacity;
            }

            public EnhancedList(List<PJM_MASTER__JOB_SETTINGS> other)
            {
                this.list = other;
            }

            public void Add(PJM_MASTER__JOB_SETTINGS item)
            {
                this.list.Add(item);
            }

            public void AddRange(IEnumerable<PJM_MASTER__JOB_SETTINGS> items)
            {
                this.list.AddRange(items);
            }

            public int BinarySearch(PJM_MASTER__JOB_SETTINGS item)
            {
                return this.list.BinarySearch(item);
            }

            public int BinarySearch(PJM_MASTER__JOB_SETTINGS item, IComparer<PJM_MASTER__JOB_SETTINGS> comparer)
            {
                return this.list.BinarySearch(item, comparer);
            }

            public int BinarySearch(int index, int count, PJM_MASTER__JOB_SETTINGS item, IComparer<PJM_MASTER__JOB_SETTINGS> comparer)
            {
                return this.list.BinarySearch(index, count, item, comparer);
            }

            public int Capacity
            {
                get
                {
                    return this.list.Capacity;
                }
                set
                {
                    this.list.Capacity = value;
                }
            }

            public void Clear()
            {
                this.list.Clear();
            }

            public bool Contains(PJM_MASTER__JOB_SETTINGS item)
            {
                return this.list.Contains(item);
            }

            public void CopyTo(PJM_MASTER__JOB_SETTINGS[] array)
            {
                this.list.CopyTo(array);
            }

            public void CopyTo(PJM_MASTER__JOB_SETTINGS[] array, int arrayIndex)
            {
                this.list.CopyTo(array, arrayIndex);
            }

            public void CopyTo(int index, PJM_MASTER__JOB_SETTINGS[] array, int arrayIndex, int count)
            {
                this.list.CopyTo(index, array, arrayIndex, count);
            }

            public int Count
            {
                get
                {
                    return this.list.Count;
                }
            }

            public long TotalRowCount { get; set; }

            public bool Exists(Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.Exists(match);
            }

            public PJM_MASTER__JOB_SETTINGS Find(Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.Find(match);
            }

            public List<PJM_MASTER__JOB_SETTINGS> FindAll(Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.FindAll(match);
            }

            public int FindIndex(Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.FindIndex(match);
            }

            public int FindIndex(int startIndex, Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.FindIndex(startIndex, match);
            }

            public int FindIndex(int startIndex, int count, Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.FindIndex(startIndex, count, match);
            }

            public PJM_MASTER__JOB_SETTINGS FindLast(Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.FindLast(match);
            }

            public int FindLastIndex(Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.FindLastIndex(match);
            }

            public int FindLastIndex(int startIndex, Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.FindLastIndex(startIndex, match);
            }

            public int FindLastIndex(int startIndex, int count, Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.FindLastIndex(startIndex, count, match);
            }

            public void ForEach(Action<PJM_MASTER__JOB_SETTINGS> action)
            {
                this.list.ForEach(action);
            }

            public List<PJM_MASTER__JOB_SETTINGS>.Enumerator GetEnumerator()
            {
                return this.list.GetEnumerator();
            }

            public List<PJM_MASTER__JOB_SETTINGS> GetRange(int index, int count)
            {
                return this.list.GetRange(index, count);
            }

            public int IndexOf(PJM_MASTER__JOB_SETTINGS item)
            {
                return this.list.IndexOf(item);
            }

            public int IndexOf(PJM_MASTER__JOB_SETTINGS item, int index)
            {
                return this.list.IndexOf(item, index);
            }

            public int IndexOf(PJM_MASTER__JOB_SETTINGS item, int index, int count)
            {
                return this.list.IndexOf(item, index, count);
            }

            public void Insert(int index, PJM_MASTER__JOB_SETTINGS item)
            {
                this.list.Insert(index, item);
            }

            public void InsertRange(int index, IEnumerable<PJM_MASTER__JOB_SETTINGS> collection)
            {
                this.list.InsertRange(index, collection);
            }

            public int LastIndexOf(PJM_MASTER__JOB_SETTINGS item)
            {
                return this.list.LastIndexOf(item);
            }

            public int LastIndexOf(PJM_MASTER__JOB_SETTINGS item, int index)
            {
                return this.list.LastIndexOf(item, index);
            }

            public int LastIndexOf(PJM_MASTER__JOB_SETTINGS item, int index, int count)
            {
                return this.list.LastIndexOf(item, index, count);
            }

            public bool Remove(PJM_MASTER__JOB_SETTINGS item)
            {
                return this.list.Remove(item);
            }

            public int RemoveAll(Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.RemoveAll(match);
            }

            public void RemoveAt(int index)
            {
                this.list.RemoveAt(index);
            }

            public void RemoveRange(int index, int count)
            {
                this.list.RemoveRange(index, count);
            }

            public void Reverse()
            {
                this.list.Reverse();
            }

            public void Reverse(int index, int count)
            {
                this.list.Reverse(index, count);
            }

            public void Sort()
            {
                this.list.Sort();
            }

            public void Sort(Comparison<PJM_MASTER__JOB_SETTINGS> comparison)
            {
                this.list.Sort(comparison);
            }

            public void Sort(IComparer<PJM_MASTER__JOB_SETTINGS> comparer)
            {
                this.list.Sort(comparer);
            }

            public void Sort(int index, int count, IComparer<PJM_MASTER__JOB_SETTINGS> comparer)
            {
                this.list.Sort(index, count, comparer);
            }

            public PJM_MASTER__JOB_SETTINGS[] ToArray()
            {
                return this.list.ToArray();
            }

            public void TrimExcess()
            {
                this.list.TrimExcess();
            }

            public bool TrueForAll(Predicate<PJM_MASTER__JOB_SETTINGS> match)
            {
                return this.list.TrueForAll(match);
            }

            public static implicit operator List<PJM_MASTER__JOB_SETTINGS>(PJM_MASTER__JOB_SETTINGS.EnhancedList eList)
            {
                return eList.list;
            }
        }

        public class ColumnInformation
        {
            public static global::Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((PJM_MASTER__JOB_SETTINGS.SQLColumns) Enum.Parse(typeof(PJM_MASTER__JOB_SETTINGS.SQLColumns), columnName, ignoreCase));
            }

            public static readonly global::Sage.SQL.Column _Id = new global::Sage.SQL.Column("_Id", global::Sage.SQL.Datatype.UniqueIdentifier);
            public static readonly global::Sage.SQL.Column _RowVersion = new global::Sage.SQL.Column("_RowVersion", global::Sage.SQL.Datatype.VarBinary);
            public static readonly global::Sage.SQL.Column Job = new global::Sage.SQL.Column("Job", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
            public static readonly global::Sage.SQL.Column Job_Index = new global::Sage.SQL.Column("Job_Index", global::Sage.SQL.Datatype.Decimal, true);
            public static readonly global::Sage.SQL.Column Job_Name = new global::Sage.SQL.Column("Job_Name", global::Sage.SQL.Datatype.NVarchar, true, 0, 50);
            public static readonly global::Sage.SQL.Column Status = new global::Sage.SQL.Column("Status", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
            public static readonly global::Sage.SQL.Column Description = new global::Sage.SQL.Column("Description", global::Sage.SQL.Datatype.NVarchar, true, 0, 35);
            public static readonly global::Sage.SQL.Column Dual_Job = new global::Sage.SQL.Column("Dual_Job", global::Sage.SQL.Datatype.Bit, true);
            public static readonly global::Sage.SQL.Column Use_PJ_Change_Management = new global::Sage.SQL.Column("Use_PJ_Change_Management", global::Sage.SQL.Datatype.Bit, true);
            public static readonly global::Sage.SQL.Column Change_Request_Default_To = new global::Sage.SQL.Column("Change_Request_Default_To", global::Sage.SQL.Datatype.NVarchar, true, 0, 41);
            public static readonly global::Sage.SQL.Column Change_Order_Default_To = new global::Sage.SQL.Column("Change_Order_Default_To", global::Sage.SQL.Datatype.NVarchar, true, 0, 41);
            public static readonly global::Sage.SQL.Column Change_Order_Default_From = new global::Sage.SQL.Column("Change_Order_Default_From", global::Sage.SQL.Datatype.NVarchar, true, 0, 41);
            public static readonly global::Sage.SQL.Column Submittal_Copies_to_Send = new global::Sage.SQL.Column("Submittal_Copies_to_Send", global::Sage.SQL.Datatype.TinyInt, true);
            public static readonly global::Sage.SQL.Column Submittal_Copies_to_Forward = new global::Sage.SQL.Column("Submittal_Copies_to_Forward", global::Sage.SQL.Datatype.TinyInt, true);
            public static readonly global::Sage.SQL.Column Submittal_Default_Send_To = new global::Sage.SQL.Column("Submittal_Default_Send_To", global::Sage.SQL.Datatype.NVarchar, true, 0, 41);
            public static readonly global::Sage.SQL.Column RFI_Days_to_Respond = new global::Sage.SQL.Column("RFI_Days_to_Respond", global::Sage.SQL.Datatype.Int, true);
            public static readonly global::Sage.SQL.Column RFI_Default_To = new global::Sage.SQL.Column("RFI_Default_To", global::Sage.SQL.Datatype.NVarchar, true, 0, 41);
            public static readonly global::Sage.SQL.Column Master_Job_Contact_List = new global::Sage.SQL.Column("Master_Job_Contact_List", global::Sage.SQL.Datatype.NVarchar, true, 0, 41);
            public static readonly global::Sage.SQL.Column Master_Distribution_List = new global::Sage.SQL.Column("Master_Distribution_List", global::Sage.SQL.Datatype.NVarchar, true, 0, 41);
            public static readonly global::Sage.SQL.Column Address_1 = new global::Sage.SQL.Column("Address_1", global::Sage.SQL.Datatype.NVarchar, true, 0, 35);
            public static readonly global::Sage.SQL.Column Address_2 = new global::Sage.SQL.Column("Address_2", global::Sage.SQL.Datatype.NVarchar, true, 0, 35);
            public static readonly global::Sage.SQL.Column City = new global::Sage.SQL.Column("City", global::Sage.SQL.Datatype.NVarchar, true, 0, 35);
            public static readonly global::Sage.SQL.Column State = new global::Sage.SQL.Column("State", global::Sage.SQL.Datatype.NVarchar, true, 0, 9);
            public static readonly global::Sage.SQL.Column Postal_Code = new global::Sage.SQL.Column("Postal_Code", global::Sage.SQL.Datatype.NVarchar, true, 0, 15);
            public static readonly global::Sage.SQL.Column Row_ID = new global::Sage.SQL.Column("Row_ID", global::Sage.SQL.Datatype.NVarchar, true, 0, 41);
            public static readonly global::Sage.SQL.Column Row_Version = new global::Sage.SQL.Column("Row_Version", global::Sage.SQL.Datatype.NVarchar, true, 0, 25);
            public static global::Sage.SQL.Column GetFromEnum(PJM_MASTER__JOB_SETTINGS.SQLColumns column) =>
                column switch
                {
                    PJM_MASTER__JOB_SETTINGS.SQLColumns._Id => _Id,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns._RowVersion => _RowVersion,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Job => Job,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Job_Index => Job_Index,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Job_Name => Job_Name,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Status => Status,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Description => Description,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Dual_Job => Dual_Job,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Use_PJ_Change_Management => Use_PJ_Change_Management,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Change_Request_Default_To => Change_Request_Default_To,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Change_Order_Default_To => Change_Order_Default_To,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Change_Order_Default_From => Change_Order_Default_From,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Submittal_Copies_to_Send => Submittal_Copies_to_Send,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Submittal_Copies_to_Forward => Submittal_Copies_to_Forward,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Submittal_Default_Send_To => Submittal_Default_Send_To,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.RFI_Days_to_Respond => RFI_Days_to_Respond,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.RFI_Default_To => RFI_Default_To,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Master_Job_Contact_List => Master_Job_Contact_List,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Master_Distribution_List => Master_Distribution_List,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Address_1 => Address_1,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Address_2 => Address_2,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.City => City,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.State => State,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Postal_Code => Postal_Code,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Row_ID => Row_ID,
                    PJM_MASTER__JOB_SETTINGS.SQLColumns.Row_Version => Row_Version,

                    _ => throw new InvalidOperationException("Unknown SQL column Name")
                };

            public static global::Sage.SQL.Column GetFromIndexedEnum(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns column) =>
                column switch
                {
                    PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns._Id => _Id,
                    PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job => Job,
                    PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job_Index => Job_Index,
                    PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Job_Name => Job_Name,
                    PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Status => Status,
                    PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Description => Description,
                    PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Dual_Job => Dual_Job,
                    PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Use_PJ_Change_Management => Use_PJ_Change_Management,
                    PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Master_Job_Contact_List => Master_Job_Contact_List,
                    PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Master_Distribution_List => Master_Distribution_List,
                    PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns.Row_ID => Row_ID,
                    
                    _ => throw new InvalidOperationException("Unknown indexed SQL column Name")
                };
        }

        public partial class WhereTerm : global::Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns), column)
                      .ToString(), op, PJM_MASTER__JOB_SETTINGS.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns), column), values))
            {
            }

            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns), column)
                      .ToString(), op, PJM_MASTER__JOB_SETTINGS.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns), column), values))
            {
            }

            public WhereTerm(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns column, global::Sage.SQL.ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, PJM_MASTER__JOB_SETTINGS.CastColumn(column, values))
            {
            }

            public WhereTerm(global::Sage.SQL.Column column, global::Sage.SQL.ComparisonOperator op, params object[] values)
                : base(column, op, values)
            {
            }
        }

        public partial class WhereTerms : List<PJM_MASTER__JOB_SETTINGS.WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;
            private List<PJM_MASTER__JOB_SETTINGS.WhereTerms> innerTerms = new List<PJM_MASTER__JOB_SETTINGS.WhereTerms>();

            public WhereTerms()
            {
            }

            public WhereTerms(string dyadicOperator)
            {
                this.dyadic = (DyadicOperator) dyadicOperator;
            }

            public WhereTerms(DyadicOperator dyadicOperator)
            {
                this.dyadic = dyadicOperator;
            }

            public void Add(string columnName, string op, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }

            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns), columnName), op, false, values);
            }

            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns), columnName), op, caseSensitive, values);
            }

            public void Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns column, string op, params object[] values)
            {
                this.Add(column, (ComparisonOperator)op, false, values);
            }

            public void Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                this.Add(column, op, false, values);
            }

            public void Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                this.Add(column, (ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                PJM_MASTER__JOB_SETTINGS.WhereTerm term
                        = new PJM_MASTER__JOB_SETTINGS.WhereTerm(PJM_MASTER__JOB_SETTINGS.ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                this.Add(term);
            }

            public void Add(PJM_MASTER__JOB_SETTINGS.WhereTerms inner)
            {
                this.innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns[] columns)
            {
                WhereTerms subTerms
                                = new WhereTerms(DyadicOperator.Or);
                foreach (PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns column in columns)
                {
                    subTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(subTerms);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms subTerms
                                = new WhereTerms(DyadicOperator.Or);
                foreach (string column in columns)
                {
                    subTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(subTerms);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms subTerms
                                = new WhereTerms(DyadicOperator.Or);
                foreach (PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns column in Enum.GetValues(typeof(PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns)))
                {
                    subTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(subTerms);
            }

            public override string ToString()
            {
                if (this.Count == 0 && this.innerTerms.Count == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return string.Format("WHERE (({0}))", this.CreateClause());
                }
            }

            public string CreateClause()
            {
                List<string> terms = new List<string>();

                foreach (var term in this)
                {
                    terms.Add(term.ToString());
                }

                foreach (var innerTerm in this.innerTerms)
                {
                    terms.Add(innerTerm.CreateClause());
                }

                return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), terms));
            }

            public void BindParameters(Command command)
            {
                foreach (var term in this)
                {
                    term.BindParameters(command);
                }

                foreach (var innerTerm in this.innerTerms)
                {
                    innerTerm.BindParameters(command);
                }
            }

            public bool NeedsDateNow()
            {
                foreach (WhereTerm term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }

                foreach (WhereTerms innerTerm in this.innerTerms)
                {
                    if (innerTerm.NeedsDateNow())
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public partial class OrderByTerm : global::Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction)
                : base(Enum.Parse(typeof(PJM_MASTER__JOB_SETTINGS.SQLColumns), columnName).ToString(), direction)
            {
            }
            public OrderByTerm(PJM_MASTER__JOB_SETTINGS.SQLColumns column, string direction)
                : base(column.ToString(), direction)
            {
            }
            public OrderByTerm(string columnName, OrderByDirection direction)
                : base(Enum.Parse(typeof(PJM_MASTER__JOB_SETTINGS.SQLColumns), columnName).ToString(), direction)
            {
            }
            public OrderByTerm(PJM_MASTER__JOB_SETTINGS.SQLColumns column, OrderByDirection direction)
                : base(column.ToString(), direction)
            {
            }
        }

        public partial class OrderByTerms : List<PJM_MASTER__JOB_SETTINGS.OrderByTerm>
        {
            public OrderByTerms()
                : base()
            {
                this.Skip = 0;
                this.Take = int.MaxValue;
                this.TotalRowCount = 0;
            }

            public OrderByTerms(int skip, int take)
                : base()
            {
                this.Skip = skip;
                this.Take = take;
            }

            public int Skip { get; set; }

            public int Take { get; protected set; }

            public long TotalRowCount { get; set; }

            public void Add(string columnName)
            {
                this.Add(new PJM_MASTER__JOB_SETTINGS.OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            public void Add(string columnName, string direction)
            {
                this.Add(new PJM_MASTER__JOB_SETTINGS.OrderByTerm(columnName, direction));
            }

            public void Add(PJM_MASTER__JOB_SETTINGS.SQLColumns column, string direction = "ASC")
            {
                this.Add(new PJM_MASTER__JOB_SETTINGS.OrderByTerm(column, direction));
            }

            public void Add(string columnName, OrderByDirection direction)
            {
                this.Add(new PJM_MASTER__JOB_SETTINGS.OrderByTerm(columnName, direction));
            }

            public void Add(PJM_MASTER__JOB_SETTINGS.SQLColumns column, OrderByDirection direction)
            {
                this.Add(new PJM_MASTER__JOB_SETTINGS.OrderByTerm(column, direction));
            }

            public override string ToString()
            {
                if (this.Count == 0)
                {
                    return string.Empty;
                }

                var order = string.Format("ORDER BY {0}", string.Join(", ", this));

                if (this.Skip != 0 || this.Take != int.MaxValue)
                {
                    order += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                }

                return order;
            }
        }

        public partial class SubTable : global::Sage.SQL.Table
        {
            public SubTable(string name)
                : base(name)
            {
            }

            public static implicit operator PJM_MASTER__JOB_SETTINGS.SubTable(string subTableName) =>
                new PJM_MASTER__JOB_SETTINGS.SubTable(subTableName);
        }

        public enum IndexedSQLColumns
        {
            _Id,
            Job,
            Job_Index,
            Job_Name,
            Status,
            Description,
            Dual_Job,
            Use_PJ_Change_Management,
            Master_Job_Contact_List,
            Master_Distribution_List,
            Row_ID,
        }

        public enum SQLColumns
        {
            _Id,
            _RowVersion,
            Job,
            Job_Index,
            Job_Name,
            Status,
            Description,
            Dual_Job,
            Use_PJ_Change_Management,
            Change_Request_Default_To,
            Change_Order_Default_To,
            Change_Order_Default_From,
            Submittal_Copies_to_Send,
            Submittal_Copies_to_Forward,
            Submittal_Default_Send_To,
            RFI_Days_to_Respond,
            RFI_Default_To,
            Master_Job_Contact_List,
            Master_Distribution_List,
            Address_1,
            Address_2,
            City,
            State,
            Postal_Code,
            Row_ID,
            Row_Version,
        }

        private string _Job;
        private decimal? _Job_Index;
        private string _Job_Name;
        private string _Status;
        private string _Description;
        private bool? _Dual_Job;
        private bool? _Use_PJ_Change_Management;
        private string _Change_Request_Default_To;
        private string _Change_Order_Default_To;
        private string _Change_Order_Default_From;
        private byte? _Submittal_Copies_to_Send;
        private byte? _Submittal_Copies_to_Forward;
        private string _Submittal_Default_Send_To;
        private int? _RFI_Days_to_Respond;
        private string _RFI_Default_To;
        private string _Master_Job_Contact_List;
        private string _Master_Distribution_List;
        private string _Address_1;
        private string _Address_2;
        private string _City;
        private string _State;
        private string _Postal_Code;
        private string _Row_ID;
        private string _Row_Version;

        public string Job
        {
            get => this._Job;
            set
            {
                if (value != null && value.Length > 15)
                {
                    throw new ArgumentOutOfRangeException("Job", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Job.Length cannot be greater than 15.");
                }
                this._Job = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        [JsonIgnore]
        public decimal? Job_Index
        {
            get => this._Job_Index;
            set
            {
                this._Job_Index = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public decimal? JobIndex { get => this.Job_Index; set { this.Job_Index = value; } }

        [JsonIgnore]
        public string Job_Name
        {
            get => this._Job_Name;
            set
            {
                if (value != null && value.Length > 50)
                {
                    throw new ArgumentOutOfRangeException("Job_Name", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Job_Name.Length cannot be greater than 50.");
                }
                this._Job_Name = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string JobName { get => this.Job_Name; set { this.Job_Name = value; } }

        public string Status
        {
            get => this._Status;
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Status", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Status.Length cannot be greater than 25.");
                }
                this._Status = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string Description
        {
            get => this._Description;
            set
            {
                if (value != null && value.Length > 35)
                {
                    throw new ArgumentOutOfRangeException("Description", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Description.Length cannot be greater than 35.");
                }
                this._Description = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        [JsonIgnore]
        public bool? Dual_Job
        {
            get => this._Dual_Job;
            set
            {
                this._Dual_Job = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public bool? DualJob { get => this.Dual_Job; set { this.Dual_Job = value; } }

        [JsonIgnore]
        public bool? Use_PJ_Change_Management
        {
            get => this._Use_PJ_Change_Management;
            set
            {
                this._Use_PJ_Change_Management = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public bool? UsePJChangeManagement { get => this.Use_PJ_Change_Management; set { this.Use_PJ_Change_Management = value; } }

        [JsonIgnore]
        public string Change_Request_Default_To
        {
            get => this._Change_Request_Default_To;
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Change_Request_Default_To", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Change_Request_Default_To.Length cannot be greater than 41.");
                }
                this._Change_Request_Default_To = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string ChangeRequestDefaultTo { get => this.Change_Request_Default_To; set { this.Change_Request_Default_To = value; } }

        [JsonIgnore]
        public string Change_Order_Default_To
        {
            get => this._Change_Order_Default_To;
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Change_Order_Default_To", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Change_Order_Default_To.Length cannot be greater than 41.");
                }
                this._Change_Order_Default_To = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string ChangeOrderDefaultTo { get => this.Change_Order_Default_To; set { this.Change_Order_Default_To = value; } }

        [JsonIgnore]
        public string Change_Order_Default_From
        {
            get => this._Change_Order_Default_From;
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Change_Order_Default_From", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Change_Order_Default_From.Length cannot be greater than 41.");
                }
                this._Change_Order_Default_From = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string ChangeOrderDefaultFrom { get => this.Change_Order_Default_From; set { this.Change_Order_Default_From = value; } }

        [JsonIgnore]
        public byte? Submittal_Copies_to_Send
        {
            get => this._Submittal_Copies_to_Send;
            set
            {
                this._Submittal_Copies_to_Send = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public byte? SubmittalCopiestoSend { get => this.Submittal_Copies_to_Send; set { this.Submittal_Copies_to_Send = value; } }

        [JsonIgnore]
        public byte? Submittal_Copies_to_Forward
        {
            get => this._Submittal_Copies_to_Forward;
            set
            {
                this._Submittal_Copies_to_Forward = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public byte? SubmittalCopiestoForward { get => this.Submittal_Copies_to_Forward; set { this.Submittal_Copies_to_Forward = value; } }

        [JsonIgnore]
        public string Submittal_Default_Send_To
        {
            get => this._Submittal_Default_Send_To;
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Submittal_Default_Send_To", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Submittal_Default_Send_To.Length cannot be greater than 41.");
                }
                this._Submittal_Default_Send_To = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string SubmittalDefaultSendTo { get => this.Submittal_Default_Send_To; set { this.Submittal_Default_Send_To = value; } }

        [JsonIgnore]
        public int? RFI_Days_to_Respond
        {
            get => this._RFI_Days_to_Respond;
            set
            {
                this._RFI_Days_to_Respond = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public int? RFIDaystoRespond { get => this.RFI_Days_to_Respond; set { this.RFI_Days_to_Respond = value; } }

        [JsonIgnore]
        public string RFI_Default_To
        {
            get => this._RFI_Default_To;
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("RFI_Default_To", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.RFI_Default_To.Length cannot be greater than 41.");
                }
                this._RFI_Default_To = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string RFIDefaultTo { get => this.RFI_Default_To; set { this.RFI_Default_To = value; } }

        [JsonIgnore]
        public string Master_Job_Contact_List
        {
            get => this._Master_Job_Contact_List;
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Master_Job_Contact_List", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Master_Job_Contact_List.Length cannot be greater than 41.");
                }
                this._Master_Job_Contact_List = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string MasterJobContactList { get => this.Master_Job_Contact_List; set { this.Master_Job_Contact_List = value; } }

        [JsonIgnore]
        public string Master_Distribution_List
        {
            get => this._Master_Distribution_List;
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Master_Distribution_List", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Master_Distribution_List.Length cannot be greater than 41.");
                }
                this._Master_Distribution_List = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string MasterDistributionList { get => this.Master_Distribution_List; set { this.Master_Distribution_List = value; } }

        [JsonIgnore]
        public string Address_1
        {
            get => this._Address_1;
            set
            {
                if (value != null && value.Length > 35)
                {
                    throw new ArgumentOutOfRangeException("Address_1", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Address_1.Length cannot be greater than 35.");
                }
                this._Address_1 = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string Address1 { get => this.Address_1; set { this.Address_1 = value; } }

        [JsonIgnore]
        public string Address_2
        {
            get => this._Address_2;
            set
            {
                if (value != null && value.Length > 35)
                {
                    throw new ArgumentOutOfRangeException("Address_2", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Address_2.Length cannot be greater than 35.");
                }
                this._Address_2 = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string Address2 { get => this.Address_2; set { this.Address_2 = value; } }

        public string City
        {
            get => this._City;
            set
            {
                if (value != null && value.Length > 35)
                {
                    throw new ArgumentOutOfRangeException("City", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.City.Length cannot be greater than 35.");
                }
                this._City = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string State
        {
            get => this._State;
            set
            {
                if (value != null && value.Length > 9)
                {
                    throw new ArgumentOutOfRangeException("State", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.State.Length cannot be greater than 9.");
                }
                this._State = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        [JsonIgnore]
        public string Postal_Code
        {
            get => this._Postal_Code;
            set
            {
                if (value != null && value.Length > 15)
                {
                    throw new ArgumentOutOfRangeException("Postal_Code", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Postal_Code.Length cannot be greater than 15.");
                }
                this._Postal_Code = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string PostalCode { get => this.Postal_Code; set { this.Postal_Code = value; } }

        public string Row_ID
        {
            get => this._Row_ID;
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Row_ID", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Row_ID.Length cannot be greater than 41.");
                }
                this._Row_ID = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public string Row_Version
        {
            get => this._Row_Version;
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Row_Version", "Sage.SUDA.dbo.PJM_MASTER__JOB_SETTINGS.Row_Version.Length cannot be greater than 25.");
                }
                this._Row_Version = value;
                this._Modified = DateTime.UtcNow;
            }
        }

        public static PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer result = new PJM_MASTER__JOB_SETTINGS.PrimaryKeyContainer();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            result._Dirty = false;
            return result;
        }

        public static List<PJM_MASTER__JOB_SETTINGS> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            List<PJM_MASTER__JOB_SETTINGS> result = new List<PJM_MASTER__JOB_SETTINGS>();
            using (global::Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SETTINGS¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

    }
}

#pragma warning restore CS0618
