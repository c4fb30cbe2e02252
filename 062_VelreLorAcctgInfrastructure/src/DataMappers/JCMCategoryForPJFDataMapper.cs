using System;
// Generated File: Do not change

using System.Collections.Generic;
using Sage.Data.CRE;
namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// The field name mappings for the JCMCategoryForPJF entity.
    /// </summary>
    public class JCMCategoryForPJFDataMapper : IDataMapper
    {
  	/// <summary>
  	/// Maps entity property names to column names. Each column here must also appear in GetFields
  	/// and have a case in SetField and GetField, or it is listed but never copied.
  	/// </summary>
  	public Dictionary<string, string> FieldMappings = new Dictionary<string, string> {
            { "Job", "CJOB" },
            { "Extra", "CEXTRA" },
            { "Cost_Code", "CPHASE" },
            { "Category", "CAT" },
            { "Percent_Complete", "CPCTCP" },
            };

        /// <summary>
        /// Informs the data object that it's about to load the data into the object.
        /// </summary>
        /// <param name="dataObject">The object being loaded.</param>
        public void BeginLoadData(object dataObject)
        {
            // Only entities that implement INotifyLoadData are told a load is starting. Any other
            // object passes through with no effect.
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
            // These are the same five columns as the FieldMappings values. Callers use this list
            // to decide which columns to read.
            return new List<string> { "CJOB", "CEXTRA", "CPHASE", "CAT", "CPCTCP" };
        }

        /// <summary>
        /// Gets key fields for the specified key.
        /// </summary>
        /// <param name="keyNum">The key number to return the key fields for.</param>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // The order of the columns sets the key order, so the lists are built in sequence
            // rather than taken from a set.
            List<string> keyFields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    keyFields.Add("CJOB");
                    keyFields.Add("CEXTRA");
                    keyFields.Add("CPHASE");
                    keyFields.Add("CAT");
                    break;
                // Key 15 uses the same columns as key 0, but with Category second. Swapping these
                // lines changes which key is described.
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
                    // Any key number other than 0, 15, 61 or 62 throws here, so callers must ask
                    // only for these keys.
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
            // A null object, or an object of another type, leaves this method doing nothing
            // without reporting it. Unknown field names are also ignored.
            VelreLor.AccountingCore.Entities.JCMCategoryForPJF obj = dataObject as VelreLor.AccountingCore.Entities.JCMCategoryForPJF;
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
                    case "CPCTCP":
                        // This is an unboxing cast, so the value must be a boxed double. A null
                        // value, or a boxed float or decimal, throws InvalidCastException or
                        // NullReferenceException.
                        obj.Percent_Complete = (double)value;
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
            VelreLor.AccountingCore.Entities.JCMCategoryForPJF obj = dataObject as VelreLor.AccountingCore.Entities.JCMCategoryForPJF;
            // This returns null when the object is not a JCMCategoryForPJF or the field name has
            // no case below.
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
                    case "CPCTCP":
                        // Percent_Complete is returned boxed as a double.
                        retVal = obj.Percent_Complete;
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
            // Only a null name throws. A name with no mapping returns null rather than throwing.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            string fieldName;
            FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }

    }

}
