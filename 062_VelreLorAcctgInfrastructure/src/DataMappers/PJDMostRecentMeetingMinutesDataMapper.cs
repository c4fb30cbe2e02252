/*
 * Maps the entity that records a job's most recent meeting minutes to and from six short-coded
 * columns: job, type, minutes index and three stamps. It follows the same pattern as the item
 * mapper. GetFields and GetKeyFields describe the row, and SetField and GetField switch on the
 * column code. The load-notification calls are forwarded to the object when it supports them.
 * There are no property-name mapping tables and no constructor.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    using System;
    using System.Collections.Generic;
    using Sage.Data.CRE;

    public class PJDMostRecentMeetingMinutesDataMapper : IDataMapper
    {


        #region IDataMapper Members

        /// <summary>
        /// Calls the object's BeginLoadData only if it implements INotifyLoadData; otherwise does
        /// nothing.
        /// </summary>
        public void BeginLoadData(Object dataObject)
        {
            INotifyLoadData dataObjectInstance = dataObject as INotifyLoadData;
            if (dataObjectInstance != null)
            {
                dataObjectInstance.BeginLoadData();
            }
        }

        /// <summary>
        /// Same rule as BeginLoadData, closing the load bracket.
        /// </summary>
        public void EndLoadData(Object dataObject)
        {
            INotifyLoadData dataObjectInstance = dataObject as INotifyLoadData;
            if (dataObjectInstance != null)
            {
                dataObjectInstance.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            List<string> fields = new List<string>();

            fields.Add("MRJOB");
            fields.Add("MRTYPE");
            fields.Add("MRMID");
            fields.Add("MROPSTP");
            fields.Add("MRDTSTP");
            fields.Add("MRTMSTP");

            return fields;
        }

        /// <summary>
        /// Only key 0 exists, made of job then type, so each job and type pair identifies one row.
        /// Every other key number throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fieldList = new List<string>();
            if (keyNum == 0)
            {
                //Key: MRMRKEY Duplicates: N Segments: 2 Desc: Job + Minutes Type
                fieldList.Add("MRJOB");
                fieldList.Add("MRTYPE");
            }
            else
            {
                throw new NotImplementedException();
            }
            return fieldList;
        }

        public void SetField(Object dataObject, string fieldName, Object value)
        {
            // Objects of another type are ignored, as are unknown column codes. Each cast must
            // match the stored type exactly; no column here accepts DBNull.
            VelreLor.AccountingCore.Entities.PJDMostRecentMeetingMinutes instance = dataObject as VelreLor.AccountingCore.Entities.PJDMostRecentMeetingMinutes;
            if (instance != null)
            {
                switch (fieldName)
                {
                    case "MRJOB":
                        instance.JobIndex = (double)value;
                        break;
                    case "MRTYPE":
                        instance.Type = (string)value;
                        break;
                    case "MRMID":
                        instance.MeetingMinutesIndex = (double)value;
                        break;
                    case "MROPSTP":
                        instance.OperatorStamp = (string)value;
                        break;
                    case "MRDTSTP":
                        // The date and time columns fill one DateTimeStamp, each replacing only
                        // its own half. Here the value supplies the date, and the current hour,
                        // minute and second are kept.
                        DateTime tempDate = (DateTime)value;
                        instance.DateTimeStamp = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day,
                            instance.DateTimeStamp.Hour, instance.DateTimeStamp.Minute, instance.DateTimeStamp.Second);
                        break;
                    case "MRTMSTP":
                        // Keeps the stamp's date and takes hour, minute and second from the value,
                        // so either stamp column may be set first.
                        DateTime tempTime = (DateTime)value;
                        instance.DateTimeStamp = new DateTime(instance.DateTimeStamp.Year, instance.DateTimeStamp.Month, instance.DateTimeStamp.Day,
                            tempTime.Hour, tempTime.Minute, tempTime.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the property boxed, or null for an unknown column code or a non-entity object.
        /// </summary>
        public object GetField(Object dataObject, string fieldName)
        {
            VelreLor.AccountingCore.Entities.PJDMostRecentMeetingMinutes instance = dataObject as VelreLor.AccountingCore.Entities.PJDMostRecentMeetingMinutes;
            Object returnField = null;
            if (instance != null)
            {
                switch (fieldName)
                {
                    case "MRJOB":
                        returnField = instance.JobIndex;
                        break;
                    case "MRTYPE":
                        returnField = instance.Type;
                        break;
                    case "MRMID":
                        returnField = instance.MeetingMinutesIndex;
                        break;
                    case "MROPSTP":
                        returnField = instance.OperatorStamp;
                        break;
                    case "MRDTSTP":
                        // Both stamp columns return the full DateTimeStamp; the caller extracts
                        // the date or time part.
                        returnField = instance.DateTimeStamp;
                        break;
                    case "MRTMSTP":
                        returnField = instance.DateTimeStamp;
                        break;
                }
            }
            return returnField;
        }

        #endregion // IDataMapper Members
    }
}
