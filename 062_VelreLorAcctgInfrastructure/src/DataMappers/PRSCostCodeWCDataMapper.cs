/*
 * Reads and writes PRSCostCodeWC objects column by column for the Sage.Data.CRE mapper interfaces
 * the class declares. GetFields and GetKeyFields describe the column set and the keys. SetField
 * and GetField dispatch on the column name to the matching property, and GetFieldMapping looks
 * property names up in FieldMappings. The PWDSTMP and PWTSTMP columns both feed the single
 * DateTimeStamp property, one supplying its date and the other its time of day.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRSCostCodeWCDataMapper : Sage.Data.CRE.IEnhancedDataMapper, Sage.Data.CRE.IDataMapper
    {
        readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Maps property name to column name and is used by GetFieldMapping. DateTimeStamp has no
        /// entry, so its lookup returns null.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Group", "PWGRP"},
            {"Low_Cost_Code", "PWLOW"},
            {"High_Cost_Code", "PWHIGH"},
            {"WC_Code", "PWWCCD"},
            {"Formula", "PWWCFRM"},
            {"Operator_Stamp", "PWOSTMP"},
            {"Row_ID", "PWRWID"},
            {"Row_Version", "PWRWVR"}
        };

        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"PWGRP", "Group"},
            {"PWLOW", "Low_Cost_Code"},
            {"PWHIGH", "High_Cost_Code"},
            {"PWWCCD", "WC_Code"},
            {"PWWCFRM", "Formula"},
            {"PWOSTMP", "Operator_Stamp"},
            {"PWRWID", "Row_ID"},
            {"PWRWVR", "Row_Version"},
        };

        public PRSCostCodeWCDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Calls BeginLoadData on the object only if it implements INotifyLoadData, and is
        /// otherwise a no-op, including for null.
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
        /// Builds a fresh list per call. It includes PWDSTMP and PWTSTMP, which have no property
        /// entry in FieldMappings because both resolve to DateTimeStamp inside SetField and
        /// GetField.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "PWGRP","PWLOW","PWHIGH","PWWCCD","PWWCFRM","PWOSTMP","PWDSTMP","PWTSTMP","PWRWID","PWRWVR"
            };
        }

		/// <summary>
		/// Key 0 is a two-column key, group then low cost code, returned in that order. Keys 30 and
		/// 31 each return one row column, and every other number throws NotImplementedException.
		/// </summary>
		public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();

            switch (keyNum)
			{
				case 0:
                    keyFields.Add("PWGRP");
                    keyFields.Add("PWLOW");

					break;
				case 30:
                    keyFields.Add("PWRWID");
					break;
				case 31:
                    keyFields.Add("PWRWVR");
					break;
                default:
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Does nothing when the object is not a PRSCostCodeWC or the column name is unknown. Each
        /// string property takes value by a direct cast, so null is stored as null while DBNull or
        /// a non-string value throws InvalidCastException.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataObj = dataObject as PRSCostCodeWC;
            if (dataObj != null)
            {
                switch(fieldName)
                {
					case "PWGRP":
					{
						dataObj.Group = (string)value;
						break;
					}

					case "PWLOW":
					{
						dataObj.Low_Cost_Code = (string)value;
						break;
					}

					case "PWHIGH":
					{
						dataObj.High_Cost_Code = (string)value;
						break;
					}

					case "PWWCCD":
					{
						dataObj.WC_Code = (string)value;
						break;
					}

					case "PWWCFRM":
					{
						dataObj.Formula = (string)value;
						break;
					}

					case "PWOSTMP":
					{
						dataObj.Operator_Stamp = (string)value;
						break;
					}

					case "PWDSTMP":
					{
						// Replaces only the date part: year, month and day come from value, and
						// hour, minute and second come from the existing stamp. If the stamp holds
						// 08:15:00, the result is the new day at 08:15:00, with milliseconds
						// dropped.
						var dateTimeValue = (DateTime)value;
						dataObj.DateTimeStamp = new DateTime(dateTimeValue.Year, dateTimeValue.Month, dateTimeValue.Day,					    	dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
						break;
					}

					case "PWTSTMP":
					{
						// Replaces only the time part and keeps the existing year, month and day.
						// Because each stamp column leaves the other part alone, loading both in
						// either order yields the combined stamp.
						var dateTimeValue = (DateTime)value;
						dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month, dataObj.DateTimeStamp.Day, dateTimeValue.Hour, dateTimeValue.Minute, dateTimeValue.Second);
						break;
					}

					case "PWRWID":
						{
						dataObj.Row_ID = (string)value;
						break;
					}

					case "PWRWVR":
					{
						dataObj.Row_Version = (string)value;
						break;
					}
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown column or a non-PRSCostCodeWC object. Both PWDSTMP and
        /// PWTSTMP return the full DateTimeStamp, date and time together.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var dataObj = dataObject as PRSCostCodeWC;
            object value = null;
            if (dataObj != null)
            {
                switch(fieldName)
				{
					case "PWGRP":
					{
						value = dataObj.Group;
						break;
					}

					case "PWLOW":
					{
						value = dataObj.Low_Cost_Code;
						break;
					}

					case "PWHIGH":
					{
						value = dataObj.High_Cost_Code;
						break;
					}

					case "PWWCCD":
					{
						value = dataObj.WC_Code;
						break;
					}

					case "PWWCFRM":
					{
						value = dataObj.Formula;
						break;
					}

					case "PWOSTMP":
					{
						value = dataObj.Operator_Stamp;
						break;
					}

					case "PWDSTMP":
					{
						value = dataObj.DateTimeStamp;
						break;
					}

					case "PWTSTMP":
					{
						value = dataObj.DateTimeStamp;
						break;
					}

					case "PWRWID":
					{
						value = dataObj.Row_ID;
						break;
					}

					case "PWRWVR":
					{
						value = dataObj.Row_Version;
						break;
					}
                }
            }
            
            return value;
        }

        /// <summary>
        /// Throws ArgumentNullException on null. Any name not found in FieldMappings returns null
        /// without throwing.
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
