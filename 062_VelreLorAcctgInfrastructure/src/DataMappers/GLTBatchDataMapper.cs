using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Contains the CRE Data Mapper for the GLTBatch Accounting Tools Business Object
    /// </summary>
    public class GLTBatchDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="getFieldDefDelegate">Get the FieldDef object for the specified property name.  <para>This delegate is then used to perform rounding by DataMapper expressions in the .data files.</para></param>
        /// <remarks><para>It is not possible for the AccountingCore shared library to directly reference field definition metadata.
        /// <para>This is because the AccountingCore library metadata code needs to compile and run server side independent of .tdf files.  This makes it not possible to reference shared library objects after library is loaded in memory.</para>
        /// <para>So this DataMapper can be used on the server only by supplying a delegate that references metadata in the process via Accounting .tdf files.</para>
        /// <para>If on the client this constructor expects a delegate that references metadata loaded in memory from Accounting .bmd files.</para></remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public GLTBatchDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// This delegate is called on every set of a debit or credit amount. It must return a
        /// FieldDef for those property names.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Perform data mapping costraints needed at BeginLoadData
        /// </summary>
        /// <param name="dataObject">DataObject being loaded</param>
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData are skipped without error.
            INotifyLoadData iNotifyLoadData = dataObject as INotifyLoadData;

            if (iNotifyLoadData != null)
            {
                iNotifyLoadData.BeginLoadData();
            }
        }

        /// <summary>
        /// Perform data mapping constraints needed at EndLoadData
        /// </summary>
        /// <param name="dataObject">DataObject that we just loaded</param>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData iNotifyLoadData = dataObject as INotifyLoadData;

            if (iNotifyLoadData != null)
            {
                iNotifyLoadData.EndLoadData();
            }
        }

        /// <summary>
        /// Returns all fields mapped by the datamapper
        /// </summary>
        /// <returns>Returns list of all mapped fields</returns>
        public System.Collections.Generic.IEnumerable<string> GetFields()
        {
            // A new list is built on every call. BDSTMP and BTSTMP appear here but have no entry
            // in FieldMappings or ReverseFieldMappings.
            return new List<string>
            {
                "BAPPL",
                "BATCH",
                "BSOURCE",
                "BDPLOC",
                "BSDESC",
                "BTYPE",
                "BDESC",
                "BDATE",
                "BTRAN",
                "BDRAMT",
                "BCRAMT",
                "BTRPST",
                "BDRPST",
                "BCRPST",
                "BTRUPD",
                "BDRUPD",
                "BCRUPD",
                "BCMPLT",
                "BOSTMP",
                "BDSTMP",
                "BTSTMP",
                "BRWID",
                "BRWVR"
            };
        }

        /// <summary>
        /// Get a list of the fields that comprise each index of the object.  If the index is not supported, an exception is thrown.
        /// </summary>
        /// <param name="keyNum">Index of the key to retrieve</param>
        /// <returns>List of fields that comprise the index</returns>
        public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum)
        {
            // Key 0 is the composite batch key, and its fields are listed in index order. Any key
            // number other than 0, 9 or 10 throws NotImplementedException.
            List<string> keyFields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    keyFields.Add("BAPPL");
                    keyFields.Add("BATCH");
                    keyFields.Add("BSOURCE");
                    keyFields.Add("BDPLOC");
                    break;
                case 9: // Row ID key
                    keyFields.Add("BRWID");
                    break;
                case 10: // Row version key
                    keyFields.Add("BRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return keyFields;
        }

        /// <summary>
        /// Maps a GLTBatch property name to its field code. ReverseFieldMappings must stay its
        /// exact inverse, because SetField uses that map to find the FieldDef for amount fields.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {nameof(GLTBatch.Application_of_Origin), "BAPPL"},
            {nameof(GLTBatch.Batch), "BATCH"},
            {nameof(GLTBatch.Source), "BSOURCE"},
            {nameof(GLTBatch.Site),  "BDPLOC"},
            {nameof(GLTBatch.Source_Description),  "BSDESC"},
            {nameof(GLTBatch.Batch_Type),  "BTYPE"},
            {nameof(GLTBatch.Batch_Description),  "BDESC"},
            {nameof(GLTBatch.Date),  "BDATE"},
            {nameof(GLTBatch.Transactions),  "BTRAN"},
            {nameof(GLTBatch.Debit),  "BDRAMT"},
            {nameof(GLTBatch.Credit),  "BCRAMT"},
            {nameof(GLTBatch.Transactions_Entered),  "BTRPST"},
            {nameof(GLTBatch.Debit_Entered),  "BDRPST"},
            {nameof(GLTBatch.Credit_Entered),  "BCRPST"},
            {nameof(GLTBatch.Transactions_Posted),  "BTRUPD"},
            {nameof(GLTBatch.Debit_Posted),  "BDRUPD"},
            {nameof(GLTBatch.Credit_Posted),  "BCRUPD"},
            {nameof(GLTBatch.Batch_Completed_Normally),  "BCMPLT"},
            {nameof(GLTBatch.Operator_Stamp),  "BOSTMP"},
            {nameof(GLTBatch.Row_ID),  "BRWID"},
            {nameof(GLTBatch.Row_Version),  "BRWVR"}
        };

        /// <summary>
        /// A missing key here makes the amount cases in SetField throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"BAPPL", nameof(GLTBatch.Application_of_Origin)},
            {"BATCH", nameof(GLTBatch.Batch)},
            {"BSOURCE", nameof(GLTBatch.Source)},
            {"BDPLOC", nameof(GLTBatch.Site)},
            {"BSDESC", nameof(GLTBatch.Source_Description)},
            {"BTYPE", nameof(GLTBatch.Batch_Type)},
            {"BDESC", nameof(GLTBatch.Batch_Description)},
            {"BDATE", nameof(GLTBatch.Date)},
            {"BTRAN", nameof(GLTBatch.Transactions)},
            {"BDRAMT", nameof(GLTBatch.Debit)},
            {"BCRAMT", nameof(GLTBatch.Credit)},
            {"BTRPST", nameof(GLTBatch.Transactions_Entered)},
            {"BDRPST", nameof(GLTBatch.Debit_Entered)},
            {"BCRPST", nameof(GLTBatch.Credit_Entered)},
            {"BTRUPD", nameof(GLTBatch.Transactions_Posted)},
            {"BDRUPD", nameof(GLTBatch.Debit_Posted)},
            {"BCRUPD", nameof(GLTBatch.Credit_Posted)},
            {"BCMPLT", nameof(GLTBatch.Batch_Completed_Normally)},
            {"BOSTMP", nameof(GLTBatch.Operator_Stamp)},
            {"BRWID", nameof(GLTBatch.Row_ID)},
            {"BRWVR", nameof(GLTBatch.Row_Version)}
        };

        /// <summary>
        /// Sets the value in the data object specified by the fieldName being requested.
        /// </summary>
        /// <param name="dataObject">Data object containing the data</param>
        /// <param name="fieldName">Name of the request field</param>
        /// <param name="value">Value to be set</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            GLTBatch myDataObject = dataObject as GLTBatch;
            int decimalPlaces = 0;

            if (myDataObject != null)
            {
                // The casts below are unboxing conversions, so the boxed value must be exactly the
                // type named. For example, an int passed for BSOURCE throws InvalidCastException,
                // and DBNull is handled only for BDATE.
                switch (fieldName)
                {
                    case "BAPPL":
                        myDataObject.Application_of_Origin = (string)value;
                        break;
                    case "BATCH":
                        myDataObject.Batch = (string)value;
                        break;
                    case "BSOURCE":
                        myDataObject.Source = (short)value;
                        break;
                    case "BDPLOC":
                        myDataObject.Site = (string)value;
                        break;
                    case "BSDESC":
                        myDataObject.Source_Description = (string)value;
                        break;
                    case "BTYPE":
                        myDataObject.Batch_Type = (short)value;
                        break;
                    case "BDESC":
                        myDataObject.Batch_Description = (string)value;
                        break;
                    case "BDATE":
                        // A database null becomes a null date. Any other value must be a boxed
                        // DateTime.
                        if (value is DBNull) { myDataObject.Date = null; break; }
                        myDataObject.Date = (DateTime?)value;
                        break;
                    case "BTRAN":
                        myDataObject.Transactions = (uint)value;
                        break;
                    case "BDRAMT":
                        // Amount fields are rounded to the decimal places of their FieldDef. The
                        // FieldDef is looked up by property name, not field code, so the code is
                        // first translated through ReverseFieldMappings. With 2 places, 10.005 is
                        // passed to AcctgMath.Round with 2.
                        decimalPlaces = _getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        myDataObject.Debit = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "BCRAMT":
                        decimalPlaces = _getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        myDataObject.Credit = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "BTRPST":
                        myDataObject.Transactions_Entered = (uint)value;
                        break;
                    case "BDRPST":
                        decimalPlaces = _getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        myDataObject.Debit_Entered = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "BCRPST":
                        decimalPlaces = _getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        myDataObject.Credit_Entered = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "BTRUPD":
                        myDataObject.Transactions_Posted = (uint)value;
                        break;
                    case "BDRUPD":
                        decimalPlaces = _getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        myDataObject.Debit_Posted = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "BCRUPD":
                        decimalPlaces = _getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        myDataObject.Credit_Posted = AcctgMath.Round((double)value, decimalPlaces);
                        break;
                    case "BCMPLT":
                        myDataObject.Batch_Completed_Normally = (bool)value;
                        break;
                    case "BOSTMP":
                        myDataObject.Operator_Stamp = (string)value;
                        break;
                    // BDSTMP and BTSTMP share the single DateTimeStamp property. This case
                    // replaces only the date and keeps the current hour, minute and second.
                    // Sub-second parts are dropped.
                    case "BDSTMP":
                        // BTSTMP keeps the current year, month and day and takes the time from the
                        // value. Either order of the two sets gives the same result. For example,
                        // date 2020-03-05 followed by time 14:30:10 gives 2020-03-05 14:30:10.
                        DateTime ds = (DateTime)value;
                        myDataObject.DateTimeStamp = new DateTime(ds.Year, ds.Month, ds.Day, myDataObject.DateTimeStamp.Hour, myDataObject.DateTimeStamp.Minute, myDataObject.DateTimeStamp.Second);
                        break;
                    case "BTSTMP":
                        DateTime ts = (DateTime)value;
                        myDataObject.DateTimeStamp = new DateTime(myDataObject.DateTimeStamp.Year, myDataObject.DateTimeStamp.Month, myDataObject.DateTimeStamp.Day, ts.Hour, ts.Minute, ts.Second);
                        break;
                    case "BRWID":
                        myDataObject.Row_ID = (string)value;
                        break;
                    case "BRWVR":
                        myDataObject.Row_Version = (string)value;
                        break;
                    // Unknown codes are ignored without an error.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the value in the data object specified by the fieldName being requested.
        /// </summary>
        /// <param name="dataObject">Data object containing the data</param>
        /// <param name="fieldName">Name of the request field</param>
        /// <returns>Value returned of the field name being requested.</returns>
        public object GetField(object dataObject, string fieldName)
        {
            // A null object or one of another type returns null for every field. Value-type
            // properties come back boxed.
            GLTBatch myDataObject = dataObject as GLTBatch;

            object result = null;
            if (myDataObject != null)
            {
                switch (fieldName)
                {
                    case "BAPPL":
                        result = myDataObject.Application_of_Origin;
                        break;
                    case "BATCH":
                        result = myDataObject.Batch;
                        break;
                    case "BSOURCE":
                        result = myDataObject.Source;
                        break;
                    case "BDPLOC":
                        result = myDataObject.Site;
                        break;
                    case "BSDESC":
                        result = myDataObject.Source_Description;
                        break;
                    case "BTYPE":
                        result = myDataObject.Batch_Type;
                        break;
                    case "BDESC":
                        result = myDataObject.Batch_Description;
                        break;
                    case "BDATE":
                        result = myDataObject.Date;
                        break;
                    case "BTRAN":
                        result = myDataObject.Transactions;
                        break;
                    case "BDRAMT":
                        result = myDataObject.Debit;
                        break;
                    case "BCRAMT":
                        result = myDataObject.Credit;
                        break;
                    case "BTRPST":
                        result = myDataObject.Transactions_Entered;
                        break;
                    case "BDRPST":
                        result = myDataObject.Debit_Entered;
                        break;
                    case "BCRPST":
                        result = myDataObject.Credit_Entered;
                        break;
                    case "BTRUPD":
                        result = myDataObject.Transactions_Posted;
                        break;
                    case "BDRUPD":
                        result = myDataObject.Debit_Posted;
                        break;
                    case "BCRUPD":
                        result = myDataObject.Credit_Posted;
                        break;
                    case "BCMPLT":
                        result = myDataObject.Batch_Completed_Normally;
                        break;
                    case "BOSTMP":
                        result = myDataObject.Operator_Stamp;
                        break;
                    case "BDSTMP":
                        // Both stamp codes return the full DateTimeStamp, not just the date or the
                        // time part.
                        result = myDataObject.DateTimeStamp;
                        break;
                    case "BTSTMP":
                        result = myDataObject.DateTimeStamp;
                        break;
                    case "BRWID":
                        result = myDataObject.Row_ID;
                        break;
                    case "BRWVR":
                        result = myDataObject.Row_Version;
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the field mapping of the Data Mapper property
        /// </summary>
        /// <exception cref="System.ArgumentNullException"/>
        /// <param name="propertyName"></param>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName is null)
                throw new ArgumentNullException(nameof(propertyName));
            // An unmapped property name returns null rather than throwing. Only a null name
            // throws.
            if (!FieldMappings.TryGetValue(propertyName, out string fieldMapValue))
                return null;
            else
                return fieldMapValue;
        }
    }
}
