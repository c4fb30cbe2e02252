using System;
// Generated File: Do not change

using System.Collections.Generic;
using Sage.Data.CRE;
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// The field name mappings for the JCMCategoryThin entity.
    /// </summary>
    public class JCMCategoryThinDataMapper : IDataMapper
    {
        /// <summary>
        /// The caller supplies this delegate to look up a column's FieldDef by name.
        /// </summary>
        private readonly System.Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;

  	/// <summary>
  	/// Each entry here must stay the exact inverse of ReverseFieldMappings. Changing one map
  	/// without the other makes lookups in the two directions disagree.
  	/// </summary>
  	public Dictionary<string, string> FieldMappings = new Dictionary<string, string> {
            { "Job", "CJOB" },
            { "Extra", "CEXTRA" },
            { "Cost_Code", "CPHASE" },
            { "Category", "CAT" },
            { "Accumulate_As", "CCTYPE" },
            };

  	/// <summary>
  	/// Maps column names back to property names. CDSTAMP and CTSTAMP have no entry, because they
  	/// share DateTimeStamp.
  	/// </summary>
  	public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string> {
            { "CJOB", "Job" },
            { "CEXTRA", "Extra" },
            { "CPHASE", "Cost_Code" },
            { "CAT", "Category" },
            { "CCTYPE", "Accumulate_As" },
            };

        /// <summary>
        /// The delegate is stored as given, including when it is null.
        /// </summary>
        public JCMCategoryThinDataMapper(System.Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate)
        {
            this._getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Informs the data object that it's about to load the data into the object.
        /// </summary>
        /// <param name="dataObject">The object being loaded.</param>
        public void BeginLoadData(object dataObject)
        {
            // Only INotifyLoadData entities receive the begin-load call.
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
            // Only INotifyLoadData entities receive the end-load call.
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
            // CDSTAMP and CTSTAMP are listed here even though neither map contains them, because
            // they are split halves of DateTimeStamp.
            return new List<string> { "CJOB", "CEXTRA", "CPHASE", "CAT", "CCTYPE", "CDSTAMP", "CTSTAMP" };
        }

        /// <summary>
        /// Gets key fields for the specified key.
        /// </summary>
        /// <param name="keyNum">The key number to return the key fields for.</param>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // The key columns are added in the required order.
            List<string> keyFields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    keyFields.Add("CJOB");
                    keyFields.Add("CEXTRA");
                    keyFields.Add("CPHASE");
                    keyFields.Add("CAT");
                    break;
                // Key 15 places Category before Extra and Cost_Code.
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
                    // Any key number other than 0, 15, 61 or 62 throws.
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
            // A null object or an object of another type is ignored, as are field names with no
            // case.
            VelreLor.AccountingCore.Entities.JCMCategoryThin obj = dataObject as VelreLor.AccountingCore.Entities.JCMCategoryThin;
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
                    case "CCTYPE":
                        // Accumulate_As is unboxed from a short. Any other boxed numeric type, or
                        // null, throws.
                        obj.Accumulate_As = (short)value;
                        break;
                    case "CDSTAMP":
                        // Only the date is replaced, and the stored hour, minute and second are
                        // kept. Combined with the CTSTAMP case, this rebuilds one stamp from two
                        // columns in either order.
                        var dateTimeStampCDSTAMP = (DateTime)value;
                        // Milliseconds and Kind are not carried over.
                        obj.DateTimeStamp = new DateTime(dateTimeStampCDSTAMP.Year, dateTimeStampCDSTAMP.Month, dateTimeStampCDSTAMP.Day, obj.DateTimeStamp.Hour, obj.DateTimeStamp.Minute, obj.DateTimeStamp.Second);
                        break;
                    case "CTSTAMP":
                        // Only the time of day is replaced, and the stored date is kept. For
                        // example, a stored date with 00:00:00 and a value carrying 14:20:05 gives
                        // that date at 14:20:05.
                        var dateTimeStampCTSTAMP = (DateTime)value;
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
            // This returns null for an object of the wrong type or a field name that is not
            // handled.
            VelreLor.AccountingCore.Entities.JCMCategoryThin obj = dataObject as VelreLor.AccountingCore.Entities.JCMCategoryThin;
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
                    case "CCTYPE":
                        retVal = obj.Accumulate_As;
                        break;
                    case "CDSTAMP":
                        // Both stamp columns return the complete DateTimeStamp, not just one part
                        // of it.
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
            // A null name throws, and an unmapped name returns null. Only FieldMappings is
            // searched here, not ReverseFieldMappings.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            string fieldName;
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }

    }

}
