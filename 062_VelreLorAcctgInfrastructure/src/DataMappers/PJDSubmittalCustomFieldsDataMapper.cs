/*
 * Copies the single submittal index column to and from a PJDSubmittalCustomFields object, and that
 * same column is its only key. The load hooks forward to INotifyLoadData when the object
 * implements it.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PJDSubmittalCustomFieldsDataMapper : IDataMapper
    {
        #region IDataMapper Members

        public void BeginLoadData(object dataObject)
        {
            var notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null)
            {
                notifyLoad.BeginLoadData();
            }
        }

        public void EndLoadData(object dataObject)
        {
            var notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null)
            {
                notifyLoad.EndLoadData();
            }
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "SCSUBID"
            };
        }

        /// <summary>
        /// Key 0 is the one column. Any other key number throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var fields = new List<string>();

            switch (keyNum)
            {
                case 0:
                    fields.Add("SCSUBID");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return fields;
        }

        /// <summary>
        /// Objects of another type and names other than the one column are ignored. A value that
        /// isn't a boxed double throws InvalidCastException.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataObj = dataObject as PJDSubmittalCustomFields;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "SCSUBID":
                        dataObj.SubmittalIndex = (double)value;
                        break;
                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            var dataObj = dataObject as PJDSubmittalCustomFields;
            if (dataObj != null)
            {
                switch (fieldName)
                {
                    case "SCSUBID":
                        return dataObj.SubmittalIndex;
                }
            }
            // Also reached when the object is of another type, so null doesn't tell the two cases
            // apart.
            return null;
        }
        #endregion
    }
}
