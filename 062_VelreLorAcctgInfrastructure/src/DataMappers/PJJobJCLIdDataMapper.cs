using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// PJJobJCLId DataMapper.
    /// </summary>
    public class PJJobJCLIdDataMapper : IDataMapper
    {
        #region Data Mapper

        /// <summary>
        /// Lets the dataobject know that BeginLoadData was called
        /// on the query.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData get no load notification.
            INotifyLoadData data = dataObject as INotifyLoadData;

            if (data != null)
            {
                data.BeginLoadData();
            }
        }

        /// <summary>
        /// Lets the dataobject know that EndLoadData was called
        /// on the query.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData data = dataObject as INotifyLoadData;

            if (data != null)
            {
                data.EndLoadData();
            }
        }

        /// <summary>
        /// Gets a list of the fields to be selected in the query.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // The stamp fields are selected separately from the mapped properties and are not in
            // FieldMappings.
            var fields = new List<string>
            {
                "JID",
                "JNUM",
                "JCNTLST",

                "JDTSTMP",
                "JTMSTMP"
            };

            return fields;
        }

        /// <summary>
        /// Gets the list of key fields that are to be used for a given
        /// keyNum in an update query. Key fields will not be selected for
        /// read queries since they are already included in the field set.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFldList = new List<string>();

            switch (keyNum)
            {
                case 0:
                    keyFldList.Add("JID");
                    break;
                case 1:
                    keyFldList.Add("JNUM");
                    break;
                case 2:
                    // Key 2 sorts by description with JID as a tiebreaker, so JDESC must come
                    // first.
                    keyFldList.Add("JDESC");
                    keyFldList.Add("JID");
                    break;
                case 6:
                    keyFldList.Add("JNAME");
                    break;
                case 7:
                    keyFldList.Add("JCOMETH");
                    break;
                case 8:
                    keyFldList.Add("JRWID");
                    break;
                case 9:
                    keyFldList.Add("JRWVR");
                    break;
                // Key numbers 3 to 5 and anything above 9 have no key fields and throw here.
                default:
                    throw new NotImplementedException();
            }

            return keyFldList;
        }

        /// <summary>
        /// Sets an associated business entity property based on a one-to-one
        /// relationship to a field.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            PJJobJCLId parameter = dataObject as PJJobJCLId;
            if (parameter != null)
            {
                // Unknown field names are ignored without error, and so is a dataObject that is
                // not a PJJobJCLId.
                switch (fieldName)
                {
                    case "JID":
                        // The stored index is read as a Double, so a value boxed as any other
                        // numeric type, or a null, throws InvalidCastException on the unboxing
                        // cast.
                        parameter.Job_Index = (Double)value;
                        break;
                    case "JNUM":
                        parameter.Job = (string)value;
                        break;
                    case "JCNTLST":
                        parameter.Master_Job_Contact_List = (string)value;
                        break;
                    case "JDTSTMP":
                        {
                            // DateTime is a value type, so this copy is not changed by the
                            // assignment below.
                            DateTime existingDateTimeStamp = parameter.DateTimeStamp;
                            DateTime dtTSp = (DateTime)value;
                            // The stored date carries only the day; keep the hour, minute and
                            // second already set so the field order of JDTSTMP and JTMSTMP does
                            // not matter. For example, an existing 00:00:00 on 1 Jan plus a date
                            // of 5 Mar gives 5 Mar 00:00:00, and a later JTMSTMP of 14:30:15 then
                            // gives 5 Mar 14:30:15. Milliseconds and Kind are dropped.
                            parameter.DateTimeStamp = new DateTime(dtTSp.Year, dtTSp.Month, dtTSp.Day,
                                existingDateTimeStamp.Hour, existingDateTimeStamp.Minute, existingDateTimeStamp.Second);
                            break;
                        }
                    case "JTMSTMP":
                        {
                            DateTime existingDateTimeStamp = parameter.DateTimeStamp;
                            DateTime tmTSp = (DateTime)value;
                            // The stored time carries only the clock; keep the existing year,
                            // month and day. If DateTimeStamp is still default, the date part
                            // stays 1 Jan 0001 until JDTSTMP is set.
                            parameter.DateTimeStamp = new DateTime(existingDateTimeStamp.Year, existingDateTimeStamp.Month, existingDateTimeStamp.Day,
                                tmTSp.Hour, tmTSp.Minute, tmTSp.Second);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Gets an associated business entity property based on a one-to-one
        /// relationship to a field.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PJJobJCLId parameter = dataObject as PJJobJCLId;
            object value = null;
            if (parameter != null)
            {
                switch (fieldName)
                {
                    case "JID":
                        value = parameter.Job_Index;
                        break;
                    case "JNUM":
                        value = parameter.Job;
                        break;
                    case "JCNTLST":
                        value = parameter.Master_Job_Contact_List;
                        break;
                    // Both stamp fields return the full DateTimeStamp; whoever writes the value
                    // picks the date or time part from it.
                    case "JDTSTMP":
                        value = parameter.DateTimeStamp;
                        break;
                    case "JTMSTMP":
                        value = parameter.DateTimeStamp;
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// Maps the name of a property to the name of its field.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string mappingString;
            // Returns null when the property has no mapped field rather than throwing.
            FieldMappings.TryGetValue(propertyName, out mappingString);
            return mappingString;
        }

        /// <summary>
        /// The field mappings dictionary maps property names
        /// to field names.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            { "Job_Index", "JID" },
            { "Job", "JNUM" },
            { "Master_Job_Contact_List", "JCNTLST" }
        };

        #endregion
    }
}
