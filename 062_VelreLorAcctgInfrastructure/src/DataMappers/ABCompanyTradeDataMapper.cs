/*
 * Moves values between an ABCompanyTrade entity and named columns. SetField and GetField each
 * switch on the column name to read or write one value at a time. GetFields lists every column,
 * and GetKeyFields gives the columns behind a numbered key. The entity's single DateTimeStamp is
 * spread over a date column and a time column, so the setters rebuild it from parts. BeginLoadData
 * and EndLoadData pass the call on only when the entity implements INotifyLoadData.
 */
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class ABCompanyTradeDataMapper : IDataMapper
    {
        /// <summary>
        /// Property-to-column lookup read by GetFieldMapping. It has eight entries and none for
        /// DateTimeStamp, so neither stamp column can be reached through it.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            {"Company_Contact_ID", "TCCTID"},
            {"Trade", "TTRADE"},
            {"Company_Sort_As", "TCSORTA"},
            {"Company_Location", "TCLOC"},
            {"Company_Est_Sub_Number", "TCESTSB"},
            {"Operator_Stamp", "TOSTMP"},
            {"Row_ID", "TRWID"},
            {"Row_Version", "TRWVR"}
        };

        /// <summary>
        /// Does nothing when the object is null or lacks INotifyLoadData, because the as cast
        /// yields null and the ?. call is skipped. EndLoadData behaves the same way.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData loadObj = dataObject as INotifyLoadData;
            loadObj?.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            INotifyLoadData loadObj = dataObject as INotifyLoadData;
            loadObj?.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call. It includes the two stamp columns, which
            // FieldMappings does not cover.
            List<string> fieldList = new List<string> { "TCCTID", "TTRADE", "TCSORTA", "TCLOC", "TCESTSB", "TOSTMP", "TDSTMP", "TTSTMP", "TRWID", "TRWVR" };
            return fieldList;
        }

        /// <summary>
        /// Returns a fresh list with the key columns in the order added. For example, key 21 gives
        /// TTRADE, TCESTSB, TCSORTA, TCLOC.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fieldList = new List<string>();
            switch (keyNum)
            {
                case (0):
                    fieldList.Add("TCCTID");
                    fieldList.Add("TTRADE");
                    break;
                case (5):
                    fieldList.Add("TTRADE");
                    break;
                case (20):
                    fieldList.Add("TTRADE");
                    fieldList.Add("TCSORTA");
                    fieldList.Add("TCLOC");
                    break;
                case (21):
                    fieldList.Add("TTRADE");
                    fieldList.Add("TCESTSB");
                    fieldList.Add("TCSORTA");
                    fieldList.Add("TCLOC");
                    break;
                case (30):
                    fieldList.Add("TRWID");
                    break;
                case (31):
                    fieldList.Add("TRWVR");
                    break;
                default:
                    // Any key number not listed above, negatives included, throws instead of
                    // returning an empty list.
                    throw new NotImplementedException();
            }
            return fieldList;
        }

        /// <summary>
        /// Writes nothing, and gives no sign of it, when dataObject is not an ABCompanyTrade or
        /// when fieldName matches no case.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            ABCompanyTrade dataObj = dataObject as ABCompanyTrade;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "TCCTID":
                        dataObj.Company_Contact_ID = (string)value;
                        break;
                    case "TTRADE":
                        dataObj.Trade = (string)value;
                        break;
                    case "TCSORTA":
                        dataObj.Company_Sort_As = (string)value;
                        break;
                    case "TCLOC":
                        dataObj.Company_Location = (string)value;
                        break;
                    case "TCESTSB":
                        // Unboxing needs a boxed uint exactly. A boxed int throws
                        // InvalidCastException, and a null value throws NullReferenceException.
                        dataObj.Company_Est_Sub_Number = (uint)value;
                        break;
                    case "TOSTMP":
                        dataObj.Operator_Stamp = (string)value;
                        break;
                    case "TDSTMP":
                        DateTime date = (DateTime)value;
                        // Takes the day from value and keeps the hour, minute and second already
                        // in the stamp. If the stamp holds 14:30:05, the result is the new day at
                        // 14:30:05. Milliseconds are dropped and Kind becomes Unspecified.
                        dataObj.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
                        break;
                    case "TTSTMP":
                        DateTime time = (DateTime)value;
                        // Mirrors the date case, so the date column and the time column may be set
                        // in either order and still combine into one stamp.
                        dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month, dataObj.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                        break;
                    case "TRWID":
                        dataObj.Row_ID = (string)value;
                        break;
                    case "TRWVR":
                        dataObj.Row_Version = (string)value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for a foreign object or an unknown column. The uint property comes back
        /// boxed.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            ABCompanyTrade dataObj = dataObject as ABCompanyTrade;
            object val = null;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "TCCTID":
                        val = dataObj.Company_Contact_ID;
                        break;
                    case "TTRADE":
                        val = dataObj.Trade;
                        break;
                    case "TCSORTA":
                        val = dataObj.Company_Sort_As;
                        break;
                    case "TCLOC":
                        val = dataObj.Company_Location;
                        break;
                    case "TCESTSB":
                        val = dataObj.Company_Est_Sub_Number;
                        break;
                    case "TOSTMP":
                        val = dataObj.Operator_Stamp;
                        break;
                    // Both stamp columns return the whole DateTimeStamp, so callers must pick out
                    // the date or the time part themselves.
                    case "TDSTMP":
                        val = dataObj.DateTimeStamp;
                        break;
                    case "TTSTMP":
                        val = dataObj.DateTimeStamp;
                        break;
                    case "TRWID":
                        val = dataObj.Row_ID;
                        break;
                    case "TRWVR":
                        val = dataObj.Row_Version;
                        break;
                    default:
                        break;
                }
            }
            return val;
        }

        /// <summary>
        /// Expects a property name, not a column name. It returns null for any name missing from
        /// FieldMappings, and throws only on null.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));

            string columnName; // Don't care if nothing in there (will return null)
            FieldMappings.TryGetValue(propertyName, out columnName);
            return columnName;
        }

    }
}
