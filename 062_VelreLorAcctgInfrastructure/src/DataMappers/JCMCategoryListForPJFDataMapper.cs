using System;
// Generated File: Do not change

using System.Collections.Generic;
using Sage.Data.CRE;
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// The field name mappings for the JCMCategoryListForPJF entity.
    /// </summary>
    public class JCMCategoryListForPJFDataMapper : IDataMapper
    {
  	/// <summary>
  	/// Unlike GetFields, this map has no entry for CDSTAMP or CTSTAMP, because both columns feed
  	/// the single DateTimeStamp property. Looking up DateTimeStamp by property therefore returns
  	/// null.
  	/// </summary>
  	public Dictionary<string, string> FieldMappings = new Dictionary<string, string> {
            { "Job", "CJOB" },
            { "Extra", "CEXTRA" },
            { "Cost_Code", "CPHASE" },
            { "Category", "CAT" },
            { "Description", "CDESC" },
            { "Status", "CSTATUS" },
            };

        /// <summary>
        /// Informs the data object that it's about to load the data into the object.
        /// </summary>
        /// <param name="dataObject">The object being loaded.</param>
        public void BeginLoadData(object dataObject)
        {
            // Only entities that implement INotifyLoadData are notified. Any other object is left
            // untouched.
            INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.BeginLoadData();
        }

        /// <summary>
        /// Informs the data object that it has finished loading data into the object.
        /// </summary>
        /// <param name="dataObject">The object being loaded.</param>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.EndLoadData();
        }

        /// <summary>
        /// Gets a list of the fields used by this data mapper
        /// </summary>
        /// <returns>A list of strings containing the fields used by this data mapper</returns>
        public IEnumerable<string> GetFields()
        {
            // CDSTAMP and CTSTAMP are two columns that hold the date and time halves of the one
            // DateTimeStamp property.
            return new List<string> { "CJOB", "CEXTRA", "CPHASE", "CAT", "CDESC", "CSTATUS", "CDSTAMP", "CTSTAMP" };
        }

        /// <summary>
        /// Gets key fields for the specified key.
        /// </summary>
        /// <param name="keyNum">The key number to return the key fields for.</param>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // The order of the columns matters, because the list defines the key sequence.
            List<string> keyFields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    keyFields.Add("CJOB");
                    keyFields.Add("CEXTRA");
                    keyFields.Add("CPHASE");
                    keyFields.Add("CAT");
                    break;
                // Key 15 orders Category before Extra and Cost_Code. Key 0 orders it last.
                case 15:
                    keyFields.Add("CJOB");
                    keyFields.Add("CAT");
                    keyFields.Add("CEXTRA");
                    keyFields.Add("CPHASE");
                    break;
                case 61:
                    keyFields.Add("CRWID");
                    break;
                case 62:
                    keyFields.Add("CRWVR");
                    break;
                default:
                    // Only key numbers 0, 15, 61 and 62 are supported. Any other number throws.
                    throw new System.NotImplementedException();
            }

            return keyFields;
        }

        /// <summary>
        /// Sets the value of a named field on the supplied data object.
        /// </summary>
        /// <param name="dataObject">The data object to have a field set.</param>
        /// <param name="fieldName">The name of the field to set.</param>
        /// <param name="value">The new value of the field.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // If the object has the wrong type or is null, nothing is set. Field names with no
            // case are skipped without reporting it.
            VelreLor.AccountingCore.Entities.JCMCategoryListForPJF obj = dataObject as VelreLor.AccountingCore.Entities.JCMCategoryListForPJF;
            if (obj != null)
            {
                switch (fieldName)
                {
                    case "CJOB":
                        obj.Job = (string)value;
                        break;
                    case "CEXTRA":
                        obj.Extra = (string)value;
                        break;
                    case "CPHASE":
                        obj.Cost_Code = (string)value;
                        break;
                    case "CAT":
                        obj.Category = (string)value;
                        break;
                    case "CDESC":
                        obj.Description = (string)value;
                        break;
                    case "CSTATUS":
                        // The value must be a boxed short exactly. A boxed int throws
                        // InvalidCastException even when the number fits.
                        obj.Status = (short)value;
                        break;
                    case "CDSTAMP":
                        // Only the date part of the value is used, and the time already stored is
                        // kept. For example, a stored time of 08:30:15 stays 08:30:15 under the
                        // new date. Because each half keeps the other, CDSTAMP and CTSTAMP can
                        // arrive in either order.
                        var dateTimeStampCDSTAMP = (DateTime)value;
                        // Milliseconds are dropped and the Kind becomes Unspecified. The DateTime
                        // constructor throws if the combined values are out of range.
                        obj.DateTimeStamp = new DateTime(dateTimeStampCDSTAMP.Year, dateTimeStampCDSTAMP.Month, dateTimeStampCDSTAMP.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
                        break;
                    case "CTSTAMP":
                        var dateTimeStampCTSTAMP = (DateTime)value;
                        // Only the hour, minute and second are taken from the value, and the
                        // stored date is kept. For example, with a stored time of 08:30:15, a
                        // value carrying 17:05:00 gives the same date at 17:05:00.
                        obj.DateTimeStamp = new DateTime(obj.DateTimeStamp.Year, obj.DateTimeStamp.Month, obj.DateTimeStamp.Day, dateTimeStampCTSTAMP.Hour, dateTimeStampCTSTAMP.Minute, dateTimeStampCTSTAMP.Second);
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the value of a named field from the supplied data object.
        /// </summary>
        /// <param name="dataObject">The data object to have a field get.</param>
        /// <param name="fieldName">The name of the field to get.</param>
        public object GetField(object dataObject, string fieldName)
        {
            // This returns null when the object is not a JCMCategoryListForPJF or the field name
            // is not handled.
            VelreLor.AccountingCore.Entities.JCMCategoryListForPJF obj = dataObject as VelreLor.AccountingCore.Entities.JCMCategoryListForPJF;
            object retVal = null;
            if (obj != null)
            {
                switch (fieldName)
                {
                    case "CJOB":
                        retVal = obj.Job;
                        break;
                    case "CEXTRA":
                        retVal = obj.Extra;
                        break;
                    case "CPHASE":
                        retVal = obj.Cost_Code;
                        break;
                    case "CAT":
                        retVal = obj.Category;
                        break;
                    case "CDESC":
                        retVal = obj.Description;
                        break;
                    case "CSTATUS":
                        retVal = obj.Status;
                        break;
                    case "CDSTAMP":
                        // Both stamp columns return the whole DateTimeStamp. The caller or the
                        // database takes the date or time part it needs.
                        retVal = obj.DateTimeStamp;
                        break;
                    case "CTSTAMP":
                        retVal = obj.DateTimeStamp;
                        break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets the field mapping for a property.
        /// </summary>
        /// <param name="propertyName">The name of the property to get the mapping for.</param>
        /// <returns>The name of the field this property is mapping to.</returns>
        public string GetFieldMapping(string propertyName)
        {
            // A null name throws. A property with no mapping, including DateTimeStamp, returns
            // null.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            string fieldName;
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }

    }

}
