using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Data Mapper for ARMProcessingSettings entities
    /// </summary>
    public class ARMProcessingSettingsDataMapper : IDataMapper
    {
        #region IDataMapper Interface

        /// <summary>
        /// Called by the Data Provider when loading and saving data. After the call, the Data Provider can only
        /// query or call SetField on the Data Object, so its opportunity to throw events or generate a different
        /// graph of objects or disallow getting new data is gone. This is the data mapper's only opportunity
        /// to do so.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        public void BeginLoadData(Object dataObject)
        {
            // Objects that do not implement INotifyLoadData get no begin notification.
            INotifyLoadData dataItem = dataObject as INotifyLoadData;
            if (dataItem != null)
            {
                dataItem.BeginLoadData();
            }
        }

        /// <summary>
        /// Called by the data provider when the Data Object enters the Save state. At this point the Data
        /// Object has all of its name value pair fields and can therefore build or update whatever custom fields and
        /// have other items that it needs for validation.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        public void EndLoadData(Object dataObject)
        {
            INotifyLoadData dataItem = dataObject as INotifyLoadData;
            if (dataItem != null)
            {
                dataItem.EndLoadData();
            }
        }

        /// <summary>
        /// Return a list of the fields that this data mapper handles. All other fields will be
        /// ignored. Note that primary keys are captured via the GetKeyFields method.
        /// </summary>
        /// <returns>IEnumerable of the field names that this mapper handles.</returns>
        public IEnumerable<string> GetFields()
        {
            // This mapper handles a single settings value and declares no key column.
            List<string> fields = new List<string>() { "LASTBAT" };
            return fields;
        }

        /// <summary>
        /// Return a list of the fields that make up the identifier or rowid of the underlying data.
        /// </summary>
        /// <param name="keyNum">Identifier or rowid of the underlying data.</param>
        /// <returns>IEnumerable of the fields that make up identifier or rowid of the underlying data.</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();

            // The method always throws for every key number. It never returns keyFields, so this
            // table cannot be read or written by key.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Set a field to a given value.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        /// <param name="fieldName">Field to get or set.</param>
        /// <param name="value">Value to set the field to.</param>
        public void SetField(Object dataObject, string fieldName, Object value)
        {
            ARMProcessingSettings aRMProcessingSettings = dataObject as ARMProcessingSettings;
            if (aRMProcessingSettings != null)
            {
                switch (fieldName)
                {
                    case "LASTBAT":
                        // A DBNull value would throw on this string cast.
                        aRMProcessingSettings.LastBatch = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Get a field from a given object.
        /// </summary>
        /// <param name="dataObject">Data Object being loaded or saved.</param>
        /// <param name="fieldName">Field getting.</param>
        /// <returns>Value of the the requested field.</returns>
        public Object GetField(Object dataObject, string fieldName)
        {
            Object value = null;

            ARMProcessingSettings aRMProcessingSettings = dataObject as ARMProcessingSettings;
            if (aRMProcessingSettings != null)
            {
                switch (fieldName)
                {
                    case "LASTBAT":
                        // An unknown field name or a different object type gives null.
                        value = aRMProcessingSettings.LastBatch;
                        break;
                }
            }
            return value;
        }

        #endregion IDataMapper Interface
    }
}
