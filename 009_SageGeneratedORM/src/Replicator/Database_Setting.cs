using System.Linq;

namespace Sage.GeneratedORM.Replicator {

    [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
    public class Database_Setting : Sage.SQL.GuidRecord, System.ComponentModel.INotifyPropertyChanged {

        // Indexed columns that can be used in where terms
        public enum IndexedSQLColumns {
            _Id,
            CompanyName,
            DatabaseName,
            PervasiveDataFolder
        }

        // All SQL columns of this table
        public enum SQLColumns {
            _Id,
            _RowVersion,
            CompanyName,
            DatabaseName,
            Description,
            PervasiveDataFolder,
            PervasiveUserName,
            PervasivePassword,
            RunAsUserName,
            RunAsPassword,
            RunAsType,
            ScanningThreads,
            InMemoryJournalThreshhold,
            BulkCopyThreshhold,
            ReplicationState,
            ReplicatorPID,
            OnDemand,
            ReplicationMode
        }

        /// <summary>
        /// Gets the Sage SQL Columns for this table as an array of strings
        /// </summary>
        public static string[] SQLColumnNames { get; } = new string[] {
            "_Id",
            "_RowVersion",
            "CompanyName",
            "DatabaseName",
            "Description",
            "PervasiveDataFolder",
            "PervasiveUserName",
            "PervasivePassword",
            "RunAsUserName",
            "RunAsPassword",
            "RunAsType",
            "ScanningThreads",
            "InMemoryJournalThreshhold",
            "BulkCopyThreshhold",
            "ReplicationState",
            "ReplicatorPID",
            "OnDemand",
            "ReplicationMode",
            "TableSettings",
            "TableStatus",
            "Log"
        };

        /// <summary>
        /// Gets the Sage SQL Columns for this table as an array of strings
        /// </summary>
        public string[] SQLColumnNamesList {
            get { return Database_Setting.SQLColumnNames; }
        }

        private string _CompanyName;
        private string _DatabaseName;
        private string _Description;
        private string _PervasiveDataFolder;
        private string _PervasiveUserName;
        private string _PervasivePassword;
        private string _RunAsUserName;
        private string _RunAsPassword;
        private string _RunAsType = "Default";
        private int _ScanningThreads = 16;
        private int _InMemoryJournalThreshhold = 500000;
        private int _BulkCopyThreshhold = 10000;
        private string _ReplicationState = "Unknown";
        private System.Nullable<int> _ReplicatorPID;
        private bool _OnDemand;
        private string _ReplicationMode = "None";
        private readonly Table_Setting.PrimaryKeyContainer _TableSettings = new Table_Setting.PrimaryKeyContainer();
        private readonly Table_Status.PrimaryKeyContainer _TableStatus = new Table_Status.PrimaryKeyContainer();
        private readonly LogEntry.PrimaryKeyContainer _Log = new LogEntry.PrimaryKeyContainer();

        // This is to ensure that the columns info is loaded only once.
        private object columnInfoCacheLock = new object();

        /// <summary>
        /// A cache of table name to column list.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, Column_Setting>> columnInfoCache = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, Column_Setting>>();

        // Getter/setter pairs
        public string CompanyName {
            get { return _CompanyName; }
            set {
                if (value == null)
                    throw new System.ArgumentNullException("CompanyName", "Sage.GeneratedORM.Replicator.Database_Setting.CompanyName cannot be null.");
                if (value.Length < 1)
                    throw new System.ArgumentOutOfRangeException("CompanyName", "Sage.GeneratedORM.Replicator.Database_Setting.CompanyName.Length cannot be less than 1.");
                if (value.Length > 128)
                    throw new System.ArgumentOutOfRangeException("CompanyName", "Sage.GeneratedORM.Replicator.Database_Setting.CompanyName.Length cannot be greater than 128.");
                _CompanyName = value;

                _Modified = System.DateTime.UtcNow;
                CompanyName_NotifyPropertyChanged();
            }
        }

        public string DatabaseName {
            get { return _DatabaseName; }
            set {
                if (value == null)
                    throw new System.ArgumentNullException("DatabaseName", "Sage.GeneratedORM.Replicator.Database_Setting.DatabaseName cannot be null.");
                if (value.Length < 1)
                    throw new System.ArgumentOutOfRangeException("DatabaseName", "Sage.GeneratedORM.Replicator.Database_Setting.DatabaseName.Length cannot be less than 1.");
                if (value.Length > 128)
                    throw new System.ArgumentOutOfRangeException("DatabaseName", "Sage.GeneratedORM.Replicator.Database_Setting.DatabaseName.Length cannot be greater than 128.");
                _DatabaseName = value;

                _Modified = System.DateTime.UtcNow;
                DatabaseName_NotifyPropertyChanged();
            }
        }

        public string Description {
            get { return _Description; }
            set {
                _Description = value;

                _Modified = System.DateTime.UtcNow;
                Description_NotifyPropertyChanged();
            }
        }

        public string PervasiveDataFolder {
            get { return _PervasiveDataFolder; }
            set {
                if (value == null)
                    throw new System.ArgumentNullException("PervasiveDataFolder", "Sage.GeneratedORM.Replicator.Database_Setting.PervasiveDataFolder cannot be null.");
                if (value.Length < 1)
                    throw new System.ArgumentOutOfRangeException("PervasiveDataFolder", "Sage.GeneratedORM.Replicator.Database_Setting.PervasiveDataFolder.Length cannot be less than 1.");
                if (value.Length > 260)
                    throw new System.ArgumentOutOfRangeException("PervasiveDataFolder", "Sage.GeneratedORM.Replicator.Database_Setting.PervasiveDataFolder.Length cannot be greater than 260.");
                _PervasiveDataFolder = value;

                _Modified = System.DateTime.UtcNow;
                PervasiveDataFolder_NotifyPropertyChanged();
            }
        }

        public string PervasiveUserName {
            get { return _PervasiveUserName; }
            set {
                if (value != null && value.Length > 128)
                    throw new System.ArgumentOutOfRangeException("PervasiveUserName", "Sage.GeneratedORM.Replicator.Database_Setting.PervasiveUserName.Length cannot be greater than 128.");
                _PervasiveUserName = value;

                _Modified = System.DateTime.UtcNow;
                PervasiveUserName_NotifyPropertyChanged();
            }
        }

        public string PervasivePassword {
            get { return _PervasivePassword; }
            set {
                if (value != null && value.Length > 128)
                    throw new System.ArgumentOutOfRangeException("PervasivePassword", "Sage.GeneratedORM.Replicator.Database_Setting.PervasivePassword.Length cannot be greater than 128.");
                _PervasivePassword = value;

                _Modified = System.DateTime.UtcNow;
                PervasivePassword_NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The user name under which the service should replicate (and execute on the destination).
        /// </summary>
        public string RunAsUserName {
            get { return _RunAsUserName; }
            set {
                if (value != null && value.Length > 128)
                    throw new System.ArgumentOutOfRangeException("RunAsUserName", "Sage.GeneratedORM.Replicator.Database_Setting.RunAsUserName.Length cannot be greater than 128.");
                _RunAsUserName = value;

                _Modified = System.DateTime.UtcNow;
                RunAsUserName_NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The password of the service principal.
        /// </summary>
        public string RunAsPassword {
            get { return _RunAsPassword; }
            set {
                if (value != null && value.Length > 128)
                    throw new System.ArgumentOutOfRangeException("RunAsPassword", "Sage.GeneratedORM.Replicator.Database_Setting.RunAsPassword.Length cannot be greater than 128.");
                _RunAsPassword = value;

                _Modified = System.DateTime.UtcNow;
                RunAsPassword_NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The form of user identification (Default, Other, Managed)
        /// </summary>
        public string RunAsType {
            get { return _RunAsType; }
            set {
                if ((value != "Default") && (value != "Other") && (value != "Managed"))
                    throw new System.ArgumentOutOfRangeException("RunAsType", "Sage.GeneratedORM.Replicator.RunAsType must be one of Default, Other, Managed");
                _RunAsType = value;

                _Modified = System.DateTime.UtcNow;
                RunAsType_NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Number of lookup threads used by the replicator to find the next row to replicate.
        /// </summary>
        public int ScanningThreads {
            get { return _ScanningThreads; }
            set {
                _ScanningThreads = value;

                _Modified = System.DateTime.UtcNow;
                ScanningThreads_NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The number of rows between the Last(Seen) and Max(Seen) journal columns before we switch to a global temporary for scanning.
        /// </summary>
        public int InMemoryJournalThreshhold {
            get { return _InMemoryJournalThreshhold; }
            set {
                _InMemoryJournalThreshhold = value;

                _Modified = System.DateTime.UtcNow;
                InMemoryJournalThreshhold_NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The number of outstanding sent rows at which we switch from Bulk Copy replication to a more complete Journal replication.
        /// </summary>
        public int BulkCopyThreshhold {
            get { return _BulkCopyThreshhold; }
            set {
                _BulkCopyThreshhold = value;

                _Modified = System.DateTime.UtcNow;
                BulkCopyThreshhold_NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The current replication state (Unknown, Disabled, Replicating, Stopped, Initializing)
        /// </summary>
        public string ReplicationState {
            get { return _ReplicationState; }
            set {
                if ((value != ReplicationStateUnknown) && (value != ReplicationStateDisabled) && (value != ReplicationStateReplicating) && (value != ReplicationStateStopped) && (value != ReplicationInitializing))
                    throw new System.ArgumentOutOfRangeException("ReplicationState", "Sage.GeneratedORM.Replicator.ReplicationState must be one of Unknown, Disabled, Replicating, Stopped, Initializing");

                // Check to see if the state transition is valid.
                CustomSetterCheck_ReplicationState(_ReplicationState, value);

                _ReplicationState = value;

                _Modified = System.DateTime.UtcNow;
                ReplicationState_NotifyPropertyChanged();
            }

        }

        /// <summary>
        /// The PID of the active replicator process.
        /// </summary>
        public System.Nullable<int> ReplicatorPID {
            get { return _ReplicatorPID; }
            set {
                _ReplicatorPID = value;

                _Modified = System.DateTime.UtcNow;
                ReplicatorPID_NotifyPropertyChanged();
            }
        }

        public bool OnDemand {
            get { return _OnDemand; }
            set {
                _OnDemand = value;

                _Modified = System.DateTime.UtcNow;
                OnDemand_NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// How this database's tables should be replicated.
        /// </summary>
        public string ReplicationMode {
            get { return _ReplicationMode; }
            set {
                if ((value != "None") && (value != "Scheduled") && (value != "Minimal") && (value != "Live"))
                    throw new System.ArgumentOutOfRangeException("ReplicationMode", "Sage.GeneratedORM.Replicator.ReplicationMode must be one of None, Scheduled, Minimal, Live");
                _ReplicationMode = value;

                _Modified = System.DateTime.UtcNow;
                ReplicationMode_NotifyPropertyChanged();
            }
        }

        // Just the getter for this one; use other methods to set it
        public Table_Setting.PrimaryKeyContainer TableSettings {
            get { return _TableSettings; }
        }

        // Just the getter for this one; use other methods to set it
        public Table_Status.PrimaryKeyContainer TableStatus {
            get { return _TableStatus; }
        }


        // Just the getter for this one; use other methods to set it
        public LogEntry.PrimaryKeyContainer Log {
            get { return _Log; }
        }

        #region Notify Property Changed

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler CompanyName_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler DatabaseName_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler Description_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler PervasiveDataFolder_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler PervasiveUserName_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler PervasivePassword_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler RunAsUserName_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler RunAsPassword_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler RunAsType_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler ScanningThreads_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler InMemoryJournalThreshhold_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler BulkCopyThreshhold_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler ReplicationState_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler ReplicatorPID_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler OnDemand_PropertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler ReplicationMode_PropertyChanged;

        /// <summary>
        /// Notifies listeners that a property value has changed.
        /// </summary>
        /// <param name="propertyName">The property name to pass to PropertyChanged</param>
        private void NotifyPropertyChanged(string propertyName) {
            var handler = PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        private void CompanyName_NotifyPropertyChanged() {
            NotifyPropertyChanged("CompanyName");

            var handler = CompanyName_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("CompanyName"));
            }

        }
        private void DatabaseName_NotifyPropertyChanged() {
            NotifyPropertyChanged("DatabaseName");

            var handler = DatabaseName_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("DatabaseName"));
            }

        }
        private void Description_NotifyPropertyChanged() {
            NotifyPropertyChanged("Description");

            var handler = Description_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("Description"));
            }

        }
        private void PervasiveDataFolder_NotifyPropertyChanged() {
            NotifyPropertyChanged("PervasiveDataFolder");

            var handler = PervasiveDataFolder_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("PervasiveDataFolder"));
            }

        }
        private void PervasiveUserName_NotifyPropertyChanged() {
            NotifyPropertyChanged("PervasiveUserName");

            var handler = PervasiveUserName_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("PervasiveUserName"));
            }

        }
        private void PervasivePassword_NotifyPropertyChanged() {
            NotifyPropertyChanged("PervasivePassword");

            var handler = PervasivePassword_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("PervasivePassword"));
            }

        }
        private void RunAsUserName_NotifyPropertyChanged() {
            NotifyPropertyChanged("RunAsUserName");

            var handler = RunAsUserName_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("RunAsUserName"));
            }

        }
        private void RunAsPassword_NotifyPropertyChanged() {
            NotifyPropertyChanged("RunAsPassword");

            var handler = RunAsPassword_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("RunAsPassword"));
            }

        }
        private void RunAsType_NotifyPropertyChanged() {
            NotifyPropertyChanged("RunAsType");

            var handler = RunAsType_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("RunAsType"));
            }

        }
        private void ScanningThreads_NotifyPropertyChanged() {
            NotifyPropertyChanged("ScanningThreads");

            var handler = ScanningThreads_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("ScanningThreads"));
            }

        }
        private void InMemoryJournalThreshhold_NotifyPropertyChanged() {
            NotifyPropertyChanged("InMemoryJournalThreshhold");

            var handler = InMemoryJournalThreshhold_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("InMemoryJournalThreshhold"));
            }

        }
        private void BulkCopyThreshhold_NotifyPropertyChanged() {
            NotifyPropertyChanged("BulkCopyThreshhold");

            var handler = BulkCopyThreshhold_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("BulkCopyThreshhold"));
            }

        }
        private void ReplicationState_NotifyPropertyChanged() {
            NotifyPropertyChanged("ReplicationState");

            var handler = ReplicationState_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("ReplicationState"));
            }

        }
        private void ReplicatorPID_NotifyPropertyChanged() {
            NotifyPropertyChanged("ReplicatorPID");

            var handler = ReplicatorPID_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("ReplicatorPID"));
            }

        }

        private void OnDemand_NotifyPropertyChanged() {
            NotifyPropertyChanged("OnDemand");
            var handler = OnDemand_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("OnDemand"));
            }
        }

        private void ReplicationMode_NotifyPropertyChanged() {
            NotifyPropertyChanged("ReplicationMode");

            var handler = ReplicationMode_PropertyChanged;

            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("ReplicationMode"));
            }

        }
        #endregion

        #region Primary Key
        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey {
            #region Constructors
            public PrimaryKey(PrimaryKey other) : base(other) { }
            public PrimaryKey(Database_Setting item) : base(item) { }
            public PrimaryKey(System.Guid id) : base(id) { }
            #endregion
            #region Casting
            public static implicit operator PrimaryKey(System.Guid id) {
                return new PrimaryKey(id);
            }
            public static implicit operator System.Guid(PrimaryKey key) {
                return key.Id;
            }
            public static implicit operator PrimaryKey(Database_Setting item) {
                return new PrimaryKey(item._Id);
            }
            #endregion
        }
        public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PrimaryKey, Database_Setting> {
            #region Members
            private bool _dirty;
            private System.Collections.Generic.List<Database_Setting> _deleted = new System.Collections.Generic.List<Database_Setting>();
            #endregion
            #region Constructors
            public PrimaryKeyContainer() { }
            #endregion
            #region Conversion
            public System.Collections.Generic.List<Database_Setting> ToList() {
                return Values.ToList();
            }
            #endregion
            #region Total count

            /// <summary>
            /// Total count of database-level records (which is different from the number in this container)
            /// </summary>
            public System.Nullable<int> TotalCount {
                get;
                set;
            }

            #endregion
            #region Dirty flag

            public bool _Dirty {
                get {
                    foreach (Database_Setting item in this.Values)
                        if (item._Dirty) return true;
                    return _dirty;
                }
                set { _dirty = value; }
            }

            #endregion
            #region Transation Enrollment

            public void EnrollInTransaction(Sage.SQL.Transaction transaction) {
                foreach (Database_Setting item in this.Values)
                    transaction.EnrollRecord(item);
            }
            #endregion
            #region Row Creation
            public void Add(PrimaryKey key, Database_Setting item) {
                base.Add(key, item);
                _dirty = true;
            }
            public void Add(Database_Setting item) {
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }
            #endregion
            #region Row Deletion
            public new void Clear() {
                _deleted.AddRange(this.Values);
                _dirty = true;
                base.Clear();
            }
            public new bool Remove(PrimaryKey key) {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
            #endregion
            #region Database Access
            public void Upsert(Sage.SQL.Transaction transaction, params SubTable[] subTables) {
                foreach (Database_Setting item in _deleted) {
                    Delete(transaction, item);
                }
                _deleted.Clear();
                foreach (Database_Setting item in this.Values) {
                    Database_Setting.Upsert(transaction, item, subTables);
                }
            }
            #endregion
        }
        #endregion

        #region Enhanced List

        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList {
            public readonly System.Collections.Generic.List<Database_Setting> list = new System.Collections.Generic.List<Database_Setting>();
            public long TotalRowCount { get; set; }
            public EnhancedList() { }
            public EnhancedList(int capacity) {
                list.Capacity = capacity;
            }
            public EnhancedList(System.Collections.Generic.List<Database_Setting> other) {
                this.list = other;
            }
            public void Add(Database_Setting item) {
                list.Add(item);
            }
            public void AddRange(System.Collections.Generic.IEnumerable<Database_Setting> items) {
                list.AddRange(items);
            }
            public int BinarySearch(Database_Setting item) {
                return list.BinarySearch(item);
            }
            public int BinarySearch(Database_Setting item, System.Collections.Generic.IComparer<Database_Setting> comparer) {
                return list.BinarySearch(item, comparer);
            }
            public int BinarySearch(int index, int count, Database_Setting item, System.Collections.Generic.IComparer<Database_Setting> comparer) {
                return list.BinarySearch(index, count, item, comparer);
            }
            public int Capacity {
                get { return list.Capacity; }
                set { list.Capacity = value; }
            }
            public void Clear() {
                list.Clear();
            }
            public bool Contains(Database_Setting item) {
                return list.Contains(item);
            }
            public void CopyTo(Database_Setting[] array) {
                list.CopyTo(array);
            }
            public void CopyTo(Database_Setting[] array, int arrayIndex) {
                list.CopyTo(array, arrayIndex);
            }
            public void CopyTo(int index, Database_Setting[] array, int arrayIndex, int count) {
                list.CopyTo(index, array, arrayIndex, count);
            }
            public int Count {
                get { return list.Count; }
            }
            public bool Exists(System.Predicate<Database_Setting> match) {
                return list.Exists(match);
            }
            public Database_Setting Find(System.Predicate<Database_Setting> match) {
                return list.Find(match);
            }
            public System.Collections.Generic.List<Database_Setting> FindAll(System.Predicate<Database_Setting> match) {
                return list.FindAll(match);
            }
            public int FindIndex(System.Predicate<Database_Setting> match) {
                return list.FindIndex(match);
            }
            public int FindIndex(int startIndex, System.Predicate<Database_Setting> match) {
                return list.FindIndex(startIndex, match);
            }
            public int FindIndex(int startIndex, int count, System.Predicate<Database_Setting> match) {
                return list.FindIndex(startIndex, count, match);
            }
            public Database_Setting FindLast(System.Predicate<Database_Setting> match) {
                return list.FindLast(match);
            }
            public int FindLastIndex(System.Predicate<Database_Setting> match) {
                return list.FindLastIndex(match);
            }
            public int FindLastIndex(int startIndex, System.Predicate<Database_Setting> match) {
                return list.FindLastIndex(startIndex, match);
            }
            public int FindLastIndex(int startIndex, int count, System.Predicate<Database_Setting> match) {
                return list.FindLastIndex(startIndex, count, match);
            }
            public void ForEach(System.Action<Database_Setting> action) {
                list.ForEach(action);
            }
            public System.Collections.Generic.List<Database_Setting>.Enumerator GetEnumerator() {
                return list.GetEnumerator();
            }
            public System.Collections.Generic.List<Database_Setting> GetRange(int index, int count) {
                return list.GetRange(index, count);
            }
            public int IndexOf(Database_Setting item) {
                return list.IndexOf(item);
            }
            public int IndexOf(Database_Setting item, int index) {
                return list.IndexOf(item, index);
            }
            public int IndexOf(Database_Setting item, int index, int count) {
                return list.IndexOf(item, index, count);
            }
            public void Insert(int index, Database_Setting item) {
                list.Insert(index, item);
            }
            public void InsertRange(int index, System.Collections.Generic.IEnumerable<Database_Setting> collection) {
                list.InsertRange(index, collection);
            }
            public int LastIndexOf(Database_Setting item) {
                return list.LastIndexOf(item);
            }
            public int LastIndexOf(Database_Setting item, int index) {
                return list.LastIndexOf(item, index);
            }
            public int LastIndexOf(Database_Setting item, int index, int count) {
                return list.LastIndexOf(item, index, count);
            }
            public bool Remove(Database_Setting item) {
                return list.Remove(item);
            }
            public int RemoveAll(System.Predicate<Database_Setting> match) {
                return list.RemoveAll(match);
            }
            public void RemoveAt(int index) {
                list.RemoveAt(index);
            }
            public void RemoveRange(int index, int count) {
                list.RemoveRange(index, count);
            }
            public void Reverse() {
                list.Reverse();
            }
            public void Reverse(int index, int count) {
                list.Reverse(index, count);
            }
            public void Sort() {
                list.Sort();
            }
            public void Sort(System.Comparison<Database_Setting> comparison) {
                list.Sort(comparison);
            }
            public void Sort(System.Collections.Generic.IComparer<Database_Setting> comparer) {
                list.Sort(comparer);
            }
            public void Sort(int index, int count, System.Collections.Generic.IComparer<Database_Setting> comparer) {
                list.Sort(index, count, comparer);
            }
            public Database_Setting[] ToArray() {
                return list.ToArray();
            }
            public void TrimExcess() {
                list.TrimExcess();
            }
            public bool TrueForAll(System.Predicate<Database_Setting> match) {
                return list.TrueForAll(match);
            }
            public static implicit operator System.Collections.Generic.List<Database_Setting>(EnhancedList eList) {
                return eList.list;
            }
        }
        #endregion

        #region Column Information
        public class ColumnInformation {
            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false) {
                return GetFromEnum((SQLColumns)System.Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }
            public static Sage.SQL.Column GetFromEnum(SQLColumns column) {
                switch (column) {
                    case SQLColumns._Id: return _Id;
                    case SQLColumns._RowVersion: return _RowVersion;
                    case SQLColumns.CompanyName: return CompanyName;
                    case SQLColumns.DatabaseName: return DatabaseName;
                    case SQLColumns.Description: return Description;
                    case SQLColumns.PervasiveDataFolder: return PervasiveDataFolder;
                    case SQLColumns.PervasiveUserName: return PervasiveUserName;
                    case SQLColumns.PervasivePassword: return PervasivePassword;
                    case SQLColumns.RunAsUserName: return RunAsUserName;
                    case SQLColumns.RunAsPassword: return RunAsPassword;
                    case SQLColumns.RunAsType: return RunAsType;
                    case SQLColumns.ScanningThreads: return ScanningThreads;
                    case SQLColumns.InMemoryJournalThreshhold: return InMemoryJournalThreshhold;
                    case SQLColumns.BulkCopyThreshhold: return BulkCopyThreshhold;
                    case SQLColumns.ReplicationState: return ReplicationState;
                    case SQLColumns.ReplicatorPID: return ReplicatorPID;
                    case SQLColumns.OnDemand: return OnDemand;
                    case SQLColumns.ReplicationMode: return ReplicationMode;
                    default: throw new System.InvalidOperationException("Unknown SQL column Name");
                }
            }

            public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column) {
                switch (column) {
                    case IndexedSQLColumns._Id: return _Id;
                    case IndexedSQLColumns.CompanyName: return CompanyName;
                    case IndexedSQLColumns.DatabaseName: return DatabaseName;
                    case IndexedSQLColumns.PervasiveDataFolder: return PervasiveDataFolder;
                    default: throw new System.InvalidOperationException("Unknown indexed SQL column Name");
                }
            }

            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false);
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false);
            public static readonly Sage.SQL.Column CompanyName = new Sage.SQL.Column("CompanyName", Sage.SQL.Datatype.NVarchar, false, 1, 128);
            public static readonly Sage.SQL.Column DatabaseName = new Sage.SQL.Column("DatabaseName", Sage.SQL.Datatype.NVarchar, false, 1, 128);
            public static readonly Sage.SQL.Column Description = new Sage.SQL.Column("Description", Sage.SQL.Datatype.NVarchar, true);
            public static readonly Sage.SQL.Column PervasiveDataFolder = new Sage.SQL.Column("PervasiveDataFolder", Sage.SQL.Datatype.NVarchar, false, 1, 260);
            public static readonly Sage.SQL.Column PervasiveUserName = new Sage.SQL.Column("PervasiveUserName", Sage.SQL.Datatype.NVarchar, true, 0, 128);
            public static readonly Sage.SQL.Column PervasivePassword = new Sage.SQL.Column("PervasivePassword", Sage.SQL.Datatype.VarBinary, true, null, 128);
            public static readonly Sage.SQL.Column RunAsUserName = new Sage.SQL.Column("RunAsUserName", Sage.SQL.Datatype.NVarchar, true, 0, 128);
            public static readonly Sage.SQL.Column RunAsPassword = new Sage.SQL.Column("RunAsPassword", Sage.SQL.Datatype.VarBinary, true, null, 128);
            public static readonly Sage.SQL.Column RunAsType = new Sage.SQL.Column("RunAsType", Sage.SQL.Datatype.NVarchar, false, 5, 7);
            public static readonly Sage.SQL.Column ScanningThreads = new Sage.SQL.Column("ScanningThreads", Sage.SQL.Datatype.Int, false);
            public static readonly Sage.SQL.Column InMemoryJournalThreshhold = new Sage.SQL.Column("InMemoryJournalThreshhold", Sage.SQL.Datatype.Int, false);
            public static readonly Sage.SQL.Column BulkCopyThreshhold = new Sage.SQL.Column("BulkCopyThreshhold", Sage.SQL.Datatype.Int, false);
            public static readonly Sage.SQL.Column ReplicationState = new Sage.SQL.Column("ReplicationState", Sage.SQL.Datatype.NVarchar, false, 7, 12);
            public static readonly Sage.SQL.Column ReplicatorPID = new Sage.SQL.Column("ReplicatorPID", Sage.SQL.Datatype.Int, true);
            public static readonly Sage.SQL.Column OnDemand = new Sage.SQL.Column("OnDemand", Sage.SQL.Datatype.Bit, false);
            public static readonly Sage.SQL.Column ReplicationMode = new Sage.SQL.Column("ReplicationMode", Sage.SQL.Datatype.NVarchar, false, 4, 9);
        }
        #endregion

        #region Where Term
        public class WhereTerm : Sage.SQL.WhereTerm {
            public WhereTerm(string column, string op, params object[] values)
                : base(
                System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
                op,
                CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
            public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
                : base(
                System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
                op,
                CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
            public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
                : base(
                column.ToString(),
                op,
                CastColumn(column, values)) { }
            public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
                : base(
                column,
                op,
                values) { }
        }
        #endregion
        #region Where Terms List
        public class WhereTerms : System.Collections.Generic.List<WhereTerm> {
            Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();
            public WhereTerms() { }
            public WhereTerms(string dyadicOperator) {
                dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
            }
            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) {
                dyadic = dyadicOperator;
            }
            public void Add(string columnName, string op, params object[] values) {
                Add((Database_Setting.IndexedSQLColumns)System.Enum.Parse(typeof(Database_Setting.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
            }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values) {
                Add((Database_Setting.IndexedSQLColumns)System.Enum.Parse(typeof(Database_Setting.IndexedSQLColumns), columnName), op, false, values);
            }
            public void Add(string columnName, string op, bool caseSensitive, params object[] values) {
                Add((Database_Setting.IndexedSQLColumns)System.Enum.Parse(typeof(Database_Setting.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
            }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) {
                Add((Database_Setting.IndexedSQLColumns)System.Enum.Parse(typeof(Database_Setting.IndexedSQLColumns), columnName), op, caseSensitive, values);
            }
            public void Add(Database_Setting.IndexedSQLColumns column, string op, params object[] values) {
                Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
            }
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) {
                Add(column, op, false, values);
            }
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) {
                Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
            }
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) {
                var wt = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                wt.CaseSensitive = caseSensitive;
                base.Add(wt);
            }
            public void Add(WhereTerms inner) {
                innerTerms.Add(inner);
            }
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns) {
                var innerTerm = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (var c in columns) {
                    innerTerm.Add(c, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(innerTerm);
            }
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns) {
                var innerTerm = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (var c in columns) {
                    innerTerm.Add(c, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(innerTerm);
            }
            public void SearchAllColumns(string criteria, bool caseSensitive) {
                var all_columns = System.Enum.GetValues(typeof(IndexedSQLColumns));
                var innerTerm = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (IndexedSQLColumns col in all_columns) {
                    innerTerm.Add(col, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(innerTerm);
            }

            public override string ToString() {
                if (this.Count == 0 && innerTerms.Count == 0) return string.Empty;
                return string.Format("WHERE (({0}))", CreateClause());
            }

            public string CreateClause() {
                System.Collections.Generic.List<string> clause = new System.Collections.Generic.List<string>();
                foreach (Database_Setting.WhereTerm term in this) {
                    clause.Add(term.ToString());
                }
                foreach (Database_Setting.WhereTerms term in innerTerms) {
                    clause.Add(term.CreateClause());
                }
                return string.Format("(({0}))", string.Join<string>(string.Format(") {0} (", dyadic), clause));
            }

            public void BindParameters(Sage.SQL.Command command) {
                foreach (var term in this) {
                    term.BindParameters(command);
                }
                foreach (var term in innerTerms) {
                    term.BindParameters(command);
                }
            }

            /// <summary>
            /// Identify if there is any date equality check within the where term collection. If it is there, then
            /// we need to set up the date (“Now” and “NowDate”) filters within the stored procedure.
            /// </summary>
            /// <returns></returns>
            public bool NeedsDateNow() {
                // Check the terms 
                foreach (var term in this) {
                    if (term.NeedsDateNowDeclaration()) {
                        return true;
                    }
                }
                // Check all the nested terms for any date equality checks
                foreach (var term in innerTerms) {
                    if (term.NeedsDateNow()) {
                        return true;
                    }
                }
                return false;
            }
        }
        #endregion

        #region OrderByTerm
        public class OrderByTerm : Sage.SQL.OrderByTerm {
            public OrderByTerm(string columnName, string direction)
                : base(
                System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), // Parse bypasses Intellisense
                direction) { }
            public OrderByTerm(SQLColumns column, string direction)
                : base(
                column.ToString(),
                direction) { }
            public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction)
                : base(
                System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), // Parse bypasses Intellisense
                direction) { }
            public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction)
                : base(
                column.ToString(),
                direction) { }
        }
        #endregion

        #region OrderByTerm List
        public class OrderByTerms : System.Collections.Generic.List<OrderByTerm> {
            /// <summary>
            /// Initializes a new instance of the class with default Skip and Take arguents.
            /// </summary>
            public OrderByTerms() {
                Skip = 0;
                Take = int.MaxValue;
                TotalRowCount = 0;
            }
            /// <summary>
            /// Initializes a new instance of the class with specified Skip and Take arguents.
            /// </summary>
            /// <param name="skip">Skip - OFFSET</param>
            /// <param name="take">Take - FETCH NEXT</param>
            public OrderByTerms(int skip, int take) {
                Skip = skip;
                Take = take;
            }
            /// <summary>
            /// Skip - OFFSET
            /// </summary>
            public int Skip { get; set; }
            /// <summary>
            /// Take - FETCH NEXT
            /// </summary>
            public int Take { get; protected set; }

            /// <summary>
            /// The non-paged result count.  This is filled on Select operations
            /// </summary>
            public long TotalRowCount { get; set; }

            public void Add(string columnName) {
                Add(new Database_Setting.OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
            }
            public void Add(string columnName, string direction) {
                Add(new Database_Setting.OrderByTerm(columnName, direction));
            }
            public void Add(SQLColumns column, string direction = "ASC") {
                Add(new Database_Setting.OrderByTerm(column, direction));
            }
            public void Add(string columnName, Sage.SQL.OrderByDirection direction) {
                Add(new Database_Setting.OrderByTerm(columnName, direction));
            }
            public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction) {
                Add(new Database_Setting.OrderByTerm(column, direction));
            }

            /// <summary>
            /// Convert this instance into a SQL clause
            /// </summary>
            /// <returns></returns>
            public override string ToString() {
                if (this.Count == 0)
                    return string.Empty;
                string clause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                if (Skip != 0 || Take != int.MaxValue)
                    clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                return clause;
            }
        }

        #endregion

        #region SubTable

        public class SubTable : Sage.SQL.Table {
            public SubTable(string name) : base(name) { }
            public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
        }

        #endregion

        #region Static Methods
        public static Database_Setting.PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params Database_Setting.SubTable[] subTables) {
            if (!deepSelect) subTables = new Database_Setting.SubTable[] { new Database_Setting.SubTable("") };
            Database_Setting.PrimaryKeyContainer result = new Database_Setting.PrimaryKeyContainer();
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                Sage.SQL.Table.BindTables(command, subTables);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[Database_Setting¦S]")) {
                    if (reader.HasRows) {
                        Read(reader, result, subTables);
                    }
                }
            }
            result._Dirty = false;
            return result;
        }
        public static System.Collections.Generic.List<Database_Setting> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params Database_Setting.SubTable[] subTables) {
            if (!deepSelect) subTables = new Database_Setting.SubTable[] { new Database_Setting.SubTable("") };
            System.Collections.Generic.List<Database_Setting> result = new System.Collections.Generic.List<Database_Setting>();
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                Sage.SQL.Table.BindTables(command, subTables);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[Database_Setting¦S]")) {
                    if (reader.HasRows) {
                        Read(reader, result, subTables);
                    }
                }
            }
            return result;
        }
        public static Database_Setting SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id, bool deepSelect = false, params Database_Setting.SubTable[] subTables) {
            if (!deepSelect) subTables = new Database_Setting.SubTable[] { new Database_Setting.SubTable("") };
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                Sage.SQL.Table.BindTables(command, subTables);
                command.SetParameter("_Id", id);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[Database_Setting¦B¦_Id]")) {
                    if (reader.HasRows && reader.Read()) {
                        Database_Setting result = new Database_Setting();
                        Read(reader, result, subTables);
                        return result;
                    }
                }
            }
            return null;
        }

        public static Database_Setting SelectOne_By_DatabaseName(Sage.SQL.Transaction transaction, string DatabaseName, bool deepSelect = false, params Database_Setting.SubTable[] subTables) {
            if (!deepSelect) subTables = new Database_Setting.SubTable[] { new Database_Setting.SubTable("") };
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                command.SetParameter("DatabaseName", DatabaseName);
                Sage.SQL.Table.BindTables(command, subTables);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[Database_Setting¦B¦DatabaseName]")) {
                    if (reader.HasRows && reader.Read()) {
                        Database_Setting result = new Database_Setting();
                        Read(reader, result, subTables);
                        return result;
                    }
                }
            }
            return null;
        }

        public static Database_Setting SelectOne_By_CompanyName_PervasiveDataFolder(Sage.SQL.Transaction transaction, string CompanyName, string PervasiveDataFolder, bool deepSelect = false, params Database_Setting.SubTable[] subTables) {
            if (!deepSelect) subTables = new Database_Setting.SubTable[] { new Database_Setting.SubTable("") };
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                command.SetParameter("CompanyName", CompanyName);
                command.SetParameter("PervasiveDataFolder", PervasiveDataFolder);
                Sage.SQL.Table.BindTables(command, subTables);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[Database_Setting¦B¦CompanyName¦PervasiveDataFolder]")) {
                    if (reader.HasRows && reader.Read()) {
                        Database_Setting result = new Database_Setting();
                        Read(reader, result, subTables);
                        return result;
                    }
                }
            }
            return null;
        }

        public static Database_Setting.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params Database_Setting.SubTable[] subTables) {
            if (!deepSelect) subTables = new Database_Setting.SubTable[] { new Database_Setting.SubTable("") };
            Database_Setting.PrimaryKeyContainer result = new Database_Setting.PrimaryKeyContainer();
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                Sage.SQL.Table.BindTables(command, subTables);
                if (whereTerms == null) whereTerms = new WhereTerms();
                if (orderBy == null) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                var needsCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);
                var dateNowWithWhereClause = string.Empty;
                // All the date equality checks within the where term collection must be backed by the date (“Now” and “NowDate”) filters.
                // Identify if there is any date equality check within the where term collection. If it is there, then
                // we need to set up the date (“Now” and “NowDate”) filters within the stored procedure.
                if (whereTerms.NeedsDateNow()) {
                    dateNowWithWhereClause = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                var countClause = string.Empty;
                if (needsCount) {
                    countClause = string.Format("SELECT COUNT_BIG(*) FROM [Replicator].[Database_Setting] {0};", whereTerms);
                }
                string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [Replicator].[Database_Setting.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Replicator].[Database_Setting] {0} {1};
EXEC [Replicator].[Database_Setting¦B¦_Ids] @_Ids;",
                    whereTerms,
                    orderBy,
                    dateNowWithWhereClause,
                    countClause);
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (Sage.SQL.Reader reader = command.ExecuteQuery(sql)) {
                    if (needsCount) {
                        if (reader.HasRows && reader.Read()) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if (reader.NextResult() && reader.HasRows) {
                            Read(reader, result, subTables);
                        }
                    } else {
                        if (reader.HasRows) {
                            Read(reader, result, subTables);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }
        public static System.Collections.Generic.List<Database_Setting> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params Database_Setting.SubTable[] subTables) {
            if (!deepSelect) subTables = new Database_Setting.SubTable[] { new Database_Setting.SubTable("") };
            System.Collections.Generic.List<Database_Setting> result = new System.Collections.Generic.List<Database_Setting>();
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                Sage.SQL.Table.BindTables(command, subTables);
                if (whereTerms == null) whereTerms = new WhereTerms();
                if (orderBy == null) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                var needsCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);
                var dateNowWithWhereClause = string.Empty;
                // All the date equality checks within the where term collection must be backed by the date (“Now” and “NowDate”) filters.
                // Identify if there is any date equality check within the where term collection. If it is there, then
                // we need to set up the date (“Now” and “NowDate”) filters within the stored procedure.
                if (whereTerms.NeedsDateNow()) {
                    dateNowWithWhereClause = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                var countClause = string.Empty;
                if (needsCount) {
                    countClause = string.Format("SELECT COUNT_BIG(*) FROM [Replicator].[Database_Setting] {0};", whereTerms);
                }
                string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [Replicator].[Database_Setting.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Replicator].[Database_Setting] {0} {1};
EXEC [Replicator].[Database_Setting¦B¦_Ids] @_Ids;",
                    whereTerms,
                    orderBy,
                    dateNowWithWhereClause,
                    countClause);
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (Sage.SQL.Reader reader = command.ExecuteQuery(sql)) {
                    if (needsCount) {
                        if (reader.HasRows && reader.Read()) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if (reader.NextResult() && reader.HasRows) {
                            Read(reader, result, subTables);
                        }
                    } else {
                        if (reader.HasRows) {
                            Read(reader, result, subTables);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params Database_Setting.SubTable[] subTables) {
            if (orderBy == null) {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
            }
            var total = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy, deepSelect, subTables);
            return new EnhancedList(total) { TotalRowCount = orderBy.TotalRowCount };
        }

        public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, System.Collections.Generic.List<IndexedSQLColumns> searchColumns, string criteria, bool deepSelect = false, params Database_Setting.SubTable[] subTables) {
            var phrasePattern = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            var phrases = phrasePattern.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
            var searchTerm = new WhereTerms(Sage.SQL.DyadicOperator.Or);
            foreach (var col in searchColumns) {
                var innerTerm = new WhereTerms(Sage.SQL.DyadicOperator.And);
                foreach (var phrase in phrases.Where(x => !string.IsNullOrEmpty(x))) {
                    innerTerm.Add(col, Sage.SQL.ComparisonOperator.Contains, phrase);
                }
                if (innerTerm.Count > 0) searchTerm.Add(innerTerm);
            }
            var finalTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0) finalTerms.Add(whereTerms);
            if (searchTerm.ToString().Length > 0) finalTerms.Add(searchTerm);
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, finalTerms, orderBy, deepSelect, subTables);
        }

        public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms) {
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                if (whereTerms == null) whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);
                string sql = string.Format(@"SELECT COUNT_BIG(*) FROM [Replicator].[Database_Setting] {0};",
                    whereTerms);
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (long)command.ExecuteScalar(sql);
            }
        }
        public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms) {
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                if (whereTerms == null) whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);
                string sql = string.Format(@"IF (EXISTS(SELECT * FROM [Replicator].[Database_Setting] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);",
                    whereTerms);
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool)command.ExecuteScalar(sql);
            }

        }
        public static void Upsert(Sage.SQL.Transaction transaction, Database_Setting item) {
            Upsert(transaction, item, null);
        }
        public static void Upsert(Sage.SQL.Transaction transaction, Database_Setting item, params Database_Setting.SubTable[] subTables) {
            if (item._Dirty) {
                using (Sage.SQL.Command command = transaction.CreateCommand()) {
                    BindParametersForUpsert(command, item);
                    using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[Database_Setting¦P]")) {
                        if (reader.HasRows && reader.Read()) {
                            int index = 0;
                            Read(reader, item, ref index);
                        }
                    }
                }
            }
            if (item.TableSettings._Dirty && Sage.SQL.Table.Contains("Replicator.Database_Setting.TableSettings", subTables)) {
                Table_Setting.Upsert(transaction, item.TableSettings);
                using (Sage.SQL.Command command = transaction.CreateCommand()) {
                    foreach (var child in item.TableSettings.Values) {
                        command.SetParameter("Database_Setting_Id", item._Id);
                        command.SetParameter("Table_Setting_Id", child._Id);
                        command.ExecuteStoredProcedure("[Replicator].[Database_Setting↔TableSettings¦P]").Dispose();
                    }
                }
            }
            if (item.TableStatus._Dirty && Sage.SQL.Table.Contains("Replicator.Database_Setting.TableStatus", subTables)) {
                Table_Status.Upsert(transaction, item.TableStatus);
                using (Sage.SQL.Command command = transaction.CreateCommand()) {
                    foreach (var child in item.TableStatus.Values) {
                        command.SetParameter("Database_Setting_Id", item._Id);
                        command.SetParameter("Table_Status_Id", child._Id);
                        command.ExecuteStoredProcedure("[Replicator].[Database_Setting↔TableStatus¦P]").Dispose();
                    }
                }
            }
            if (item.Log._Dirty && Sage.SQL.Table.Contains("Replicator.Database_Setting.Log", subTables)) {
                LogEntry.Upsert(transaction, item.Log);
                using (Sage.SQL.Command command = transaction.CreateCommand()) {
                    foreach (var child in item.Log.Values) {
                        command.SetParameter("Database_Setting_Id", item._Id);
                        command.SetParameter("LogEntry_Id", child._Id);
                        command.ExecuteStoredProcedure("[Replicator].[Database_Setting↔Log¦P]").Dispose();
                    }
                }
            }
        }
        public static void Upsert(Sage.SQL.Transaction transaction, Database_Setting.PrimaryKeyContainer items, params Database_Setting.SubTable[] subTables) {
            items.Upsert(transaction, subTables);
            items._Dirty = false;
        }
        public static void Upsert(Sage.SQL.Transaction transaction, System.Collections.Generic.List<Database_Setting> items, params Database_Setting.SubTable[] subTables) {
            foreach (var item in items) {
                Upsert(transaction, item, subTables);
            }
        }
        public static void Delete(Sage.SQL.Transaction transaction, Database_Setting item) {
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                BindParametersForDelete(command, item);
                command.ExecuteStoredProcedure("[Replicator].[Database_Setting¦D]").Dispose();
            }
        }
        public static void Delete(Sage.SQL.Transaction transaction, Database_Setting.PrimaryKeyContainer items) {
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                BindParametersForDelete(command, items);
                command.ExecuteStoredProcedure("[Replicator].[Database_Setting¦X]").Dispose();
            }
        }
        public static void Delete(Sage.SQL.Transaction transaction, System.Collections.Generic.List<Database_Setting> items) {
            foreach (var item in items) {
                Delete(transaction, item);
            }
        }
        private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.GeneratedORM.Replicator.Database_Setting¦UnitTest" };

        private static void BindParametersForUpsert(Sage.SQL.Command command, Database_Setting item) {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
            command.SetParameter("@CompanyName", item.CompanyName);
            command.SetParameter("@DatabaseName", item.DatabaseName);
            if (item.Description == null) command.SetParameter("@Description", System.DBNull.Value); else command.SetParameter("@Description", item.Description);
            command.SetParameter("@PervasiveDataFolder", item.PervasiveDataFolder);
            if (item.PervasiveUserName == null) command.SetParameter("@PervasiveUserName", System.DBNull.Value); else command.SetParameter("@PervasiveUserName", item.PervasiveUserName);
            if (item.PervasivePassword == null) command.SetParameter("@PervasivePassword", System.DBNull.Value); else command.SetParameter("@PervasivePassword", item.PervasivePassword);
            if (item.RunAsUserName == null) command.SetParameter("@RunAsUserName", System.DBNull.Value); else command.SetParameter("@RunAsUserName", item.RunAsUserName);
            if (item.RunAsPassword == null) command.SetParameter("@RunAsPassword", System.DBNull.Value); else command.SetParameter("@RunAsPassword", item.RunAsPassword);
            command.SetParameter("@RunAsType", item.RunAsType);
            command.SetParameter("@ScanningThreads", item.ScanningThreads);
            command.SetParameter("@InMemoryJournalThreshhold", item.InMemoryJournalThreshhold);
            command.SetParameter("@BulkCopyThreshhold", item.BulkCopyThreshhold);
            command.SetParameter("@ReplicationState", item.ReplicationState);
            if (!item.ReplicatorPID.HasValue) command.SetParameter("@ReplicatorPID", System.DBNull.Value); else command.SetParameter("@ReplicatorPID", item.ReplicatorPID);
            command.SetParameter("@OnDemand", item.OnDemand);
            command.SetParameter("@ReplicationMode", item.ReplicationMode);
            command.Transaction.EnrollRecord(item);
        }
        private static void BindParametersForDelete(Sage.SQL.Command command, Database_Setting item) {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
        }
        private static void BindParametersForDelete(Sage.SQL.Command command, Database_Setting.PrimaryKeyContainer items) {
            using (System.Data.DataTable items_table = new System.Data.DataTable("[Replicator].[Database_Setting¦X]")) {
                items_table.Columns.Add("_Id", typeof(System.Guid));
                items_table.Columns.Add("_RowVersion", typeof(byte[]));
                foreach (var item in items.Values) {
                    items_table.Rows.Add(item._Id, item._RowVersion);
                }
                command.SetParameter("items", items_table);
            }
        }
        public static void Read(Sage.SQL.Reader reader, Database_Setting item, ref int columnIndex) {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.CompanyName = reader.GetString(columnIndex++);
            item.DatabaseName = reader.GetString(columnIndex++);
            if (!reader.IsDBNull(columnIndex)) item.Description = reader.GetString(columnIndex); else item.Description = null; columnIndex = columnIndex + 1;
            item.PervasiveDataFolder = reader.GetString(columnIndex++);
            if (!reader.IsDBNull(columnIndex)) item.PervasiveUserName = reader.GetString(columnIndex); else item.PervasiveUserName = null; columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) item.PervasivePassword = reader.GetString(columnIndex); else item.PervasivePassword = null; columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) item.RunAsUserName = reader.GetString(columnIndex); else item.RunAsUserName = null; columnIndex = columnIndex + 1;
            if (!reader.IsDBNull(columnIndex)) item.RunAsPassword = reader.GetString(columnIndex); else item.RunAsPassword = null; columnIndex = columnIndex + 1;

            item.RunAsType = reader.GetString(columnIndex++);
            item.ScanningThreads = reader.GetInt32(columnIndex++);
            item.InMemoryJournalThreshhold = reader.GetInt32(columnIndex++);
            item.BulkCopyThreshhold = reader.GetInt32(columnIndex++);
            item.ReplicationState = reader.GetString(columnIndex++);
            if (!reader.IsDBNull(columnIndex)) item.ReplicatorPID = reader.GetInt32(columnIndex); else item.ReplicatorPID = null; columnIndex = columnIndex + 1;
            item.OnDemand = reader.GetBoolean(columnIndex++);
            item.ReplicationMode = reader.GetString(columnIndex++);
            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Sage.SQL.Reader reader, Database_Setting item, params Sage.SQL.Table[] subTables) {
            int index = 0;
            Read(reader, item, ref index);
            if (Sage.SQL.Table.Contains("Replicator.Database_Setting.TableSettings", subTables)) {
                reader.NextResult();
                if (reader.NextResult() && reader.HasRows) {
                    Table_Setting.Read(reader, item.TableSettings, subTables);
                }
            }
            if (Sage.SQL.Table.Contains("Replicator.Database_Setting.TableStatus", subTables)) {
                reader.NextResult();
                if (reader.NextResult() && reader.HasRows) {
                    Table_Status.Read(reader, item.TableStatus);
                }
            }
            if (Sage.SQL.Table.Contains("Replicator.Database_Setting.Log", subTables)) {
                reader.NextResult();
                if (reader.NextResult() && reader.HasRows) {
                    LogEntry.Read(reader, item.Log);
                }
            }
        }

        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result, params Sage.SQL.Table[] subTables) {
            while (reader.Read()) {
                int readerIndex = 0;
                var row = new Database_Setting();
                row.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, row, ref readerIndex);
                result.Add(row._Id, row); // Using the indexer fails when reading into a derived class, so instead we need to create the PrimaryKey class and ask that be the key
            }
            result._Dirty = false;
            if (Sage.SQL.Table.Contains("Replicator.Database_Setting.TableSettings", subTables)) {
                var links = new System.Collections.Generic.HashSet<System.Tuple<System.Guid, System.Guid>>();
                if (reader.NextResult()) {
                    while (reader.Read()) {
                        var parent = reader.GetGuid(0);
                        var item = reader.GetGuid(1);
                        links.Add(new System.Tuple<System.Guid, System.Guid>(parent, item));
                        result[parent].TableSettings.Clear();
                    }
                }
                if (reader.NextResult()) {
                    var children = new Table_Setting.PrimaryKeyContainer();
                    Table_Setting.Read(reader, children, subTables);
                    foreach (var link in links) {
                        result[link.Item1].TableSettings.Add(children[link.Item2]);
                    }
                }
            }
            if (Sage.SQL.Table.Contains("Replicator.Database_Setting.TableStatus", subTables)) {
                var links = new System.Collections.Generic.HashSet<System.Tuple<System.Guid, System.Guid>>();
                if (reader.NextResult()) {
                    while (reader.Read()) {
                        var parent = reader.GetGuid(0);
                        var item = reader.GetGuid(1);
                        links.Add(new System.Tuple<System.Guid, System.Guid>(parent, item));
                        result[parent].TableStatus.Clear();
                    }
                }
                if (reader.NextResult()) {
                    var children = new Table_Status.PrimaryKeyContainer();
                    Table_Status.Read(reader, children);
                    foreach (var link in links) {
                        result[link.Item1].TableStatus.Add(children[link.Item2]);
                    }
                }
            }
            if (Sage.SQL.Table.Contains("Replicator.Database_Setting.Log", subTables)) {
                var links = new System.Collections.Generic.HashSet<System.Tuple<System.Guid, System.Guid>>();
                if (reader.NextResult()) {
                    while (reader.Read()) {
                        var parent = reader.GetGuid(0);
                        var item = reader.GetGuid(1);
                        links.Add(new System.Tuple<System.Guid, System.Guid>(parent, item));
                        result[parent].Log.Clear();
                    }
                }
                if (reader.NextResult()) {
                    var children = new LogEntry.PrimaryKeyContainer();
                    LogEntry.Read(reader, children);
                    foreach (var link in links) {
                        result[link.Item1].Log.Add(children[link.Item2]);
                    }
                }
            }
        }


        public static void Read(Sage.SQL.Reader reader, System.Collections.Generic.List<Database_Setting> orderedResult, params Sage.SQL.Table[] subTables) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            while (reader.Read()) {
                int readerIndex = 0;
                var row = new Database_Setting();
                row.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, row, ref readerIndex);
                result.Add(row._Id, row); // Using the indexer fails when reading into a derived class, so instead we need to create the PrimaryKey class and ask that be the key
                orderedResult.Add(row);
            }
            if (Sage.SQL.Table.Contains("Replicator.Database_Setting.TableSettings", subTables)) {
                var links = new System.Collections.Generic.HashSet<System.Tuple<System.Guid, System.Guid>>();
                if (reader.NextResult()) {
                    while (reader.Read()) {
                        var parent = reader.GetGuid(0);
                        var item = reader.GetGuid(1);
                        links.Add(new System.Tuple<System.Guid, System.Guid>(parent, item));
                        result[parent].TableSettings.Clear();
                    }
                }
                if (reader.NextResult()) {
                    var children = new Table_Setting.PrimaryKeyContainer();
                    Table_Setting.Read(reader, children, subTables);
                    foreach (var link in links) {
                        result[link.Item1].TableSettings.Add(children[link.Item2]);
                    }
                }
            }
            if (Sage.SQL.Table.Contains("Replicator.Database_Setting.TableStatus", subTables)) {
                var links = new System.Collections.Generic.HashSet<System.Tuple<System.Guid, System.Guid>>();
                if (reader.NextResult()) {
                    while (reader.Read()) {
                        var parent = reader.GetGuid(0);
                        var item = reader.GetGuid(1);
                        links.Add(new System.Tuple<System.Guid, System.Guid>(parent, item));
                        result[parent].TableStatus.Clear();
                    }
                }
                if (reader.NextResult()) {
                    var children = new Table_Status.PrimaryKeyContainer();
                    Table_Status.Read(reader, children);
                    foreach (var link in links) {
                        result[link.Item1].TableStatus.Add(children[link.Item2]);
                    }
                }
            }
            if (Sage.SQL.Table.Contains("Replicator.Database_Setting.Log", subTables)) {
                var links = new System.Collections.Generic.HashSet<System.Tuple<System.Guid, System.Guid>>();
                if (reader.NextResult()) {
                    while (reader.Read()) {
                        var parent = reader.GetGuid(0);
                        var item = reader.GetGuid(1);
                        links.Add(new System.Tuple<System.Guid, System.Guid>(parent, item));
                        result[parent].Log.Clear();
                    }
                }
                if (reader.NextResult()) {
                    var children = new LogEntry.PrimaryKeyContainer();
                    LogEntry.Read(reader, children);
                    foreach (var link in links) {
                        result[link.Item1].Log.Add(children[link.Item2]);
                    }
                }
            }
        }

        private static object[] CastColumn(IndexedSQLColumns column, object[] values) {
            System.Collections.Generic.List<object> results = new System.Collections.Generic.List<object>(values.Length);
            foreach (var value in values) {
                switch (column) {
                    case IndexedSQLColumns.CompanyName: results.Add(System.Convert.ToString(value)); continue;
                    case IndexedSQLColumns.DatabaseName: results.Add(System.Convert.ToString(value)); continue;
                    case IndexedSQLColumns.PervasiveDataFolder: results.Add(System.Convert.ToString(value)); continue;
                    default: results.Add(value); continue;
                }
            }
            return results.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, object[] values) {
            System.Collections.Generic.List<object> results = new System.Collections.Generic.List<object>(values.Length);
            foreach (var value in values) {
                switch (column) {
                    case SQLColumns._Id: results.Add(System.Guid.Parse(value.ToString())); continue;
                    case SQLColumns.CompanyName: results.Add(System.Convert.ToString(value)); continue;
                    case SQLColumns.DatabaseName: results.Add(System.Convert.ToString(value)); continue;
                    case SQLColumns.Description: results.Add(System.Convert.ToString(value)); continue;
                    case SQLColumns.PervasiveDataFolder: results.Add(System.Convert.ToString(value)); continue;
                    case SQLColumns.PervasiveUserName: results.Add(System.Convert.ToString(value)); continue;
                    case SQLColumns.PervasivePassword: results.Add(System.Convert.ToString(value)); continue;
                    case SQLColumns.RunAsUserName: results.Add(System.Convert.ToString(value)); continue;
                    case SQLColumns.RunAsPassword: results.Add(System.Convert.ToString(value)); continue;
                    case SQLColumns.RunAsType: results.Add(System.Convert.ToString(value)); continue;
                    case SQLColumns.ScanningThreads: results.Add(System.Convert.ToInt32(value)); continue;
                    case SQLColumns.InMemoryJournalThreshhold: results.Add(System.Convert.ToInt32(value)); continue;
                    case SQLColumns.BulkCopyThreshhold: results.Add(System.Convert.ToInt32(value)); continue;
                    case SQLColumns.ReplicationState: results.Add(System.Convert.ToString(value)); continue;
                    case SQLColumns.ReplicatorPID: results.Add(System.Convert.ToInt32(value)); continue;
                    case SQLColumns.OnDemand: results.Add(System.Convert.ToBoolean(value)); continue;
                    case SQLColumns.ReplicationMode: results.Add(System.Convert.ToString(value)); continue;
                    default: results.Add(value); continue;
                }
            }
            return results.ToArray();
        }
        #endregion

        #region Custom Replicator T.SQL

        public const string ReplicationStateUnknown = "Unknown";
        public const string ReplicationStateReplicating = "Replicating";
        public const string ReplicationStateDisabled = "Disabled";
        public const string ReplicationStateStopped = "Stopped";
        public const string ReplicationInitializing = "Initializing";

        #region Preset Lists

        public static string[] IFSCoreTables {
            get {
                if (Sage.GlobalSettings.Application.IsSet("MinTables")) {
                    return Sage.GlobalSettings.Application.GetSetting("MinTables").Split(new string[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries).ToArray();
                }
                return new string[] {
                        "CTL_TS__COMPANY_INFORMATION",
                        "CTL_TS__CUSTOMLISTS",
                        "CTL_TS__FILELOCATIONS",
                        "CTL_TS__INTERFACES",
                        "CTL_TS__SECTIONS",
                        "FILEINFO",
                        "QXM_MASTER__ACTIVITYTOCATEGORY",
                        "QXM_MASTER__AUTHENTICATION_POLICY",
                        "QXM_MASTER__SECURITYACTIVITY",
                        "QXM_MASTER__SECURITYACTIVITYCATEGORY",
                        "QXM_MASTER__SECURITYROLE",
                        "QXM_MASTER__SECURITYROLEACTIVITY",
                        "QXM_MASTER__SECURITYROLECATEGORY",
                        "QXM_MASTER__SECURITYROLESECURITYUSER",
                        "QXM_MASTER__SECURITYUSER",
                        "TABLENAME_FILEFULLPATH",
                        "TS_CUSTDESC",
                        "TS_FIELD_MAPPING",
                        "TS_FIELD_MAPPING_SET",
                        "TS_FILENAME",
                        "TS_FILENAME_PREFIX",
                        "TS_LISTITEM",
                        "TS_MODE_COLUMN_NAME",
                        "TS_MODE_TABLE_NAME",
                        "TS_PREFERENCE",
                        "TS_RELATIONSHIP"
                    };
            }
        }

        // The following tables are disabled from the factory, the user is expected to enable them if desired.
        private static string[] initiallyDisabledTables = new string[] {
                        "QXM_MASTER__USERAUTHENTICATION",
                        "QLM_MASTER__LOG",
                        "QLM_MASTER__LOG_TYPE",
                        "CTL_TS__COMPANYINFORMATION", // 2019.2

                        "APP_REPRINT__BATCH",              // 2019.2
                        "APP_REPRINT__CHECK",              // 2019.2
                        "APP_REPRINT__CREDIT_CARD_PAYMENT",// 2019.2
                        "APP_REPRINT__DIST_PAYMENT",       // 2019.2
                        "APP_REPRINT__DISTRIBUTION",       // 2019.2
                        "APP_REPRINT__ELECTRONIC_PAYMENT", // 2019.2
                        "APP_REPRINT__GENERAL",            // 2019.2
                        "APP_REPRINT__INVOICE",            // 2019.2
                        "APP_REPRINT__INVOICE_PAYMENT",    // 2019.2
                        "APP_REPRINT__TAX_DIST_PAYMENT",   // 2019.2
                        "APP_REPRINT__TAX_DISTRIBUTION",   // 2019.2
        };

        // The following tables must be bulk copied (since they have no DML triggers that mark them)
        private static string[] forcedBulkCopiedTables = new string[] {
                        "QXM_MASTER__SECURITYACTIVITY",
                        "QXM_MASTER__SECURITYACTIVITYCATEGORY",
                        "QXM_MASTER__SECURITYROLEACTIVITY",
                        "QXM_MASTER__SECURITYROLECATEGORY"
        };
        #endregion

        /// <summary>
        /// Gets the upper-cased full file paths of the canonical tables listed in FILEINFO.
        /// </summary>
        /// <param name="database">The Pervasive database</param>
        public static System.Collections.Generic.List<string> CanonicalTables(Sage.Pervasive.Database database) {
            System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
            using (Sage.Pervasive.Connection connection = database.CreateConnection()) {
                using (Sage.Pervasive.Command command = connection.CreateCommand()) {
                    using (Sage.Pervasive.Reader reader = command.ExecuteQuery("SELECT [Full_File_Path] FROM [FILEINFO] WHERE [Canonical] = 'T'")) {
                        if (reader.HasRows) {
                            while (reader.Read()) {
                                result.Add(reader.GetString(0).ToUpperInvariant());
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Get the settings of a database from a server's configuration database
        /// </summary>
        /// <param name="server">The SQL Server (i.e. a Replication Host)</param>
        /// <param name="databaseName">The name of the database</param>
        public static Database_Setting GetCompanyInformation(Sage.SQL.Server server, string databaseName) {
            using (new Sage.Diagnostics.ScopeLogger("Trace")) {
                Database_Setting company = null;
                using (Sage.SQL.Database database = Sage.BISQL.Server_Extensions.GetConfigurationDatabase(server)) {
                    using (Sage.SQL.Connection connection = database.CreateConnection()) {
                        using (Sage.SQL.Transaction transaction = connection.BeginTransaction(true)) {
                            company = Database_Setting.SelectOne_By_DatabaseName(transaction, databaseName);
                            transaction.Commit();
                        }
                    }
                }
                return company;
            }
        }

        // This version uses the TABLENAME_FILEFULLPATH to determine the actual file names
        public void PopulateTSSimbaTableSettingInformation(Sage.SQL.Server sqlServer, string[] tableList = null) {
            using (new Sage.Diagnostics.ScopeLogger("Trace")) {
                using (Sage.SQL.Database database = Sage.BISQL.Server_Extensions.GetConfigurationDatabase(sqlServer)) {
                    foreach (var ts in this.TableSettings.Values) {
                        ts.ExistsInSource = false;
                    }

                    using (Sage.Pervasive.Server pervasiveServer = new Sage.Pervasive.Server(Sage.Environment.FileShare.ConvertLocalFileSharePathToAbsolutePath(System.Environment.ExpandEnvironmentVariables(this.PervasiveDataFolder), true), "Timberline Data", PervasiveUserName, PervasivePassword)) {
                        using (Sage.Pervasive.Database pervasiveDatabase = pervasiveServer.GetDatabase()) {
                            var canonicalTables = CanonicalTables(pervasiveDatabase);
                            using (Sage.Pervasive.Connection pervasiveConnection = pervasiveDatabase.CreateConnection()) {
                                using (Sage.Pervasive.Command pervasiveCommand = pervasiveConnection.CreateCommand()) {
                                    using (Sage.Pervasive.Reader pervasiveReader = pervasiveCommand.ExecuteQuery(@"
SELECT 
    TABLENAME_FILEFULLPATH.Table_Name,
    TABLENAME_FILEFULLPATH.Table_Filename,
    TABLENAME_FILEFULLPATH.Full_File_Path,
    TABLENAME_FILEFULLPATH.File_Version,
    TABLENAME_FILEFULLPATH.App_Min_Data_Version
FROM TABLENAME_FILEFULLPATH
")) {
                                        if (pervasiveReader.HasRows) {
                                            while (pervasiveReader.Read()) {
                                                var fileName = System.IO.Path.Combine(pervasiveDatabase.Name(), "ts.CTL");
                                                var tableName = pervasiveReader.GetString(0);
                                                var tableFilename = pervasiveReader.GetString(1);
                                                var fullFilePath = pervasiveReader.GetString(2);
                                                var fileVersion = pervasiveReader.GetString(3);
                                                var minimumVersion = pervasiveReader.GetString(4);

                                                if ((tableList == null || System.Linq.Enumerable.Contains(tableList, tableName))) {

                                                    if ((!string.IsNullOrEmpty(minimumVersion)) && (System.Version.Parse(fileVersion) < System.Version.Parse(minimumVersion))) {
                                                        throw new System.InvalidOperationException($@"Database table {tableName} is an old version ({fileVersion}). You must upgrade your files; in Desktop, select Applications > Common Tasks > Tools > Upgrade Files.");
                                                    }

                                                    if (!string.IsNullOrEmpty(tableFilename)) {
                                                        fileName = tableFilename;
                                                        fileName = fileName.Split(';')[0];
                                                    }
                                                    Sage.Diagnostics.Log.Trace("TableName:{0} FileName:{1}", tableName, fileName);
                                                    var info = GetColumnInformationFromPervasive(pervasiveConnection, tableName, true);
                                                    var ts = (from x in this.TableStatus.Values where x.Name == tableName select x).SingleOrDefault();
                                                    if (ts == null) {
                                                        ts = new Table_Status();
                                                        ts.Name = tableName;
                                                        this.TableStatus.Add(ts);
                                                    }
                                                    ts.Status = ProgressState.Unscheduled;
                                                    var t = (from x in this.TableSettings.Values where x.TableName == tableName select x).SingleOrDefault();
                                                    if (t == null) {
                                                        t = new Table_Setting();
                                                        t.Database = database;
                                                        t.Enabled = true;
                                                        this.TableSettings.Add(t);
                                                    }
                                                    t.ExistsInSource = canonicalTables.Contains(fullFilePath.ToUpperInvariant()) || fullFilePath.ToUpperInvariant().EndsWith("TS.CTL");

                                                    if (System.Linq.Enumerable.Contains(initiallyDisabledTables, tableName)) {
                                                        if (!Sage.GlobalSettings.Shared.IsSet("ReplicateAllTables")) {
                                                            t.Enabled = false;
                                                        }
                                                    }

                                                    t.PervasiveDriver = "Timberline Data";
                                                    t.TableName = tableName;
                                                    t.FileName = ShortPath(fileName);
                                                    t.Schema = "dbo";
                                                    t.Table = tableName;
                                                    t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                    t.TableStatus = ts;
                                                    // Add new columns and mark all source columns as existing
                                                    foreach (var column in info.Values) {
                                                        var col = (from x in t.Columns.Values where x.Name == column.Name select x).SingleOrDefault();
                                                        if (col == null) {
                                                            col = column;
                                                            column.Enabled = true;
                                                            t.Columns.Add(col);
                                                        }
                                                        col.PrimaryKeyOrdinal = null;
                                                        col.ExistsInSource = true;
                                                    }
                                                    var rowid = (from x in t.Columns.Values where x.Name == "Row_ID" select x).SingleOrDefault();
                                                    if (rowid != null) {
                                                        rowid.PrimaryKeyOrdinal = 0;
                                                    }
                                                    var rowv = (from x in t.Columns.Values where x.Name == "Row_Version" select x).SingleOrDefault();
                                                    if (rowv != null) {
                                                        rowv.RowVersionOrdinal = 0;
                                                    }
                                                    if ((t.PrimaryKeyColumns.Count == 0) || (t.RowVersionColumns.Count == 0) || System.Linq.Enumerable.Contains(forcedBulkCopiedTables, tableName)) {
                                                        t.MethodOfReplication = ReplicationMethod.DynamicBulkCopy;
                                                    } else {
                                                        t.MethodOfReplication = ReplicationMethod.SQLJournal;
                                                        if (Sage.GlobalSettings.Application.IsSet("RAMJournal")) t.MethodOfReplication = ReplicationMethod.RAMJournal;
                                                        if (Sage.GlobalSettings.Shared.IsSet("Replicator_AlwaysBulkCopy")) t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                    }

                                                    if (t.TableName.StartsWith("CTL_", System.StringComparison.OrdinalIgnoreCase) ||
                                                        t.TableName.StartsWith("TS_", System.StringComparison.OrdinalIgnoreCase)) {
                                                        t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                    }
                                                    System.Console.WriteLine();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // This version uses the TABLENAME_FILEFULLPATH to determine the actual file names
        public void PopulateTSSimbaTableSettingInformationNew(Sage.SQL.Server sqlServer) {
            using (new Sage.Diagnostics.ScopeLogger("Trace")) {
                using (Sage.SQL.Database database = Sage.BISQL.Server_Extensions.GetConfigurationDatabase(sqlServer)) {
                    foreach (var ts in this.TableSettings.Values) {
                        ts.ExistsInSource = false;
                    }

                    using (Sage.Pervasive.Server pervasiveServer = new Sage.Pervasive.Server(Sage.Environment.FileShare.ConvertLocalFileSharePathToAbsolutePath(System.Environment.ExpandEnvironmentVariables(this.PervasiveDataFolder), true), "Timberline Data", PervasiveUserName, PervasivePassword)) {
                        using (Sage.Pervasive.Database pervasiveDatabase = pervasiveServer.GetDatabase()) {
                            var canonicalTables = CanonicalTables(pervasiveDatabase);
                            using (Sage.Pervasive.Connection pervasiveConnection = pervasiveDatabase.CreateConnection()) {
                                using (Sage.Pervasive.Command pervasiveCommand = pervasiveConnection.CreateCommand()) {
                                    using (Sage.Pervasive.Reader pervasiveReader = pervasiveCommand.ExecuteQuery(@"SELECT 
    TABLENAME_FILEFULLPATH.Table_Name,
    TABLENAME_FILEFULLPATH.Table_Filename,
    TABLENAME_FILEFULLPATH.Full_File_Path
FROM TABLENAME_FILEFULLPATH
")) {
                                        if (pervasiveReader.HasRows) {
                                            while (pervasiveReader.Read()) {
                                                var fileName = System.IO.Path.Combine(pervasiveDatabase.Name(), "ts.CTL");
                                                var tableName = pervasiveReader.GetString(0);
                                                var tableFilename = pervasiveReader.GetString(1);
                                                var fullFilePath = pervasiveReader.GetString(2);
                                                if (!string.IsNullOrEmpty(tableFilename)) {
                                                    fileName = tableFilename;
                                                }
                                                Sage.Diagnostics.Log.Trace("TableName:{0} FileName:{1}", tableName, fileName);
                                                var info = GetColumnInformationFromPervasiveNew(pervasiveConnection, tableName, true);
                                                var ts = (from x in this.TableStatus.Values where x.Name == tableName select x).SingleOrDefault();
                                                if (ts == null) {
                                                    ts = new Table_Status();
                                                    ts.Name = tableName;
                                                    this.TableStatus.Add(ts);
                                                }
                                                ts.Status = ProgressState.Unscheduled;
                                                var t = (from x in this.TableSettings.Values where x.TableName == tableName select x).SingleOrDefault();
                                                if (t == null) {
                                                    t = new Table_Setting();
                                                    t.Database = database;
                                                    t.Enabled = true;
                                                    this.TableSettings.Add(t);
                                                }
                                                t.ExistsInSource = canonicalTables.Contains(fullFilePath.ToUpperInvariant()) || fullFilePath.ToUpperInvariant().EndsWith("TS.CTL");

                                                if (System.Linq.Enumerable.Contains(initiallyDisabledTables, tableName)) {
                                                    if (!Sage.GlobalSettings.Shared.IsSet("ReplicateAllTables")) {
                                                        t.Enabled = false;
                                                    }
                                                }

                                                t.PervasiveDriver = "Timberline Data";
                                                t.TableName = tableName;
                                                t.FileName = ShortPath(fileName);
                                                t.Schema = "dbo";
                                                t.Table = tableName;
                                                t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                t.TableStatus = ts;
                                                // Add new columns and mark all source columns as existing
                                                foreach (var column in info.Values) {
                                                    var col = (from x in t.Columns.Values where x.Name == column.Name select x).SingleOrDefault();
                                                    if (col == null) {
                                                        col = column;
                                                        column.Enabled = true;
                                                        t.Columns.Add(col);
                                                    }
                                                    col.PrimaryKeyOrdinal = null;
                                                    col.ExistsInSource = true;
                                                }
                                                var rowid = (from x in t.Columns.Values where x.Name == "Row_ID" select x).SingleOrDefault();
                                                if (rowid != null) {
                                                    rowid.PrimaryKeyOrdinal = 0;
                                                }
                                                var rowv = (from x in t.Columns.Values where x.Name == "Row_Version" select x).SingleOrDefault();
                                                if (rowv != null) {
                                                    rowv.RowVersionOrdinal = 0;
                                                }
                                                if ((t.PrimaryKeyColumns.Count == 0) || (t.RowVersionColumns.Count == 0) || System.Linq.Enumerable.Contains(forcedBulkCopiedTables, tableName)) {
                                                    t.MethodOfReplication = ReplicationMethod.DynamicBulkCopy;
                                                } else {
                                                    t.MethodOfReplication = ReplicationMethod.SQLJournal;
                                                    if (Sage.GlobalSettings.Application.IsSet("RAMJournal")) t.MethodOfReplication = ReplicationMethod.RAMJournal;
                                                    if (Sage.GlobalSettings.Shared.IsSet("Replicator_AlwaysBulkCopy")) t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                }

                                                if (t.TableName.StartsWith("CTL_", System.StringComparison.OrdinalIgnoreCase)) {
                                                    t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                }
                                                System.Console.WriteLine();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public void PopulateSMTableSettingInformation(Sage.SQL.Server sqlServer) {
            using (new Sage.Diagnostics.ScopeLogger("Trace")) {
                using (Sage.SQL.Database database = Sage.BISQL.Server_Extensions.GetConfigurationDatabase(sqlServer)) {
                    var fileDirectory = System.IO.Path.Combine(System.Environment.ExpandEnvironmentVariables(this.PervasiveDataFolder), "SMDATA");
                    fileDirectory = Sage.Environment.FileShare.ConvertLocalFileSharePathToAbsolutePath(fileDirectory, true);
                    if (!System.IO.Directory.Exists(fileDirectory))
                        return;

                    using (Sage.Pervasive.Server pervasiveServer = new Sage.Pervasive.Server(fileDirectory, "Pervasive ODBC Engine Interface", this.PervasiveUserName, PervasivePassword)) {
                        using (Sage.Pervasive.Database pervasiveDatabase = pervasiveServer.GetDatabase()) {
                            using (Sage.Pervasive.Connection pervasiveConnection = pervasiveDatabase.CreateConnection()) {
                                using (Sage.Pervasive.Command pervasiveCommand = pervasiveConnection.CreateCommand()) {
                                    using (Sage.Pervasive.Reader pervasiveReader = pervasiveCommand.ExecuteQuery("Select * from X$File order by xf$name")) {
                                        if (pervasiveReader.HasRows) {
                                            while (pervasiveReader.Read()) {
                                                var id = pervasiveReader.GetValue(0);
                                                var tableNameValue = pervasiveReader.GetValue(1);
                                                var filepath = pervasiveReader.GetValue(2);
                                                var pagesize = pervasiveReader.GetValue(3);
                                                var keycount = pervasiveReader.GetValue(4);

                                                var tableName = tableNameValue.ToString().Trim();
                                                var fileName = System.IO.Path.Combine(fileDirectory, filepath.ToString().Trim());
                                                var shortFileName = ShortPath(fileName);

                                                Sage.Diagnostics.Log.Trace("TableName:{0} FileName:{1}", tableName, fileName);

                                                var info = GetColumnInformationFromPervasive_SM(pervasiveConnection, tableName);

                                                var ts = (from x in this.TableStatus.Values where x.Name == tableName select x).SingleOrDefault();
                                                if (ts == null) {
                                                    ts = new Table_Status();
                                                    ts.Name = tableName;
                                                    this.TableStatus.Add(ts);
                                                }
                                                ts.Status = ProgressState.Unscheduled;
                                                var t = (from x in this.TableSettings.Values where x.TableName == tableName select x).SingleOrDefault();
                                                if (t == null) {
                                                    t = new Table_Setting();
                                                    t.Database = database;
                                                    t.Enabled = true;

                                                    if (System.Linq.Enumerable.Contains(initiallyDisabledTables, tableName) || tableName.StartsWith("X$")) {
                                                        if (!Sage.GlobalSettings.Shared.IsSet("ReplicateAllTables")) {
                                                            t.Enabled = false;
                                                        }
                                                    }

                                                    if (string.IsNullOrEmpty(shortFileName)) {
                                                        if (tableName.StartsWith("X$")) {
                                                            continue;
                                                        }
                                                    }
                                                    this.TableSettings.Add(t);
                                                }

                                                t.PervasiveDriver = "Pervasive ODBC Engine Interface";
                                                t.TableName = tableName;
                                                t.FileName = shortFileName;
                                                t.ExistsInSource = true;
                                                t.Schema = "dbo";
                                                t.Table = tableName;
                                                t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                t.TableStatus = ts;
                                                t.FolderSuffix = "SMDATA";
                                                // Add new columns and mark all source columns as existing
                                                foreach (var column in info.Values) {
                                                    var col = (from x in t.Columns.Values where x.Name == column.Name select x).SingleOrDefault();
                                                    if (col == null) {

                                                        col = column;
                                                        column.Enabled = true;
                                                        t.Columns.Add(col);
                                                    }
                                                    col.PrimaryKeyOrdinal = null;
                                                    col.ExistsInSource = true;
                                                }
                                                var rowid = (from x in t.Columns.Values where (x.Name == "Row_ID" || x.Name == "RowID") select x).SingleOrDefault();
                                                if (rowid != null) {
                                                    rowid.PrimaryKeyOrdinal = 0;
                                                }
                                                var rowv = (from x in t.Columns.Values where (x.Name == "Row_Version" || x.Name == "RowVersion") select x).SingleOrDefault();
                                                if (rowv != null) {
                                                    rowv.RowVersionOrdinal = 0;
                                                }
                                                if ((t.PrimaryKeyColumns.Count == 0) || (t.RowVersionColumns.Count == 0)) {
                                                    t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                } else {
                                                    t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                }
                                                System.Console.WriteLine();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public void PopulatePOIVTableSettingInformation(Sage.SQL.Server sqlServer) {
            using (new Sage.Diagnostics.ScopeLogger("Trace")) {
                using (Sage.SQL.Database database = Sage.BISQL.Server_Extensions.GetConfigurationDatabase(sqlServer)) {
                    var fileDirectory = System.IO.Path.Combine(System.Environment.ExpandEnvironmentVariables(this.PervasiveDataFolder), "POIVData");
                    fileDirectory = Sage.Environment.FileShare.ConvertLocalFileSharePathToAbsolutePath(fileDirectory, true);
                    if (!System.IO.Directory.Exists(fileDirectory))
                        return;

                    using (Sage.Pervasive.Server pervasiveServer = new Sage.Pervasive.Server(fileDirectory, "Pervasive ODBC Engine Interface", this.PervasiveUserName, PervasivePassword)) {
                        using (Sage.Pervasive.Database pervasiveDatabase = pervasiveServer.GetDatabase()) {
                            using (Sage.Pervasive.Connection pervasiveConnection = pervasiveDatabase.CreateConnection()) {
                                using (Sage.Pervasive.Command pervasiveCommand = pervasiveConnection.CreateCommand()) {
                                    using (Sage.Pervasive.Reader pervasiveReader = pervasiveCommand.ExecuteQuery("Select * from X$File order by xf$name")) {
                                        if (pervasiveReader.HasRows) {
                                            while (pervasiveReader.Read()) {
                                                var id = pervasiveReader.GetValue(0);
                                                var tableNameValue = pervasiveReader.GetValue(1);
                                                var filepath = pervasiveReader.GetValue(2);
                                                var pagesize = pervasiveReader.GetValue(3);
                                                var keycount = pervasiveReader.GetValue(4);

                                                var tableName = tableNameValue.ToString().Trim();
                                                var fileName = System.IO.Path.Combine(fileDirectory, filepath.ToString().Trim());

                                                Sage.Diagnostics.Log.Trace("TableName:{0} FileName:{1}", tableName, fileName);

                                                var info = GetColumnInformationFromPervasive_SM(pervasiveConnection, tableName);

                                                var ts = (from x in this.TableStatus.Values where x.Name == tableName select x).SingleOrDefault();
                                                if (ts == null) {
                                                    ts = new Table_Status();
                                                    ts.Name = tableName;
                                                    this.TableStatus.Add(ts);
                                                }
                                                ts.Status = ProgressState.Unscheduled;
                                                var t = (from x in this.TableSettings.Values where x.TableName == tableName select x).SingleOrDefault();
                                                if (t == null) {
                                                    t = new Table_Setting();
                                                    t.Database = database;
                                                    t.Enabled = true;

                                                    if (System.Linq.Enumerable.Contains(initiallyDisabledTables, tableName) || tableName.StartsWith("X$")) {
                                                        if (!Sage.GlobalSettings.Shared.IsSet("ReplicateAllTables")) {
                                                            t.Enabled = false;
                                                        }
                                                    }

                                                    this.TableSettings.Add(t);
                                                }
                                                t.PervasiveDriver = "Pervasive ODBC Engine Interface";
                                                t.TableName = tableName;
                                                t.FileName = ShortPath(fileName);
                                                t.ExistsInSource = true;
                                                t.Schema = "dbo";
                                                t.Table = tableName;
                                                t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                t.TableStatus = ts;
                                                t.FolderSuffix = "POIVData";
                                                // Add new columns and mark all source columns as existing
                                                foreach (var column in info.Values) {
                                                    var col = (from x in t.Columns.Values where x.Name == column.Name select x).SingleOrDefault();
                                                    if (col == null) {

                                                        col = column;
                                                        column.Enabled = true;
                                                        t.Columns.Add(col);
                                                    }
                                                    col.PrimaryKeyOrdinal = null;
                                                    col.ExistsInSource = true;
                                                }
                                                var rowid = (from x in t.Columns.Values where (x.Name == "Row_ID" || x.Name == "RowID") select x).SingleOrDefault();
                                                if (rowid != null) {
                                                    rowid.PrimaryKeyOrdinal = 0;
                                                }
                                                var rowv = (from x in t.Columns.Values where (x.Name == "Row_Version" || x.Name == "RowVersion") select x).SingleOrDefault();
                                                if (rowv != null) {
                                                    rowv.RowVersionOrdinal = 0;
                                                }
                                                if ((t.PrimaryKeyColumns.Count == 0) || (t.RowVersionColumns.Count == 0)) {
                                                    t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                } else {
                                                    t.MethodOfReplication = ReplicationMethod.BulkCopy;
                                                }
                                                System.Console.WriteLine();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private System.Collections.Generic.Dictionary<string, Column_Setting> GetColumnInformationFromPervasive(Sage.Pervasive.Database pervasiveDatabase, string tableName) {
            using (new Sage.Diagnostics.ScopeLogger("Trace")) {
                System.Console.Write("   {0}", tableName);
                System.Collections.Generic.Dictionary<string, Column_Setting> result = new System.Collections.Generic.Dictionary<string, Column_Setting>();
                using (Sage.Pervasive.Connection pervasiveConnection = pervasiveDatabase.CreateConnection()) {
                    using (System.Data.Odbc.OdbcCommand accessCommand = pervasiveConnection.OdbcConnection.CreateCommand()) {
                        using (System.Data.Odbc.OdbcDataAdapter accessDataAdapter = new System.Data.Odbc.OdbcDataAdapter(System.FormattableString.Invariant($"SELECT * FROM [{tableName}]"), pervasiveConnection.OdbcConnection)) {
                            using (System.Data.DataTable accesstable = new System.Data.DataTable()) {
                                accesstable.Locale = System.Globalization.CultureInfo.InvariantCulture;
                                try {
                                    accessDataAdapter.FillSchema(accesstable, System.Data.SchemaType.Source);
                                    foreach (System.Data.DataColumn accessColumn in accesstable.Columns) {
                                        Column_Setting col = new Column_Setting();
                                        col.Ordinal = accessColumn.Ordinal;
                                        col.Name = accessColumn.ColumnName;
                                        col.Length = accessColumn.MaxLength;
                                        col.Datatype = accessColumn.DataType.ToString();
                                        result.Add(col.Name, col);
                                        System.Console.Write(".");
                                    }
                                } catch (System.Data.Odbc.OdbcException ex) {
                                    Sage.Diagnostics.Log.Exception(ex);
                                }
                            }
                        }
                    }
                }
                return result;
            }
        }

        public System.Collections.Generic.Dictionary<string, Column_Setting> GetColumnInformationFromPervasive(Sage.Pervasive.Connection pervasiveConnection, string tableName, bool feedback = true) {
            using (new Sage.Diagnostics.ScopeLogger("Trace")) {
                if (feedback) {
                    System.Console.Write("   {0}", tableName);
                    Sage.Diagnostics.Log.Information("Reading tsSimba ODBC schema information for “{0}”.", tableName);
                }
                System.Collections.Generic.Dictionary<string, Column_Setting> result = new System.Collections.Generic.Dictionary<string, Column_Setting>();
                using (System.Data.Odbc.OdbcCommand accessCommand = pervasiveConnection.OdbcConnection.CreateCommand()) {
                    using (System.Data.Odbc.OdbcDataAdapter accessDataAdapter = new System.Data.Odbc.OdbcDataAdapter(System.FormattableString.Invariant($"SELECT * FROM [{tableName}]"), pervasiveConnection.OdbcConnection)) {
                        using (System.Data.DataTable accesstable = new System.Data.DataTable()) {
                            accesstable.Locale = System.Globalization.CultureInfo.InvariantCulture;
                            try {
                                accessDataAdapter.FillSchema(accesstable, System.Data.SchemaType.Source).Dispose();
                                foreach (System.Data.DataColumn accessColumn in accesstable.Columns) {
                                    Column_Setting col = new Column_Setting();
                                    col.Ordinal = accessColumn.Ordinal;
                                    col.Name = accessColumn.ColumnName;
                                    col.Length = accessColumn.MaxLength;
                                    col.Datatype = accessColumn.DataType.ToString();
                                    result.Add(col.Name, col);
                                }
                            } catch (System.Data.Odbc.OdbcException ex) {
                                Sage.Diagnostics.Log.Exception(ex);
                            }
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Column information from the source database is expensive to look up, so the complete list of columns is cached just once.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Column_Setting> GetColumnInformation(string tableName, Sage.Pervasive.Connection pervasiveConnection) {
            System.Collections.Generic.Dictionary<string, Column_Setting> result;
            lock (columnInfoCacheLock) {
                if (System.Linq.Enumerable.Count(columnInfoCache) == 0) {
                    using (var command = pervasiveConnection.CreateCommand()) {
                        using (var reader = command.ExecuteQuery(@"
SELECT
    [StandardTableName],
    [DefaultStandardColumnName],
    [DataType],
    [Length]
FROM
    [TS_MODE_COLUMN_NAME]
ORDER BY
    [StandardTableName], [FieldNumber]")) {
                            int index = 0;
                            var cachedTableName = string.Empty;
                            if (reader.HasRows) {
                                while (reader.Read()) {
                                    cachedTableName = reader.GetString(0);
                                    if (!columnInfoCache.TryGetValue(cachedTableName, out System.Collections.Generic.Dictionary<string, Column_Setting> dictionary)) {
                                        dictionary = new System.Collections.Generic.Dictionary<string, Column_Setting>();
                                        columnInfoCache.Add(cachedTableName, dictionary);
                                        index = 0;
                                    }
                                    var col = new Column_Setting();
                                    col.Ordinal = index++;
                                    col.Name = reader.GetString(1);
                                    col.Datatype = reader.GetString(2);
                                    col.Length = reader.GetInt32(3);

                                    // TS_MODE_COLUMN_NAME may list a column twice; keep the first one.
                                    if (dictionary.ContainsKey(col.Name)) {
                                        Sage.Diagnostics.Log.Error($"Column [{cachedTableName}].[{col.Name}] exists twice in the same table.");
                                        continue;
                                    }

                                    dictionary.Add(col.Name, col);
                                }
                            }
                        }
                    }
                }
                if (!columnInfoCache.ContainsKey(tableName)) {
                    // Fall back to reading the schema through ODBC
                    result = GetColumnInformationFromPervasive(pervasiveConnection, tableName, true);
                } else {
                    result = columnInfoCache[tableName];
                }
            }
            return result;
        }

        public System.Collections.Generic.Dictionary<string, Column_Setting> GetColumnInformationFromPervasiveNew(Sage.Pervasive.Connection pervasiveConnection, string tableName, bool feedback = true) {
            using (new Sage.Diagnostics.ScopeLogger("Trace")) {
                if (feedback) {
                    System.Console.Write("   {0}", tableName);
                    Sage.Diagnostics.Log.Information("Reading tsSimba ODBC schema information for “{0}”.", tableName);
                }
                return GetColumnInformation(tableName, pervasiveConnection);
            }
        }


        private System.Collections.Generic.Dictionary<string, Column_Setting> GetColumnInformationFromPervasive_SM(Sage.Pervasive.Connection pervasiveConnection, string tableName) {
            using (new Sage.Diagnostics.ScopeLogger("Trace")) {
                System.Console.Write("   {0}", tableName);
                Sage.Diagnostics.Log.Information("Reading Pervasive ODBC schema information for “{0}”.", tableName);
                System.Collections.Generic.Dictionary<string, Column_Setting> result = new System.Collections.Generic.Dictionary<string, Column_Setting>();

                using (Sage.Pervasive.Command accessCommand = pervasiveConnection.CreateCommand()) {
                    using (Sage.Pervasive.Reader sageAccessDataReader = accessCommand.ExecuteQuery(string.Format("select X$Field.* from X$Field, X$File where xe$File = xf$id and xf$name = '{0}' and xe$DataType < 200 order by xe$offset", (tableName ?? string.Empty).Replace("'", "''")))) {
                        if (sageAccessDataReader.HasRows) {
                            while (sageAccessDataReader.Read()) {
                                var fieldLRECL = sageAccessDataReader.GetValue(0);
                                var fieldName = sageAccessDataReader.GetValue(1);
                                var field = sageAccessDataReader.GetString(2);
                                var fieldType = sageAccessDataReader.GetByte(3);
                                var fieldOffset = sageAccessDataReader.GetValue(4);
                                var fieldSize = (int)sageAccessDataReader.GetValue(5);
                                var fieldDecimalPlace = sageAccessDataReader.GetValue(6);
                                var fieldFlags = sageAccessDataReader.GetValue(7);

                                Column_Setting col = new Column_Setting();
                                col.Ordinal = (int)fieldOffset;
                                col.Name = field.Trim();
                                col.Length = fieldSize;
                                switch (fieldType) {
                                    case 7:
                                    case 16: col.Datatype = typeof(System.Boolean).ToString(); break;
                                    case (5): col.Datatype = typeof(System.Decimal).ToString(); col.Scale = 28; break; // ODBC Numeric is limited to 28, so the scale is set to 28
                                    case (0): // String
                                    case (11):
                                    case (12):
                                    case (13): col.Datatype = typeof(System.String).ToString(); break;
                                    case (21): col.Datatype = typeof(System.String).ToString(); col.Length = int.MaxValue; break; // Big String
                                    case (2): col.Datatype = typeof(System.Single).ToString(); break; // Float 
                                    case (3): col.Datatype = "System.Date"; break; // Date
                                    case (4): col.Datatype = typeof(System.TimeSpan).ToString(); break; // Time
                                    case (1):
                                    case (14):
                                    case (15):
                                        if (fieldSize == 1) {
                                            col.Datatype = typeof(System.Byte).ToString();
                                        } else if (fieldSize == 2) {
                                            col.Datatype = typeof(System.Int16).ToString();
                                        } else if (fieldSize == 4) {
                                            col.Datatype = typeof(System.Int32).ToString();
                                        }
                                        break;
                                    default: break;
                                }
                                result.Add(col.Name, col);
                            }
                        }
                    }
                }
                return result;
            }
        }
        private void CustomSetterCheck_ReplicationState(string currentValue, string newValue) {
            ValidateReplicationStateTransition(currentValue, newValue);
        }

        private static void ValidateReplicationStateTransition(string currentValue, string newValue) {
            if (currentValue.Equals(newValue, System.StringComparison.InvariantCultureIgnoreCase)) {
                return;
            }

            // Any transition from the "Unknown" state should be allowed as this state represents bad/uninitialized state.
            if (currentValue.Equals(ReplicationStateUnknown)) {
                return;
            }

            // Do not allow any transition to the "Unknown" state (other than from "Unknown" which is allowed above).
            if (newValue.Equals(ReplicationStateUnknown)) {
                throw new System.InvalidOperationException("Invalid transition.  Transition to \"Unknown\" state is not allowed.");
            }

            // Current state determines where we can transition to.
            if (currentValue.Equals(ReplicationStateDisabled, System.StringComparison.InvariantCultureIgnoreCase)) {
                // From "Disabled" state, we must transition to "Stopped" state first...

                // We can't transition to "Running" state from "Disabled" state, because the host not in position to run the replicator.
                if (newValue.Equals(ReplicationStateReplicating, System.StringComparison.InvariantCultureIgnoreCase)) {
                    throw new System.InvalidOperationException("Invalid transition because the replicator is disabled.  Enable the replicator (by transition it to Stopped) before starting it.");
                }
            } else if (currentValue.Equals(ReplicationStateStopped, System.StringComparison.InvariantCultureIgnoreCase)) {
                // From "Stopped" state, we can transition anywhere (we are stopped, so we can handle any transition).
            } else if (currentValue.Equals(ReplicationStateReplicating, System.StringComparison.InvariantCultureIgnoreCase)) {
                // From "Replicating" state, we can transition to any state except "Disabled"
                if (newValue.Equals(ReplicationStateDisabled, System.StringComparison.InvariantCultureIgnoreCase)) {
                    throw new System.InvalidOperationException("Invalid transition because the replicatior is running.  Stop the replicator before disabling it.");
                }
            } else if (currentValue.Equals(ReplicationInitializing, System.StringComparison.InvariantCultureIgnoreCase)) {
                // From "Initializing" state, we can transition to "Replicating" (at the end of init we want to replicate), "Stopped" (start up error)
                if (newValue.Equals(ReplicationStateDisabled, System.StringComparison.InvariantCultureIgnoreCase)) {
                    throw new System.InvalidOperationException("Invalid transition because the replicatior is running.  Stop the replicator before disabling it.");
                }
            } else {
                throw new System.ArgumentException("newValue");
            }
        }

        public void EnableReplication() {
            StopReplication();
        }

        public void DisableReplication() {
            ReplicationState = ReplicationStateDisabled;
        }

        public void StartReplication() {
            ReplicationState = ReplicationStateReplicating;
        }

        public void StopReplication() {
            ReplicationState = ReplicationStateStopped;
        }

        public bool CanStartReplication() {
            return ReplicationState.Equals(ReplicationStateStopped, System.StringComparison.InvariantCultureIgnoreCase);
        }

        public bool CanStopReplication() {
            return ReplicationState.Equals(ReplicationStateReplicating, System.StringComparison.InvariantCultureIgnoreCase);
        }

        public bool IsReplicating() {
            return ReplicationState.Equals(Database_Setting.ReplicationStateReplicating, System.StringComparison.InvariantCultureIgnoreCase);
        }

        public bool CanDisableReplication() {
            return ReplicationState.Equals(ReplicationStateStopped, System.StringComparison.InvariantCultureIgnoreCase);
        }

        public bool CanEnableReplication() {
            return ReplicationState.Equals(ReplicationStateDisabled, System.StringComparison.InvariantCultureIgnoreCase);
        }

        [System.Diagnostics.Conditional("DEBUG")]
        private void TableEnabled(Table_Setting table) {
            if (Sage.GlobalSettings.Shared.IsSet("Replicator_JustOneTable")) {
                table.Enabled = table.TableName.Equals(Sage.GlobalSettings.Shared.GetSetting("Replicator_JustOneTable"), System.StringComparison.OrdinalIgnoreCase);
            }
        }

        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        static extern uint GetShortPathName(
              [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)]
            string lpszLongPath,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)]
            System.Text.StringBuilder lpszShortPath,
              uint cchBuffer);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        static extern uint GetShortPathName(string lpszLongPath,
            char[] lpszShortPath,
            int cchBuffer);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "GetShortPathNameW")]
        static extern System.Int32 GetShortPathName(string pathName, System.Text.StringBuilder shortName, System.Int32 cbShortName);

        public static string ShortPath(string longpath) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(260);
            GetShortPathName(longpath, sb, 260);
            return sb.ToString().ToUpperInvariant();
        }
        #endregion
    }
}
