/*
 * Builds an in-memory DataSet of four tables linked by hidden integer keys, so company and
 * data-folder data can be written and read as nested XML. The constructor adds the tables first
 * and then the relations, because a relation must find its columns in this DataSet. Rows are built
 * top-down: a Companies row, then Company rows under it, a DataFolders row under each company and
 * hint-path rows under that. Each Add method links the new row to its parent before adding it, and
 * readers walk back down with the Get...Rows methods, which follow the same named relations.
 */
using System;
using System.Data;

namespace Sage.Data.CRE.Connect.Internal
{
    /// <summary>
    /// Typed DataSet of the company register file (CpL.xsr): a Companies root holds Company rows
    /// (id and name), each with a DataFolders row that holds its DataFolderHintPath rows. The
    /// relations are nested, so the file's elements follow the same hierarchy.
    /// </summary>
    public class CompanyList : DataSet
    {
        /// <summary>
        /// Each table is created once and exposed through the properties below, so callers always
        /// work on the same tables that the relations connect.
        /// </summary>
        private readonly CompaniesDataTable _companies = new CompaniesDataTable();
        private readonly CompanyDataTable _company = new CompanyDataTable();
        private readonly DataFoldersDataTable _dataFolders = new DataFoldersDataTable();
        private readonly DataFolderHintPathDataTable _dataFolderHintPath = new DataFolderHintPathDataTable();

        public CompanyList()
        {
            DataSetName = "CompanyList";
            Tables.Add(_companies);
            Tables.Add(_company);
            Tables.Add(_dataFolders);
            Tables.Add(_dataFolderHintPath);
            // Each relation ties a parent's auto-increment key to the child's plain key column of
            // the same name, and the names given here are the ones the Get...Rows methods look up.
            AddNested("Companies_Company", _companies.Companies_IdColumn, _company.Companies_IdColumn);
            AddNested("Company_DataFolders", _company.Company_IdColumn, _dataFolders.Company_IdColumn);
            AddNested("DataFolders_DataFolderHintPath", _dataFolders.DataFolders_IdColumn, _dataFolderHintPath.DataFolders_IdColumn);
        }

        private void AddNested(string name, DataColumn parent, DataColumn child)
        {
            // Nested makes XML writing place child rows inside their parent's element. Adding the
            // relation also creates its default constraints, so a child's key must match an
            // existing parent row when the child is added.
            Relations.Add(new DataRelation(name, parent, child) { Nested = true });
        }

        public CompaniesDataTable Companies { get { return _companies; } }
        public CompanyDataTable Company { get { return _company; } }
        public DataFoldersDataTable DataFolders { get { return _dataFolders; } }
        public DataFolderHintPathDataTable DataFolderHintPath { get { return _dataFolderHintPath; } }

        // The hidden key columns tie nested rows together; they are not written as elements.
        private static DataColumn Key(DataTable table, string name, bool autoIncrement)
        {
            DataColumn column = table.Columns.Add(name, typeof(int));
            column.ColumnMapping = MappingType.Hidden;
            // Only the parent side of a relation auto-increments; the child side stays writable
            // and nullable so it can copy a parent's key. Example: the first two Companies rows
            // get Companies_Id 0 and 1, and a Company row placed under the second carries
            // Companies_Id 1.
            if (autoIncrement)
            {
                column.AutoIncrement = true;
                // Unique and non-null keep each parent key identifying exactly one row, which the
                // relation's parent column needs.
                column.AllowDBNull = false;
                column.Unique = true;
            }
            return column;
        }

        public class CompaniesDataTable : TypedTableBase<CompaniesRow>
        {
            public CompaniesDataTable() : base()
            {
                TableName = "Companies";
                Companies_IdColumn = Key(this, "Companies_Id", true);
            }

            internal DataColumn Companies_IdColumn { get; private set; }

