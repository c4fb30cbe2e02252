using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Class that maps the JCMExtra to the database.
    /// </summary>
    public class JCMExtraForExistenceCheckDataMapper : IDataMapper
    {
        /// <summary>
        /// Field to get the field mappings.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
                {"Job", "XJOB"},
                {"Extra", "EXTRA"},
        };

        /// <summary>
        /// Call this method before loading the data in the dataobject
        /// </summary>
        /// <param name="dataObject">dataobject that is going to get loaded.</param>
        /// <remarks>Core Internal Method</remarks>
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData are loaded without the begin notice.
            INotifyLoadData mainframeObject = dataObject as INotifyLoadData;
            if (mainframeObject != null)
            {
                mainframeObject.BeginLoadData();
            }
        }

        /// <summary>
        /// Call this method when after done loading the data 
        /// </summary>
        /// <param name="dataObject">the dataobject that is just got loaded after.</param>
        /// <remarks>Core Internal Method</remarks>
        public void EndLoadData(object dataObject)
        {
            // Must pair with BeginLoadData on the same object so that the load notice is closed.
            INotifyLoadData mainframeObject = dataObject as INotifyLoadData;
            if (mainframeObject != null)
            {
                mainframeObject.EndLoadData();
            }
        }

        /// <summary>
        /// This method return a list of Table columns.
        /// </summary>
        /// <returns></returns>
        /// <remarks>Core Internal Method</remarks>
        public IEnumerable<string> GetFields()
        {
            // The stamp columns are listed so that they get read, even though the entity holds
            // them as one DateTimeStamp and FieldMappings has no entry for them.
            List<string> fieldList = new List<string>();
            fieldList.Add("XJOB");
            fieldList.Add("EXTRA");
            fieldList.Add("XDSTAMP");
            fieldList.Add("XTSTAMP");
            return fieldList;
        }

        /// <summary>
        /// This method returns columns that part of the key.
        /// </summary>
        /// <param name="keyNum"></param>
        /// <returns></returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fieldList = new List<string>();
            // Key 0 is the Job and Extra pair; any key number not listed here throws, so a new key
            // needs a case added.
            switch (keyNum)
            {
                case 0:
                    fieldList.Add("XJOB");
                    fieldList.Add("EXTRA");
                    break;
                case 10:
                    fieldList.Add("XCNT");
                    break;
                case 57:
                    fieldList.Add("XRWID");
                    break;
                case 58:
                    fieldList.Add("XRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return fieldList;
        }

        /// <summary>
        /// This method maps the table column with the entity properties.
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // Objects of any other type are ignored, so a wrong data object is silently left
            // untouched rather than raising an error.
            JCMExtraForExistenceCheck entity = dataObject as JCMExtraForExistenceCheck;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "XJOB":
                        entity.Job = (string)value;
                        break;
                    case "EXTRA":
                        entity.Extra = (string)value;
                        break;
                    case "XDSTAMP":
                        // A null or non-DateTime value throws here, since unboxing needs an exact
                        // DateTime.
                        DateTime x = (DateTime)value;
                        // Keeps the current time of day and replaces only the date, so XDSTAMP and
                        // XTSTAMP can arrive in either order. Example: stamp 0001-01-01 14:30:05
                        // plus XDSTAMP 2020-03-07 gives 2020-03-07 14:30:05.
                        entity.DateTimeStamp = new DateTime(x.Year, x.Month, x.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "XTSTAMP":
                        DateTime y = (DateTime)value;
                        // Keeps the current date and replaces only hours, minutes and seconds;
                        // milliseconds from either value are dropped. Example: stamp 2020-03-07
                        // 00:00:00 plus XTSTAMP 14:30:05 gives 2020-03-07 14:30:05.
                        entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, y.Hour, y.Minute, y.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// This method gets the value of the table column mapped to the property of the entity.
        /// </summary>
        /// <param name="dataObject"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public object GetField(object dataObject, string fieldName)
        {
            JCMExtraForExistenceCheck entity = dataObject as JCMExtraForExistenceCheck;
            // Stays null for unknown column names and for objects that are not a
            // JCMExtraForExistenceCheck.
            object tableValue = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "XJOB":
                        tableValue = entity.Job;
                        break;
                    case "EXTRA":
                        tableValue = entity.Extra;
                        break;
                    // Both stamp columns return the whole combined DateTime, so the caller must
                    // take the date or time part it needs.
                    case "XDSTAMP":
                    case "XTSTAMP":
                        tableValue = entity.DateTimeStamp;
                        break;
                }
            }
            return tableValue;
        }
     
        /// <summary>
        /// This method gets the field mapping used in the entity.GetValue() method from entities.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns>A String containing the Dataset field name</returns>
        /// <remarks>Core Internal Method</remarks>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string tableValue;
            // An unknown property name yields null instead of throwing; only a null name throws.
            FieldMappings.TryGetValue(propertyName, out tableValue);

            return tableValue;
        }
    }
}
