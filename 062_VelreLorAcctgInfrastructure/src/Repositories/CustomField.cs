/*
 * Wraps a FieldDef so it can be used through the IDataField interface, with most properties passed
 * straight through to that definition. Some properties return fixed values rather than reading the
 * definition: the base catalog, schema and table names, the column ordinal, the numeric scale, the
 * provider type, the entity id and the indexer. AllowDBNull is worked out from whether DataType is
 * a Nullable<T>. AlphaCapitals asks RepTermCodeWrapper, passing the correspondence code and
 * section number. An optional list of choice strings is packed into a one-column DataSet and
 * returned as ListData, with NumItems counting its rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.Accounting;
using Sage.Data.CRE.Transactional;
using Sage.Data.MetaData;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// CustomField
    /// </summary>
    /// <seealso cref="FieldDef" />
    public class CustomField : IDataField
    {
        /// <summary>
        /// Nearly every property reads through this definition on each call, so a null fieldDef
        /// only fails when a property is read, not when the object is built.
        /// </summary>
        private readonly FieldDef _fieldDef;
        /// <summary>
        /// Stays null when the single-argument constructor is used; ListData then returns null and
        /// NumItems returns 0.
        /// </summary>
        private readonly DataSet _fieldItems;

        /// <summary>
        /// Internal, so instances come only from code in this assembly; builds a field that has no
        /// list of choices.
        /// </summary>
        internal CustomField(FieldDef fieldDef)
        {
            _fieldDef = fieldDef;
            _fieldItems = null;
        }

        /// <summary>
        /// The this(fieldDef) call runs first and sets both fields, so _fieldItems starts as null
        /// until the DataSet below is built.
        /// </summary>
        internal CustomField(FieldDef fieldDef, IList<string> fieldItems) : this(fieldDef)
        {
            _fieldDef = fieldDef;

            // An empty DataTable is needed so that NumItems can read Tables[0] even when
            // fieldItems is empty.
            DataTable dataTable = new DataTable();
            // A DataColumn created without a type is typed as string, which matches the strings
            // added below.
            dataTable.Columns.Add(new DataColumn() { ColumnName = "Description" });

            DataSet dataSet = new DataSet();
            // The table is added to the DataSet before any rows are filled, so NumItems can find
            // it later as Tables[0].
            dataSet.Tables.Add(dataTable);

            // Each string becomes one row, in list order, with duplicates kept; for example
            // {"A","B","A"} gives three rows and NumItems of 3. An empty list gives a non-null
            // DataSet with NumItems of 0, while a null list throws when the foreach starts.
            foreach (string value in fieldItems)
                dataTable.Rows.Add(value);

            // Assigned only after every row is added, so ListData never returns a table that is
            // partly filled.
            _fieldItems = dataSet;
        }

        /// <inheritdoc />
        public bool AllowDBNull => Nullable.GetUnderlyingType(DataType) != null;
        /// <inheritdoc />
        public bool AlphaCapitals => RepTermCodeWrapper.GetCapitals(_fieldDef.CorrespondenceCode, _fieldDef.SectionNumber);
        /// <inheritdoc />
        public bool AlphaChoice => _fieldDef.AlphaChoice;
        /// <inheritdoc />
        public bool AlphaOperatorStamp => _fieldDef.AlphaOperatorStamp;
        /// <inheritdoc />
        public bool AlphaRightJustify => _fieldDef.AlphaRightJustify;
        /// <inheritdoc />
        public bool AlphaSwitchName => _fieldDef.AlphaSwitchName;
        /// <inheritdoc />
        public int AlphaTextType => _fieldDef.AlphaTextType;
        /// <inheritdoc />
        public bool AuditRequired => _fieldDef.AuditRequired;
        /// <inheritdoc />
        public string BaseCatalogName => string.Empty;
        /// <summary>
        /// Gets the name of the base. COLUMN.
        /// </summary>
        /// <value>
        /// The name of the base. COLUMN.
        /// </value>
        public string BaseColumnName
        {
            // Unlike ColumnName, which returns FieldName, this getter returns the field's
            // description.
            get
            {
                // Same value as ColumnDescription and FieldDescription, so a change to the
                // description text changes all three.
                return _fieldDef.FieldDescription;
            }
        }
        /// <inheritdoc />
        public string BaseSchemaName => string.Empty;
        /// <inheritdoc />
        public string BaseTableName => string.Empty;
        /// <inheritdoc />
        public int Bytes => _fieldDef.Bytes;
        /// <inheritdoc />
        public int ClassNum => _fieldDef.ClassNum;
        /// <inheritdoc />
        public int ClassType => _fieldDef.ClassType;
        /// <inheritdoc />
        public string ColumnDescription => _fieldDef.FieldDescription;
        /// <inheritdoc />
        public string ColumnName => _fieldDef.FieldName;
        /// <inheritdoc />
        public int ColumnOrdinal => -1;
        /// <inheritdoc />
        public int ColumnSize => _fieldDef.FieldLength;
        /// <inheritdoc />
        public int CorrespondenceCode => _fieldDef.CorrespondenceCode;
        /// <inheritdoc />
        public int CountryCode => _fieldDef.CountryCode;
        /// <inheritdoc />
        bool IDataField.CustomField => _fieldDef.CustomField;
        /// <inheritdoc />
        public Type DataType => _fieldDef.DataType;
        /// <inheritdoc />
        public bool DateMonthYear => _fieldDef.DateMonthYear;
        /// <inheritdoc />
        public bool DateStamp => _fieldDef.DateStamp;
        /// <inheritdoc />
        public int DefaultWidth => _fieldDef.DefaultWidth;
        /// <inheritdoc />
        public int DescriptionBreak => _fieldDef.DescriptionBreak;
        /// <inheritdoc />
        public bool Encrypted => _fieldDef.Encrypted;
        /// <inheritdoc />
        public Guid EntityId => Guid.Empty;
        /// <inheritdoc />
        public bool ExtendedEditionOnly => _fieldDef.ExtendedEditionOnly;
        /// <inheritdoc />
        public string FieldDescription => _fieldDef.FieldDescription;
        /// <inheritdoc />
        public int FieldId => _fieldDef.FieldId;
        /// <inheritdoc />
        public int FieldLength => _fieldDef.FieldLength;
        /// <inheritdoc />
        public string FieldName => _fieldDef.FieldName;
        /// <inheritdoc />
        public string FieldType => _fieldDef.FieldType;
        /// <inheritdoc />
        public int FileId => _fieldDef.FileId;
        /// <inheritdoc />
        public bool Formatted => _fieldDef.Formatted;
        /// <inheritdoc />
        public int InitialValue => _fieldDef.InitialValue;
        /// <inheritdoc />
        public bool IsKeyColumn => PrimaryKeyField;
        /// <inheritdoc />
        public DataSet ListData => _fieldItems;
        /// <inheritdoc />
        public int MinHeadWidth => _fieldDef.MinHeadWidth;
        /// <inheritdoc />
        public bool Miscellaneous => _fieldDef.Miscellaneous;
        /// <inheritdoc />
        public bool NoDelete => _fieldDef.NoDelete;
        /// <inheritdoc />
        public bool NoReport => _fieldDef.NoReport;
        /// <inheritdoc />
        public int NumItems => (_fieldItems != null) ? _fieldItems.Tables[0].Rows.Count : 0;
        /// <inheritdoc />
        public bool NumericCommas => _fieldDef.NumericCommas;
        /// <inheritdoc />
        public int NumericDecimalPlaces => _fieldDef.NumericDecimalPlaces;
        /// <inheritdoc />
        public bool NumericNonZero => _fieldDef.NumericNonZero;
        /// <inheritdoc />
        public bool NumericPercent => _fieldDef.NumericPercent;
        /// <inheritdoc />
        public bool NumericPrintZero => _fieldDef.NumericPrintZero;
        /// <inheritdoc />
        public int NumericScale => -1;
        /// <inheritdoc />
        public bool NumericSigned => _fieldDef.NumericSigned;
        /// <inheritdoc />
        public int NumericSuppressPlaces => _fieldDef.NumericSuppressPlaces;
        /// <inheritdoc />
        public bool NumericTotal => _fieldDef.NumericTotal;
        /// <inheritdoc />
        public int OdbcOptions => _fieldDef.OdbcOptions;
        /// <inheritdoc />
        public bool PluralDescription => _fieldDef.PluralDescription;
        /// <inheritdoc />
        public bool PrimaryKeyField => _fieldDef.PrimaryKeyField;
        /// <inheritdoc />
        public DbType ProviderType => DbType.AnsiString;
        /// <inheritdoc />
        public bool Required => _fieldDef.Required;
        /// <inheritdoc />
        public int SectionNumber => _fieldDef.SectionNumber;
        /// <inheritdoc />
        public int SortFlag => _fieldDef.SortFlag;
        /// <inheritdoc />
        public bool TimeElapsed => _fieldDef.TimeElapsed;
        /// <inheritdoc />
        public bool TimeStamp => _fieldDef.TimeStamp;
        /// <inheritdoc />
        public bool Verify => _fieldDef.Verify;

        /// <inheritdoc />
        public IAlphaListItem this[string Abbr] => null;
    }
}
