using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// CNContractDescription Data Mapper
    /// </summary>
    public class CNContractDescriptionDataMapper : IDataMapper
    {
        /// <summary>
        /// Begin loading data
        /// </summary>
        /// <param name="dataObject">Data Object</param>
        /// <remarks>
        /// We cannot store state between functions so instead we just catch the 
        /// entity being loaded and issue the load start and load end directly
        /// </remarks>
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData are skipped.
            var loadData = dataObject as INotifyLoadData;
            loadData?.BeginLoadData();
        }

        /// <summary>
        /// End loading data
        /// </summary>
        /// <param name="dataObject">Data Object</param>
        public void EndLoadData(object dataObject)
        {
            var loadData = dataObject as INotifyLoadData;
            loadData?.EndLoadData();
        }

        /// <summary>
        /// Get supported field names
        /// </summary>
        /// <returns>Supported fields</returns>
        public IEnumerable<string> GetFields()
        {
            var list = new List<string>();

            // Only the contract code and description are mapped. Each name must have a matching
            // case in SetField and GetField.
            list.AddRange(new string[] { "CCC", "CCDESC" });

            return list;
        }

        /// <summary>
        /// Get Key fields
        /// </summary>
        /// <param name="keyNum">Key Number</param>
        /// <returns>Key Field</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var list = new List<string>();

            // Only key 0, the contract code, is supported. Any other key number throws
            // NotImplementedException.
            switch (keyNum)
            {
                case 0:
                    list.Add("CCC");
                    break;

                default:
                    throw new NotImplementedException();
            }
            return list;
        }

        /// <summary>
        /// Set a field
        /// </summary>
        /// <param name="dataObject">Data Object</param>
        /// <param name="fieldName">Field Name</param>
        /// <param name="value">Field Value</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // An object that is not a CNContractDescription is ignored, and nothing is set.
            var dataObj = dataObject as CNContractDescription;

            if (dataObj != null)
            {
                // Unknown field names are ignored without error. No DBNull check is made, so a
                // DBNull value for either field throws InvalidCastException.
                switch (fieldName)
                {
                    case "CCC":
                        dataObj.Contract = (System.String)value;
                        break;

                    case "CCDESC":
                        dataObj.Description = (System.String)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Get a field
        /// </summary>
        /// <param name="dataObject">Data Object</param>
        /// <param name="fieldName">Field Name</param>
        /// <returns></returns>
        public object GetField(object dataObject, string fieldName)
        {
            // Stays null for an unknown field name or for an object that is not a
            // CNContractDescription.
            object result = null;
            var dataObj = dataObject as CNContractDescription;

            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "CCC":
                        result = dataObj.Contract;
                        break;

                    case "CCDESC":
                        result = dataObj.Description;
                        break;
                }
            }
            return result;
        }
    }
}
