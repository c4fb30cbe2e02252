using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps address-book group member rows to ABGroupMember objects. Each row links a group contact
    /// to a member contact.
    /// </summary>
    public class ABGroupMemberDataMapper : IDataMapper
    {
        #region Private members

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="getFieldDefDelegate">Delegate to supply field definition metadata</param>
        public ABGroupMemberDataMapper(
            Func<string, FieldDef> getFieldDefDelegate)
        {
            // Kept for field definition lookups. No member shown here uses it.
            _getFieldDefDelegate = getFieldDefDelegate;
        }
        #endregion

        #region Fieldname and value lookups
        /// <summary>
        /// Field name lookup for forward data mapping (object to database)
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            {"Group_Contact_ID", "GMGCTID"},
            {"Contact_ID", "GMCTID"},
            {"Contact_Name", "GMCTNAM"},
            {"Type", "GMTYPE"},
            {"Operator_Stamp", "GMOSTMP"},
            {"Row_ID", "GMRWID"},
            {"Row_Version", "GMRWVR"}
        };

        /// <summary>
        /// Field name lookup for reverse data mapping (database to object)
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            {"GMGCTID", "Group_Contact_ID"},
            {"GMCTID", "Contact_ID"},
            {"GMCTNAM", "Contact_Name"},
            {"GMTYPE", "Type"},
            {"GMOSTMP", "Operator_Stamp"},
            {"GMRWID", "Row_ID"},
            {"GMRWVR", "Row_Version"}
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
            List<string> fieldList = new List<string> { "GMGCTID", "GMCTID", "GMCTNAM", "GMTYPE", "GMOSTMP", "GMDSTMP", "GMTSTMP", "GMRWID", "GMRWVR" };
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
                    fieldList.Add("GMGCTID");
                    fieldList.Add("GMCTID");
                    break;
                case (10):
                    fieldList.Add("GMGCTID");
                    fieldList.Add("GMCTNAM");
                    break;
                case (16):
                    fieldList.Add("GMCTID");
                    break;
                case (38):
                    fieldList.Add("GMRWID");
                    break;
                case (39):
                    fieldList.Add("GMRWVR");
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
            ABGroupMember dataObj = dataObject as ABGroupMember;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "GMGCTID":
                        dataObj.Group_Contact_ID = (string)value;
                        break;
                    case "GMCTID":
                        dataObj.Contact_ID = (string)value;
                        break;
                    case "GMCTNAM":
                        dataObj.Contact_Name = (string)value;
                        break;
                    // GMTYPE must be a boxed short exactly. A boxed int or null throws
                    // InvalidCastException or NullReferenceException on unboxing.
                    case "GMTYPE":
                        dataObj.Type = (short)value;
                        break;
                    case "GMOSTMP":
                        dataObj.Operator_Stamp = (string)value;
                        break;
                    // Replaces only the date and keeps the stored hour, minute and second. For
                    // example, a stored 16:45:10 is still 16:45:10 after the date is set.
                    // Milliseconds are dropped.
                    case "GMDSTMP":
                        DateTime date = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
                        break;
                    // Replaces only the time of day on top of the stored date. The date and time
                    // columns may be applied in either order.
                    case "GMTSTMP":
                        DateTime time = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month, dataObj.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                        break;
                    case "GMRWID":
                        dataObj.Row_ID = (string)value;
                        break;
                    case "GMRWVR":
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
            ABGroupMember dataObj = dataObject as ABGroupMember;
            object val = null;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "GMGCTID":
                        val = dataObj.Group_Contact_ID;
                        break;
                    case "GMCTID":
                        val = dataObj.Contact_ID;
                        break;
                    case "GMCTNAM":
                        val = dataObj.Contact_Name;
                        break;
                    case "GMTYPE":
                        val = dataObj.Type;
                        break;
                    case "GMOSTMP":
                        val = dataObj.Operator_Stamp;
                        break;
                    // Both stamp columns return the whole DateTimeStamp, so a caller writing the
                    // date column gets the time part too.
                    case "GMDSTMP":
                        val = dataObj.DateTimeStamp;
                        break;
                    case "GMTSTMP":
                        val = dataObj.DateTimeStamp;
                        break;
                    case "GMRWID":
                        val = dataObj.Row_ID;
                        break;
                    case "GMRWVR":
                        val = dataObj.Row_Version;
                        break;
                    default:
                        break;
                }
            }
            return val;
        }
        #endregion

        #region Field mapping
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
