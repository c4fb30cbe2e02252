/*
 * Translates between PRSCertifiedClass objects and named columns through the Sage.Data.CRE
 * IDataMapper interface. GetFields lists the columns and GetKeyFields names the columns of each
 * supported key. SetField and GetField switch on a column name to write or read the matching
 * property, and GetFieldMapping turns a property name into its column through FieldMappings. Two
 * columns, CCDSTMP and CCTSTMP, share the one DateTimeStamp property: one carries its date part
 * and the other its time part.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRSCertifiedClassDataMapper : Sage.Data.CRE.IDataMapper
    {
        readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Maps property name to column name and is read only by GetFieldMapping. It has no entry
        /// for DateTimeStamp, so asking for that property gives null.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Certified_Class", "CCID"},
            {"Description", "CCDESC"},
            {"Operator_Stamp", "CCOSTMP"},
            {"Row_ID", "CCRWID"},
            {"Row_Version", "CCRWVR"}
        };

        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"CCID", "Certified_Class"},
            {"CCDESC", "Description"},
            {"CCOSTMP", "Operator_Stamp"},
            {"CCRWID", "Row_ID"},
            {"CCRWVR", "Row_Version"},
        };

        public PRSCertifiedClassDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Forwards to the object's own BeginLoadData only when it implements INotifyLoadData. For
        /// any other object, or for null, this does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var loadData = dataObject as INotifyLoadData;
            if (loadData != null)
                loadData.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            var loadData = dataObject as INotifyLoadData;
            if (loadData != null)
                loadData.EndLoadData();
        }

        /// <summary>
        /// Builds a new list on every call, so a caller may change it freely. The stamp columns
        /// CCDSTMP and CCTSTMP appear here even though FieldMappings has no property for them.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "CCID","CCDESC","CCOSTMP","CCDSTMP","CCTSTMP","CCRWID","CCRWVR"
            };
        }

		/// <summary>
		/// Key 0 is the single-column key on CCID, and keys 34 and 35 each name one row column. Any
		/// other number throws NotImplementedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();

            switch (keyNum)
			{
				case 0:
                    keyFields.Add("CCID");

					break;
				case 34:
                    keyFields.Add("CCRWID");
					break;
				case 35:
                    keyFields.Add("CCRWVR");
					break;
                default:
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Column names outside the switch, and objects that are not PRSCertifiedClass (including
        /// null), are ignored without error. The string casts accept null but throw
        /// InvalidCastException on DBNull or on any non-string value.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataObj = dataObject as PRSCertifiedClass;
            if (dataObj != null)
            {
                switch(fieldName)
                {
					case "CCID":
					{
						dataObj.Certified_Class = (string)value;
						break;
					}

					case "CCDESC":
					{
						dataObj.Description = (string)value;
						break;
					}

					case "CCOSTMP":
					{
						dataObj.Operator_Stamp = (string)value;
						break;
					}

					case "CCDSTMP":
					{
						// Keeps the time of the current DateTimeStamp and takes only year, month
						// and day from value, so a stamp at 14:30:05 stays at 14:30:05 on the new
						// day. Milliseconds are dropped and Kind becomes Unspecified, and a null
						// value throws when unboxed.
						var dateTimeValue = (DateTime)value;
						dataObj.DateTimeStamp = new DateTime(dateTimeValue.Year, dateTimeValue.Month, dateTimeValue.Day,					    	dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
						break;
					}

					case "CCTSTMP":
					{
						// Mirrors CCDSTMP by keeping the current date and taking hour, minute and
						// second from value. Setting both columns in either order therefore
						// rebuilds the stamp to whole seconds.
						var dateTimeValue = (DateTime)value;
						dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month, dataObj.DateTimeStamp.Day, dateTimeValue.Hour, dateTimeValue.Minute, dateTimeValue.Second);
						break;
					}

					case "CCRWID":
						{
						dataObj.Row_ID = (string)value;
						break;
					}

					case "CCRWVR":
					{
						dataObj.Row_Version = (string)value;
						break;
					}
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown column or for an object that is not PRSCertifiedClass. Both
        /// stamp columns return the whole DateTimeStamp, not just its date or time part.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var dataObj = dataObject as PRSCertifiedClass;
            object value = null;
            if (dataObj != null)
            {
                switch(fieldName)
				{
					case "CCID":
					{
						value = dataObj.Certified_Class;
						break;
					}

					case "CCDESC":
					{
						value = dataObj.Description;
						break;
					}

					case "CCOSTMP":
					{
						value = dataObj.Operator_Stamp;
						break;
					}

					case "CCDSTMP":
					{
						value = dataObj.DateTimeStamp;
						break;
					}

					case "CCTSTMP":
					{
						value = dataObj.DateTimeStamp;
						break;
					}

					case "CCRWID":
					{
						value = dataObj.Row_ID;
						break;
					}

					case "CCRWVR":
					{
						value = dataObj.Row_Version;
						break;
					}
                }
            }
            
            return value;
        }

        /// <summary>
        /// A null name throws ArgumentNullException. A name missing from FieldMappings yields null
        /// rather than an exception, because TryGetValue leaves value at null.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            
            string value;
            FieldMappings.TryGetValue(propertyName, out value);
            return value;
        }
    }
}
