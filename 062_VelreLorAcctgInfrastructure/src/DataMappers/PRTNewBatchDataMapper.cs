/*
 * Moves values between PRTNewBatch objects and named columns for the Sage.Data.CRE IDataMapper
 * interface. GetFields lists the columns and GetKeyFields gives the column set of each supported
 * key. SetField and GetField dispatch on column name, and GetFieldMapping resolves a property name
 * through FieldMappings. Most columns are strings, but BSOURCE and BTYPE are shorts and BDATE is a
 * nullable date. BDSTMP and BTSTMP split the single DateTimeStamp property into its date part and
 * its time part.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRTNewBatchDataMapper : Sage.Data.CRE.IDataMapper
    {
        readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Maps property name to column name for GetFieldMapping. DateTimeStamp is absent, so it
        /// maps to null.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Appl_of_Origin", "BAPPL"},
            {"Batch", "BATCH"},
			{"Source", "BSOURCE"},
            {"Site", "BDPLOC"},
            {"Source_Description", "BSDESC"},
            {"Type", "BTYPE"},
            {"Description", "BDESC"},
            {"Date", "BDATE"},
            {"Operator_Stamp", "BOSTMP"},
            {"Row_ID", "BRWID"},
            {"Row_Version", "BRWVR"}
        };

        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"BAPPL", "Appl_of_Origin"},
            {"BATCH", "Batch"},
			{"BSOURCE", "Source"},
            {"BDPLOC", "Site"},
            {"BSDESC", "Source_Description"},
            {"BTYPE", "Type"},
            {"BDESC", "Description"},
            {"BDATE", "Date"},
            {"BOSTMP", "Operator_Stamp"},
            {"BRWID", "Row_ID"},
            {"BRWVR", "Row_Version"},
        };

        public PRTNewBatchDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Passes the call on to INotifyLoadData.BeginLoadData when the object implements that
        /// interface. Anything else, null included, is ignored.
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
        /// Returns a new list each call, including the BDSTMP and BTSTMP stamp columns that back
        /// DateTimeStamp.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "BAPPL","BATCH","BSOURCE","BDPLOC","BSDESC","BTYPE","BDESC","BDATE","BOSTMP","BDSTMP","BTSTMP","BRWID","BRWVR"
            };
        }

		/// <summary>
		/// Key 0 spans four columns in this order: application, batch, source and location. Keys 33
		/// and 34 each return a single row column, and any other number throws
		/// NotImplementedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();

            switch (keyNum)
			{
				case 0:
                    keyFields.Add("BAPPL");
                    keyFields.Add("BATCH");
                    keyFields.Add("BSOURCE");
                    keyFields.Add("BDPLOC");
					break;
				case 33:
                    keyFields.Add("BRWID");
					break;
				case 34:
                    keyFields.Add("BRWVR");
					break;
                default:
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Ignores objects that are not PRTNewBatch and column names outside the switch. Casts are
        /// exact, so a string column given DBNull throws InvalidCastException.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataObj = dataObject as PRTNewBatch;
            if (dataObj != null)
            {
                switch(fieldName)
                {
					case "BAPPL":
					{
						dataObj.Appl_of_Origin = (string)value;
						break;
					}

					case "BATCH":
					{
						dataObj.Batch = (string)value;
						break;
					}

					case "BSOURCE":
					{
						// Unboxing needs a boxed short exactly; a boxed int such as 3 throws
						// InvalidCastException rather than converting, and a null value throws as
						// well. BTYPE below has the same rule.
						dataObj.Source = (short)value;
						break;
					}

					case "BDPLOC":
					{
						dataObj.Site = (string)value;
						break;
					}

					case "BSDESC":
					{
						dataObj.Source_Description = (string)value;
						break;
					}

					case "BTYPE":
					{
						dataObj.Type = (short)value;
						break;
					}

					case "BDESC":
					{
						dataObj.Description = (string)value;
						break;
					}

					case "BDATE":
					{
                        // BDATE is the one column here that maps DBNull to null; other values go
                        // through a nullable cast, so null and a boxed DateTime both work.
                        if (value is DBNull)
                            dataObj.Date = null;
						else
							dataObj.Date = (DateTime?)value;
						break;
					}

					case "BOSTMP":
					{
						dataObj.Operator_Stamp = (string)value;
						break;
					}

					case "BDSTMP":
					{
						// Takes year, month and day from value and keeps the hour, minute and
						// second already in DateTimeStamp. A stamp at 17:45:10 keeps 17:45:10 on
						// the new day, while milliseconds are lost and Kind becomes Unspecified.
						var dateTimeValue = (DateTime)value;
						dataObj.DateTimeStamp = new DateTime(dateTimeValue.Year, dateTimeValue.Month, dateTimeValue.Day,					    	dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
						break;
					}

					case "BTSTMP":
					{
						// Takes the time of day from value and keeps the stamp's current date.
						// Since each stamp column preserves the other part, BDSTMP and BTSTMP can
						// be set in either order.
						var dateTimeValue = (DateTime)value;
						dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month, dataObj.DateTimeStamp.Day, dateTimeValue.Hour, dateTimeValue.Minute, dateTimeValue.Second);
						break;
					}

					case "BRWID":
						{
						dataObj.Row_ID = (string)value;
						break;
					}

					case "BRWVR":
					{
						dataObj.Row_Version = (string)value;
						break;
					}
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown column or a non-PRTNewBatch object. Source and Type come
        /// back as boxed shorts.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var dataObj = dataObject as PRTNewBatch;
            object value = null;
            if (dataObj != null)
            {
                switch(fieldName)
				{
					case "BAPPL":
					{
						value = dataObj.Appl_of_Origin;
						break;
					}

					case "BATCH":
					{
						value = dataObj.Batch;
						break;
					}

					case "BSOURCE":
					{
						value = dataObj.Source;
						break;
					}

					case "BDPLOC":
					{
						value = dataObj.Site;
						break;
					}

					case "BSDESC":
					{
						value = dataObj.Source_Description;
						break;
					}

					case "BTYPE":
					{
						value = dataObj.Type;
						break;
					}

					case "BDESC":
					{
						value = dataObj.Description;
						break;
					}

					case "BDATE":
					{
						// A Date with no value boxes to null here, not to DBNull, even though
						// SetField accepts DBNull for this column.
						value = dataObj.Date;
						break;
					}

					case "BOSTMP":
					{
						value = dataObj.Operator_Stamp;
						break;
					}

					case "BDSTMP":
					{
						// Both stamp columns return the entire DateTimeStamp, so a caller wanting
						// only the date or the time must extract it.
						value = dataObj.DateTimeStamp;
						break;
					}

					case "BTSTMP":
					{
						value = dataObj.DateTimeStamp;
						break;
					}

					case "BRWID":
					{
						value = dataObj.Row_ID;
						break;
					}

					case "BRWVR":
					{
						value = dataObj.Row_Version;
						break;
					}
                }
            }
            
            return value;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null name. An unmapped name returns null, since
        /// TryGetValue leaves value at its default.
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
