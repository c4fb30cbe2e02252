using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps address-book contact rows to ABContact objects and also supplies the property-to-column
    /// lookup through IEnhancedDataMapper.
    /// </summary>
    public class ABContactDataMapper : IEnhancedDataMapper
    {
        #region Private members

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="getFieldDefDelegate">Delegate to supply field definition metadata</param>
        public ABContactDataMapper(
            Func<string, FieldDef> getFieldDefDelegate)
        {
            // Stored for field definition lookups. No member shown here calls it.
            _getFieldDefDelegate = getFieldDefDelegate;
        }
        #endregion

        #region Fieldname and value lookups
        /// <summary>
        /// Field name lookup for forward data mapping (object to database)
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            {"Contact_ID", "CTID"},
            {"Contact_name", "CTNAME"},
            {"Type", "CTTYPE"},
            {"Inactive", "CTINACT"},
            {"Operator_Stamp", "CTOSTMP"},
            {"Row_ID", "CTRWID"},
            {"Row_Version", "CTRWVR"}
        };

        /// <summary>
        /// Field name lookup for reverse data mapping (database to object)
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            {"CTID", "Contact_ID"},
            {"CTNAME", "Contact_name"},
            {"CTTYPE", "Type"},
            {"CTINACT", "Inactive"},
            {"CTOSTMP", "Operator_Stamp"},
            {"CTRWID", "Row_ID"},
            {"CTRWVR", "Row_Version"}
        };
        #endregion
        #region IDataMapper Members

        /// <summary>
        /// Prepare to load data into a data object.
        /// </summary>
        /// <param name="dataObject">The data object to which values will be loaded.</param>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData loadObj = dataObject as INotifyLoadData;
            loadObj?.BeginLoadData();
        }

        /// <summary>
        /// Values have been loaded into a data object.
        /// </summary>
        /// <param name="dataObject"></param>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData loadObj = dataObject as INotifyLoadData;
            loadObj?.EndLoadData();
        }

        /// <summary>
        /// Returns a list of all database "columns" that should appear in a FromDatabase.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // Lists CTDSTMP and CTTSTMP even though neither appears in the mapping tables. Both
            // are carried by DateTimeStamp.
            List<string> fieldList = new List<string> { "CTID", "CTNAME", "CTTYPE", "CTINACT", "CTOSTMP", "CTDSTMP", "CTTSTMP", "CTRWID", "CTRWVR" };
            return fieldList;
        }

        /// <summary>
        /// Returns a list of all database "columns" required for a query by a given Index.
        /// </summary>
        /// <param name="keyNum">Index for the query</param>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fieldList = new List<string>();
            switch (keyNum)
            {
                case (0):
                    fieldList.Add("CTID");
                    break;
                case (1):
                    fieldList.Add("CTINACT");
                    fieldList.Add("CTNAME");
                    break;
                case (26):
                    fieldList.Add("CTRWID");
                    break;
                case (27):
                    fieldList.Add("CTRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return fieldList;
        }

        /// <summary>
        /// Sets a field in a data object to a value.
        /// </summary>
        /// <param name="dataObject">The data object containing the field to be set.</param>
        /// <param name="fieldName">The name of the field to be set.</param>
        /// <param name="value">The value to set the field to.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            ABContact dataObj = dataObject as ABContact;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "CTID":
                        dataObj.Contact_ID = (string)value;
                        break;
                    case "CTNAME":
                        dataObj.Contact_name = (string)value;
                        break;
                    // CTTYPE must arrive as a boxed short. A boxed int throws InvalidCastException
                    // on unboxing, even when the value would fit.
                    case "CTTYPE":
                        dataObj.Type = (short)value;
                        break;
                    // A null value throws here, because bool cannot take null. The string cases
                    // accept null.
                    case "CTINACT":
                        dataObj.Inactive = (bool)value;
                        break;
                    case "CTOSTMP":
                        dataObj.Operator_Stamp = (string)value;
                        break;
                    // Only the date part comes from the value. The stored hour, minute and second
                    // are kept, so reading the date column after the time column leaves both
                    // halves intact. For example, a stored 09:15:00 stays 09:15:00. Milliseconds
                    // are lost.
                    case "CTDSTMP":
                        DateTime date = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
                        break;
                    // Only the time of day comes from the value, on top of the stored date.
                    case "CTTSTMP":
                        DateTime time = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month, dataObj.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                        break;
                    case "CTRWID":
                        dataObj.Row_ID = (string)value;
                        break;
                    case "CTRWVR":
                        dataObj.Row_Version = (string)value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns a field value.
        /// </summary>
        /// <param name="dataObject">The data object to get the value from.</param>
        /// <param name="fieldName">The name of the field value to return.</param>
        public object GetField(object dataObject, string fieldName)
        {
            ABContact dataObj = dataObject as ABContact;
            object val = null;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "CTID":
                        val = dataObj.Contact_ID;
                        break;
                    case "CTNAME":
                        val = dataObj.Contact_name;
                        break;
                    case "CTTYPE":
                        val = dataObj.Type;
                        break;
                    case "CTINACT":
                        val = dataObj.Inactive;
                        break;
                    case "CTOSTMP":
                        val = dataObj.Operator_Stamp;
                        break;
                    // Both stamp columns return the full DateTimeStamp, including its time and
                    // date.
                    case "CTDSTMP":
                        val = dataObj.DateTimeStamp;
                        break;
                    case "CTTSTMP":
                        val = dataObj.DateTimeStamp;
                        break;
                    case "CTRWID":
                        val = dataObj.Row_ID;
                        break;
                    case "CTRWVR":
                        val = dataObj.Row_Version;
                        break;
                    default:
                        break;
                }
            }
            return val;
        }
        #endregion

        #region IEnhancedDataMapper Members
        /// <summary>
        /// Gets the mapping between the property name and field name.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));

            string columnName; // Don't care if nothing in there (will return null)
            FieldMappings.TryGetValue(propertyName, out columnName);

            return columnName;
        }



        #endregion

        #region Protected and private members


        readonly Func<string, FieldDef> _getFieldDefDelegate;


        #endregion
    }
}
