/*
 * Moves values between an ABGroup entity and named columns. SetField and GetField switch on the
 * column name, GetFields lists every column, and GetKeyFields gives the columns behind a numbered
 * key. The entity's one DateTimeStamp is spread over a date column and a time column. Each setter
 * rebuilds it from the part it receives plus the part already held. The load-bracket methods pass
 * the call on only to entities that implement INotifyLoadData.
 */
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class ABGroupDataMapper : IDataMapper
    {
        /// <summary>
        /// Covers five properties and has no entry for DateTimeStamp, so GetFieldMapping returns
        /// null for it.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            {"Contact_ID", "GCTID"},
            {"Group_Name", "GNAME"},
            {"Operator_Stamp", "GOSTMP"},
            {"Row_ID", "GRWID"},
            {"Row_Version", "GRWVR"}
        };

        /// <summary>
        /// A null or non-notifying object makes the as cast yield null, so nothing is called.
        /// EndLoadData works the same way.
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
            // A new list is built on each call. It includes GDSTMP and GTSTMP, which have no
            // FieldMappings entry.
            List<string> fieldList = new List<string> { "GCTID", "GNAME", "GOSTMP", "GDSTMP", "GTSTMP", "GRWID", "GRWVR" };
            return fieldList;
        }

        /// <summary>
        /// Returns a fresh list. Key 0 gives GCTID alone.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fieldList = new List<string>();
            switch (keyNum)
            {
                case (0):
                    fieldList.Add("GCTID");
                    break;
                case (36):
                    fieldList.Add("GRWID");
                    break;
                case (37):
                    fieldList.Add("GRWVR");
                    break;
                default:
                    // Unlisted key numbers throw rather than returning an empty list.
                    throw new NotImplementedException();
            }
            return fieldList;
        }

        /// <summary>
        /// A wrong object type or an unknown column name leaves the entity unchanged, with no
        /// error.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            ABGroup dataObj = dataObject as ABGroup;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "GCTID":
                        dataObj.Contact_ID = (string)value;
                        break;
                    case "GNAME":
                        dataObj.Group_Name = (string)value;
                        break;
                    case "GOSTMP":
                        dataObj.Operator_Stamp = (string)value;
                        break;
                    case "GDSTMP":
                        DateTime date = (DateTime)value;
                        // Keeps the stamp's existing hour, minute and second and swaps in the day
                        // from value. A stamp at 09:15:00 keeps 09:15:00 on the new day.
                        // Milliseconds are lost, and a null value throws on unboxing.
                        dataObj.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
                        break;
                    case "GTSTMP":
                        DateTime time = (DateTime)value;
                        // Keeps the stamp's day and takes the time from value, so the date column
                        // and the time column can arrive in either order.
                        dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month, dataObj.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                        break;
                    case "GRWID":
                        dataObj.Row_ID = (string)value;
                        break;
                    case "GRWVR":
                        dataObj.Row_Version = (string)value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for a foreign object or an unknown column name.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            ABGroup dataObj = dataObject as ABGroup;
            object val = null;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "GCTID":
                        val = dataObj.Contact_ID;
                        break;
                    case "GNAME":
                        val = dataObj.Group_Name;
                        break;
                    case "GOSTMP":
                        val = dataObj.Operator_Stamp;
                        break;
                    // Both stamp columns hand back the full DateTimeStamp, not just their part.
                    case "GDSTMP":
                        val = dataObj.DateTimeStamp;
                        break;
                    case "GTSTMP":
                        val = dataObj.DateTimeStamp;
                        break;
                    case "GRWID":
                        val = dataObj.Row_ID;
                        break;
                    case "GRWVR":
                        val = dataObj.Row_Version;
                        break;
                    default:
                        break;
                }
            }
            return val;
        }

        /// <summary>
        /// Looks up by property name. It returns null when there is no entry and throws only on
        /// null.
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
