using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL.DataMappers
{
    /// <summary>
    /// Transformation class between the data buffer and the domain object IAPMSettings.
    /// </summary>
    public class APMSettingsDataMapper : IDataMapper
    {
        /// <summary>
        /// Instructs the data object to suspend firing events for the duration of the load data operation
        /// </summary>
        /// <param name="dataObject">The object to be data mapped</param>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.BeginLoadData();
            }
        }

        /// <summary>
        /// Instructs the data object to commence firing events again after a load data operation
        /// </summary>
        /// <param name="dataObject">The object to be data mapped</param>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notify = dataObject as INotifyLoadData;
            if (notify != null)
            {
                notify.EndLoadData();
            }
        }

        /// <summary>
        /// Gets a list of the data fields that are part of the data object record.
        /// This is logically a constant, but unfortunately, IEnumerable does not allow you to expose a List as a constant.
        /// </summary>
        /// <returns> A list of data fields</returns>
        public IEnumerable<string> GetFields()
        {
            // TAXUSE is the only field this mapper reads or writes.
            return new List<string>
			{
				"TAXUSE"
			};
        }

        /// <summary>
        /// Gets a list of the data fields that are part of the alternate key.
        /// </summary>
        /// <returns> A list of key fields</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyFields = new List<string>();
            // No alternate keys are mapped for these settings, so every key number, 0 included,
            // throws.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Sets the value associated with the field on the object.
        /// </summary>
        /// <param name="dataObject">The object to be data mapped</param>
        /// <param name="fieldName">The name of the field to be updated</param>
        /// <param name="value">The value to set on the data object</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            IAPMSettings apmSetting = dataObject as IAPMSettings;
            if (apmSetting != null)
            {
                // Names other than TAXUSE and objects that are not IAPMSettings are ignored
                // without error.
                if (fieldName == "TAXUSE")
                {
                    // The boxed value is first unboxed as Int16 and then converted to the enum. A
                    // value boxed as Int32 or as the enum itself throws InvalidCastException.
                    apmSetting.TaxUsage = (TaxUsages)((Int16)value);
                }
            }
        }

        /// <summary>
        /// Gets the value associated with the field on the object.
        /// </summary>
        /// <param name="dataObject">The object to be data mapped</param>
        /// <param name="fieldName">The name of the field to be updated</param>
        /// <returns>The field value</returns>
        public object GetField(object dataObject, string fieldName)
        {
            IAPMSettings apmSetting = dataObject as IAPMSettings;
            object returnValue = null;
            if (apmSetting != null)
            {
                if (fieldName == "TAXUSE")
                {
                    // Returns the TaxUsages enum value, not the Int16 that SetField reads.
                    returnValue = apmSetting.TaxUsage;
                }
            }
            return returnValue;
        }
    }
}
