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
    public class JCMExtraListForPJFDataMapper : IDataMapper
    {
        /// <summary>
        /// Field to get the field mappings.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
                {"Job", "XJOB"},
                {"Extra", "EXTRA"},
                {"Description", "XDESC"},
                {"Status", "XSTATUS"}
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
            // The order here is the column order; the stamps are read even though FieldMappings
            // has no entry for them, because the entity joins them into DateTimeStamp.
            List<string> fieldList = new List<string>();
            fieldList.Add("XJOB");
            fieldList.Add("EXTRA");
            fieldList.Add("XDESC");
            fieldList.Add("XSTATUS");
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
            JCMExtraListForPJF entity = dataObject as JCMExtraListForPJF;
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
                    case "XDESC":
                        // A null description is stored as null; the cast from object to string
                        // does not throw on null.
                        entity.Description = (string)value;
                        break;
                    case "XSTATUS":
                        // Unboxing needs an exact short; a null value, or a value boxed as int or
                        // another numeric type, throws InvalidCastException.
                        entity.Status = (short)value;
                        break;
                    case "XDSTAMP":
                        // A null or non-DateTime value throws here, since unboxing needs an exact
                        // DateTime.
                        DateTime x = (DateTime)value;
                        // Keeps the current time of day and replaces only the date, so XDSTAMP and
                        // XTSTAMP can arrive in either order. Example: stamp 0001-01-01 09:15:00
                        // plus XDSTAMP 2021-11-02 gives 2021-11-02 09:15:00.
                        entity.DateTimeStamp = new DateTime(x.Year, x.Month, x.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
                        break;
                    case "XTSTAMP":
                        DateTime y = (DateTime)value;
                        // Keeps the current date and replaces only hours, minutes and seconds;
                        // milliseconds from either value are dropped. Example: stamp 2021-11-02
                        // 00:00:00 plus XTSTAMP 09:15:00 gives 2021-11-02 09:15:00.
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
            JCMExtraListForPJF entity = dataObject as JCMExtraListForPJF;
            // Stays null for unknown column names and for objects that are not a
            // JCMExtraListForPJF.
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
                    case "XDESC":
                        tableValue = entity.Description;
                        break;
                    case "XSTATUS":
                        // The status is returned as a boxed short, matching the type that SetField
                        // expects back.
                        tableValue = entity.Status;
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
            // An unknown property name such as "DateTimeStamp" yields null instead of throwing;
            // only a null name throws.
            FieldMappings.TryGetValue(propertyName, out tableValue);

            return tableValue;
        }
    }
}
