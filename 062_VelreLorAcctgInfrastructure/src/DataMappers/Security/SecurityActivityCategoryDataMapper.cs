/*
 * Maps SecurityActivityCategory objects to and from three record columns, SACID, SACNAME and
 * SACPACI, for the IDataMapper contract. A caller gets the column list from GetFields and the
 * columns behind a key number from GetKeyFields. It then moves values one column at a time with
 * SetField and GetField, and BeginLoadData and EndLoadData can bracket a load. The mapper keeps no
 * state, so one instance can serve any number of objects.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers.Security
{
    [CLSCompliant(false)]
    public class SecurityActivityCategoryDataMapper : IDataMapper
    {
        #region Members of IDataMapper

        /// <summary>
        /// Tells objects that implement INotifyLoadData that a load is starting; any other object,
        /// null included, is skipped without error.
        /// </summary>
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

            names.Add("SACID");
            names.Add("SACNAME");
            names.Add("SACPACI");

            return names;
        }

        /// <summary>
        /// Key 0 is SACID, key 7 is SACNAME and key 8 is SACPACI, one column each; any other number
        /// throws NotImplementedException, so a new key index has to be added here before it is
        /// used.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> names = new List<string>();
            switch (keyNum)
            {
                case 0:
                    names.Add("SACID");
                    break;
                case 7:
                    names.Add("SACNAME");
                    break;
                case 8:
                    names.Add("SACPACI");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return names;
        }

        /// <summary>
        /// Objects that are not SecurityActivityCategory, and column names not listed, are ignored
        /// without error; values are cast with (string), so null is stored as null but a non-string
        /// throws InvalidCastException.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            SecurityActivityCategory data = dataObject as SecurityActivityCategory;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SACID":
                        data.SecurityActCategoryId = (string)value;
                        break;
                    case "SACNAME":
                        data.SecurityActCategoryName = (string)value;
                        break;
                    case "SACPACI":
                        data.ParentSecurityActCatId = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for an object of another type or an unknown column, the same result as a
        /// property that holds null.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            SecurityActivityCategory data = dataObject as SecurityActivityCategory;
            object valueObj = null;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SACID":
                        valueObj = data.SecurityActCategoryId;
                        break;
                    case "SACNAME":
                        valueObj = data.SecurityActCategoryName;
                        break;
                    case "SACPACI":
                        valueObj = data.ParentSecurityActCatId;
                        break;
                }
            }

            return valueObj;
        }

        #endregion
    }
}
