/*
 * Maps TXTaxGroupList objects to two columns, GROUP and GDESC, the same column names
 * TXMMasterTaxGroupGeneralDataMapper uses for Tax_Group and Description. GetKeyFields supports
 * only key 0, and SetField and GetField copy the two strings. BeginLoadData and EndLoadData
 * forward load notifications to INotifyLoadData objects.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    [CLSCompliant(false)]
    public class TXTaxGroupListDataMapper : IDataMapper
    {
        #region Members of IDataMapper

        public void BeginLoadData(object dataObject)
        {
            if (dataObject is Sage.Data.CRE.INotifyLoadData)
            {
                ((Sage.Data.CRE.INotifyLoadData)dataObject).BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            if (dataObject is Sage.Data.CRE.INotifyLoadData)
            {
                ((Sage.Data.CRE.INotifyLoadData)dataObject).EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            List<string> names = new List<string>();

            names.Add("GROUP");
            names.Add("GDESC");

            return names;
        }

        /// <summary>
        /// Key 0 gives GROUP; any other number throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> names = new List<string>();
            if (keyNum == 0)
            {
                names.Add("GROUP");
            }
            else
            {
                throw new NotImplementedException();
            }
            return names;
        }

        /// <summary>
        /// Uses "as string" rather than a cast, so a value that is not a string is stored as null
        /// instead of throwing; objects of another type and unknown columns change nothing.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            TXTaxGroupList data = dataObject as TXTaxGroupList;
            string stringValue = value as string;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "GROUP":
                        data.TaxGroup = stringValue;
                        break;
                    case "GDESC":
                        data.Description = stringValue;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for an object that is not a TXTaxGroupList, for an unknown column, or when
        /// the property holds null.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            TXTaxGroupList data = dataObject as TXTaxGroupList;
            object valueObj = null;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "GROUP":
                        valueObj = data.TaxGroup;
                        break;
                    case "GDESC":
                        valueObj = data.Description;
                        break;
                }
            }
            return valueObj;
        }

        #endregion
    }
}
