/*
 * Presents a CRE FieldDef through the IDataField interface. Most properties read straight through
 * to the wrapped definition. Several return fixed values instead: empty names, -1 for ordinal and
 * scale, Guid.Empty, AnsiString and a null indexer result. The second constructor turns a list of
 * ItemAlpha choices into a one-table DataSet, which ListData exposes and NumItems counts.
 * AllowDBNull is derived from DataType rather than read from the definition.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Sage.Data.CRE.Transactional;
using Sage.Data.MetaData;

namespace VelreLor.AcctgInfrastructure.Repositories.MetaData
{
    public class MetaDataField : IDataField
    {
        #region Members

        private FieldDef _fieldDef;
        /// <summary>
        /// This field stays null when the single-argument constructor is used. ListData then
        /// returns null, and NumItems reports 0.
        /// </summary>
        private DataSet _fieldItems;

        #endregion

        #region Constructor(s)
        public MetaDataField(FieldDef fieldDef)
        {
            _fieldDef = fieldDef;
        }

        public MetaDataField(FieldDef fieldDef, IList<ItemAlpha> fieldItems) : this(fieldDef)
        {
            _fieldDef = fieldDef;

            // The columns are created without a DataType, so each one defaults to string.
            var table = new DataTable();
            table.Columns.Add(new DataColumn { ColumnName = "Id" });
            table.Columns.Add(new DataColumn { ColumnName = "Abbreviation" });
            table.Columns.Add(new DataColumn { ColumnName = "Description" });

            var ds = new DataSet();

            // A null list throws NullReferenceException here. An empty list produces a table with
            // no rows, so ListData is non-null and NumItems is 0. Rows keep the list's order.
            foreach (var fieldItem in fieldItems)
            {
                // Each row holds the item's ID, its stored value and its description.
                table.Rows.Add(fieldItem.ItemID, fieldItem.Value, fieldItem.ItemDesc);
            }

            // The DataSet holds only this table, at index 0, which is the index NumItems reads.
            ds.Tables.Add(table);
            _fieldItems = ds;

        }
        #endregion

        #region IDataField Implementation
        public bool AllowDBNull
        {
            get
            {
                // Nullable.GetUnderlyingType returns non-null only for Nullable<T>. So int? gives
                // true, while int and string both give false. A null DataType makes the call throw
                // ArgumentNullException.
                return Nullable.GetUnderlyingType(this.DataType) != null;
            }
        }

        public bool AlphaCapitals
        {
            get { return _fieldDef.AlphaCapitals; }
        }

        public bool AlphaChoice
        {
            get { return _fieldDef.AlphaChoice; }
        }

        public bool AlphaOperatorStamp
        {
            get { return _fieldDef.AlphaOperatorStamp; }
        }

        public bool AlphaRightJustify
        {
            get { return _fieldDef.AlphaRightJustify; }
        }

        public bool AlphaSwitchName
        {
            get { return _fieldDef.AlphaSwitchName; }
        }

        public int AlphaTextType
        {
            get { return _fieldDef.AlphaTextType; }
        }

        public bool AuditRequired
        {
            get { return _fieldDef.AuditRequired; }
        }

        public string BaseCatalogName
        {
            get { return string.Empty; }
        }

        public string BaseColumnName
        {
            // BaseColumnName returns the field's description, while ColumnName below returns the
            // field's name.
            get { return _fieldDef.FieldDescription; }
        }

        public string BaseSchemaName
        {
            get { return string.Empty; }
        }

        public string BaseTableName
        {
            get { return string.Empty; }
        }

        public int Bytes
        {
            get { return _fieldDef.Bytes; }
        }

        public int ClassNum
        {
            get { return _fieldDef.ClassNum; }
        }

        public int ClassType
        {
            get { return _fieldDef.ClassType; }
        }

        public string ColumnDescription
        {
            get { return _fieldDef.FieldDescription; }
        }

        public string ColumnName
        {
            get { return _fieldDef.FieldName; }
        }

        public int ColumnOrdinal
        {
            // The ordinal is a fixed -1, independent of the wrapped definition.
            get { return -1; }
        }

        public int ColumnSize
        {
            get { return _fieldDef.FieldLength; }
        }

        public int CorrespondenceCode
        {
            get { return _fieldDef.CorrespondenceCode; }
        }

        public int CountryCode
        {
            get { return _fieldDef.CountryCode; }
        }

        /// <summary>
        /// As an explicit interface implementation, CustomField can only be reached through an
        /// IDataField reference, not through a MetaDataField variable.
        /// </summary>
        bool IDataField.CustomField
        {
            get { return _fieldDef.CustomField; }
        }

        public Type DataType
        {
            get { return _fieldDef.DataType; }
        }

        public bool DateMonthYear
        {
            get { return _fieldDef.DateMonthYear; }
        }

        public bool DateStamp
        {
            get { return _fieldDef.DateStamp; }
        }

        public int DefaultWidth
        {
            get { return _fieldDef.DefaultWidth; }
        }

        public int DescriptionBreak
        {
            get { return _fieldDef.DescriptionBreak; }
        }

        public bool Encrypted
        {
            get { return _fieldDef.Encrypted; }
        }

        public Guid EntityId
        {
            // The entity ID is always Guid.Empty, independent of the wrapped definition.
            get { return Guid.Empty; }
        }

        public bool ExtendedEditionOnly
        {
            get { return _fieldDef.ExtendedEditionOnly; }
        }

        public string FieldDescription
        {
            get { return _fieldDef.FieldDescription; }
        }

        public int FieldId
        {
            get { return _fieldDef.FieldId; }
        }

        public int FieldLength
        {
            get { return _fieldDef.FieldLength; }
        }

        public string FieldName
        {
            get { return _fieldDef.FieldName; }
        }

        public string FieldType
        {
            get { return _fieldDef.FieldType; }
        }

        public int FileId
        {
            get { return _fieldDef.FileId; }
        }

        public bool Formatted
        {
            get { return _fieldDef.Formatted; }
        }

        public int InitialValue
        {
            get { return _fieldDef.InitialValue; }
        }

        public bool IsKeyColumn
        {
            // IsKeyColumn reads PrimaryKeyField, so the two properties always agree.
            get { return this.PrimaryKeyField; }
        }

        public DataSet ListData
        {
            get { return _fieldItems; }
        }

        public int MinHeadWidth
        {
            get { return _fieldDef.MinHeadWidth; }
        }

        public bool Miscellaneous
        {
            get { return _fieldDef.Miscellaneous; }
        }

        public bool NoDelete
        {
            get { return _fieldDef.NoDelete; }
        }

        public bool NoReport
        {
            get { return _fieldDef.NoReport; }
        }

        public int NumItems
        {
            // NumItems counts the rows of the first table built by the list constructor. Without
            // that table it returns 0 instead of throwing.
            get { return _fieldItems != null ? _fieldItems.Tables[0].Rows.Count : 0; }
        }

        public bool NumericCommas
        {
            get { return _fieldDef.NumericCommas; }
        }

        public int NumericDecimalPlaces
        {
            get { return _fieldDef.NumericDecimalPlaces; }
        }

        public bool NumericNonZero
        {
            get { return _fieldDef.NumericNonZero; }
        }

        public bool NumericPercent
        {
            get { return _fieldDef.NumericPercent; }
        }

        public bool NumericPrintZero
        {
            get { return _fieldDef.NumericPrintZero; }
        }

        public int NumericScale
        {
            // The scale is a fixed -1, while NumericDecimalPlaces above passes the definition's
            // value through.
            get { return -1; }
        }

        public bool NumericSigned
        {
            get { return _fieldDef.NumericSigned; }
        }

        public int NumericSuppressPlaces
        {
            get { return _fieldDef.NumericSuppressPlaces; }
        }

        public bool NumericTotal
        {
            get { return _fieldDef.NumericTotal; }
        }

        public int OdbcOptions
        {
            get { return _fieldDef.OdbcOptions; }
        }

        public bool PluralDescription
        {
            get { return _fieldDef.PluralDescription; }
        }

        public bool PrimaryKeyField
        {
            get { return _fieldDef.PrimaryKeyField; }
        }

        public System.Data.DbType ProviderType
        {
            // The provider type is AnsiString for every field, whatever DataType reports. A
            // DateTime or numeric field still reports AnsiString.
            get { return System.Data.DbType.AnsiString; }
        }

        public bool Required
        {
            get { return _fieldDef.Required; }
        }

        public int SectionNumber
        {
            get { return _fieldDef.SectionNumber; }
        }

        public int SortFlag
        {
            get { return _fieldDef.SortFlag; }
        }

        public bool TimeElapsed
        {
            get { return _fieldDef.TimeElapsed; }
        }

        public bool TimeStamp
        {
            get { return _fieldDef.TimeStamp; }
        }

        public bool Verify
        {
            get { return _fieldDef.Verify; }
        }

        public IAlphaListItem this[string Abbr]
        {
            // The indexer returns null for every abbreviation, including ones present in the
            // Abbreviation column of ListData.
            get { return null; }
        }

        #endregion
    }
}