            public CompaniesRow AddCompaniesRow()
            {
                // NewRow returns a CompaniesRow because NewRowFromBuilder below creates one, and
                // that is what makes this cast succeed.
                CompaniesRow row = (CompaniesRow)NewRow();
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// These overrides let the base class clone the table and build rows of the typed class
            /// instead of plain DataRows.
            /// </summary>
            protected override DataTable CreateInstance() { return new CompaniesDataTable(); }
            protected override Type GetRowType() { return typeof(CompaniesRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CompaniesRow(builder); }
        }

        public class CompanyDataTable : TypedTableBase<CompanyRow>
        {
            public CompanyDataTable() : base()
            {
                TableName = "Company";
                Columns.Add("CompanyId", typeof(string));
                Columns.Add("CompanyName", typeof(string));
                // Company_Id is this table's own key for its DataFolders children; Companies_Id
                // holds the key of the Companies row above it.
                Company_IdColumn = Key(this, "Company_Id", true);
                Companies_IdColumn = Key(this, "Companies_Id", false);
            }

            internal DataColumn Company_IdColumn { get; private set; }
            internal DataColumn Companies_IdColumn { get; private set; }

            public CompanyRow AddCompanyRow(string companyId, string companyName, CompaniesRow parentCompaniesRowByCompanies_Company)
            {
                CompanyRow row = (CompanyRow)NewRow();
                row.CompanyId = companyId;
                row.CompanyName = companyName;
                // SetParentRow copies the parent's key into Companies_Id before Rows.Add, so the
                // parent row must already be in its table for the constraint check to pass.
                row.SetParentRow(parentCompaniesRowByCompanies_Company);
                Rows.Add(row);
                return row;
            }

            protected override DataTable CreateInstance() { return new CompanyDataTable(); }
            protected override Type GetRowType() { return typeof(CompanyRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CompanyRow(builder); }
        }

        public class DataFoldersDataTable : TypedTableBase<DataFoldersRow>
        {
            public DataFoldersDataTable() : base()
            {
                TableName = "DataFolders";
                DataFolders_IdColumn = Key(this, "DataFolders_Id", true);
                // Like Company, this table has its own key for its hint-path children plus a copy
                // of its parent company's key; it has no data columns.
                Company_IdColumn = Key(this, "Company_Id", false);
            }

            internal DataColumn DataFolders_IdColumn { get; private set; }
            internal DataColumn Company_IdColumn { get; private set; }

            public DataFoldersRow AddDataFoldersRow(CompanyRow parentCompanyRowByCompany_DataFolders)
            {
                DataFoldersRow row = (DataFoldersRow)NewRow();
                row.SetParentRow(parentCompanyRowByCompany_DataFolders);
                Rows.Add(row);
                return row;
            }

            protected override DataTable CreateInstance() { return new DataFoldersDataTable(); }
            protected override Type GetRowType() { return typeof(DataFoldersRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DataFoldersRow(builder); }
        }

        public class DataFolderHintPathDataTable : TypedTableBase<DataFolderHintPathRow>
        {
            public DataFolderHintPathDataTable() : base()
            {
                TableName = "DataFolderHintPath";
                Columns.Add("DataFolderPath", typeof(string));
                Columns.Add("Description", typeof(string));
                // DataFolderType and Hide are value-typed columns, and their typed getters below
                // need a value in them.
                Columns.Add("DataFolderType", typeof(int));
                Columns.Add("Hide", typeof(bool));
                DataFolders_IdColumn = Key(this, "DataFolders_Id", false);
            }

            internal DataColumn DataFolders_IdColumn { get; private set; }

            public DataFolderHintPathRow AddDataFolderHintPathRow(string dataFolderPath, string description, int dataFolderType, bool hide, DataFoldersRow parentDataFoldersRowByDataFolders_DataFolderHintPath)
            {
                DataFolderHintPathRow row = (DataFolderHintPathRow)NewRow();
                row.DataFolderPath = dataFolderPath;
                row.Description = description;
                row.DataFolderType = dataFolderType;
                row.Hide = hide;
                // All four data values are set before the row is linked and added, so the row
                // never enters the table with DBNull in DataFolderType or Hide.
                row.SetParentRow(parentDataFoldersRowByDataFolders_DataFolderHintPath);
                Rows.Add(row);
                return row;
            }

            protected override DataTable CreateInstance() { return new DataFolderHintPathDataTable(); }
            protected override Type GetRowType() { return typeof(DataFolderHintPathRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DataFolderHintPathRow(builder); }
        }

        public class CompaniesRow : DataRow
        {
            internal CompaniesRow(DataRowBuilder builder) : base(builder) { }

            public CompanyRow[] GetCompanyRows()
            {
                // Follows the Companies_Company relation from this row. GetChildRows returns plain
                // DataRows, so each one is cast to the typed row; the cast holds because the table
                // creates only CompanyRow instances.
                return Array.ConvertAll(GetChildRows("Companies_Company"), r => (CompanyRow)r);
            }
        }

        public class CompanyRow : DataRow
        {
            internal CompanyRow(DataRowBuilder builder) : base(builder) { }

            public string CompanyId
            {
                // The as-cast turns DBNull into null, so a company without an id reads as null
                // instead of throwing.
                get { return this["CompanyId"] as string; }
                set { this["CompanyId"] = value; }
            }

            public string CompanyName
            {
                get { return this["CompanyName"] as string; }
                set { this["CompanyName"] = value; }
            }

            public DataFoldersRow[] GetDataFoldersRows()
            {
                return Array.ConvertAll(GetChildRows("Company_DataFolders"), r => (DataFoldersRow)r);
            }
        }

        public class DataFoldersRow : DataRow
        {
            internal DataFoldersRow(DataRowBuilder builder) : base(builder) { }

            public DataFolderHintPathRow[] GetDataFolderHintPathRows()
            {
                // Returns an empty array when the folder group has no hint paths.
                return Array.ConvertAll(GetChildRows("DataFolders_DataFolderHintPath"), r => (DataFolderHintPathRow)r);
            }
        }

        public class DataFolderHintPathRow : DataRow
        {
            internal DataFolderHintPathRow(DataRowBuilder builder) : base(builder) { }

            public string DataFolderPath
            {
                get { return this["DataFolderPath"] as string; }
                set { this["DataFolderPath"] = value; }
            }

            public string Description
            {
                get { return this["Description"] as string; }
                set { this["Description"] = value; }
            }

            public int DataFolderType
            {
                // This is a direct cast, so a DBNull in the column, as from a row read without
                // this value, throws InvalidCastException instead of giving a default.
                get { return (int)this["DataFolderType"]; }
                set { this["DataFolderType"] = value; }
            }

            public bool Hide
            {
                get { return (bool)this["Hide"]; }
                set { this["Hide"] = value; }
            }
        }
    }
}
