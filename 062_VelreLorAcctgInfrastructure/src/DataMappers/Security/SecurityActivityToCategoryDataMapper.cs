/*
 * Maps SecurityActivityToCategory link objects, each pairing an activity id with a category id, to
 * the columns SASACAI and SASACCI. GetKeyFields picks the single column that a lookup or a removal
 * goes by. SetField and GetField copy the two ids one column at a time. BeginLoadData and
 * EndLoadData only pass load notifications to objects that accept them.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers.Security
{
    [CLSCompliant(false)]
    public class SecurityActivityToCategoryDataMapper : IDataMapper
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

            names.Add("SASACAI");
            names.Add("SASACCI");

            return names;
        }

        /// <summary>
        /// Keys 0 and 16 both resolve to SASACAI, so a lookup by key 0 and a removal by key 16 use
        /// the same column, and key 17 uses SASACCI; other numbers throw NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> names = new List<string>();
            switch (keyNum)
            {
                case 0: // By parent
                case 16: // For removing by parent
                    names.Add("SASACAI");
                    break;
                case 17: // For removing by child
                    names.Add("SASACCI");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return names;
        }

        /// <summary>
        /// SASACCI fills SecurityActCategoryId and SASACAI fills SecurityAcivityId. A non-string
        /// value throws InvalidCastException, while other column names and object types are
        /// ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            SecurityActivityToCategory data = dataObject as SecurityActivityToCategory;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SASACCI":
                        data.SecurityActCategoryId = (string)value;
                        break;
                    case "SASACAI":
                        data.SecurityAcivityId = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null when the object is not a SecurityActivityToCategory or the column is
        /// unknown.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            SecurityActivityToCategory data = dataObject as SecurityActivityToCategory;
            object valueObj = null;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SASACCI":
                        valueObj = data.SecurityActCategoryId;
                        break;
                    case "SASACAI":
                        valueObj = data.SecurityAcivityId;
                        break;
                }
            }

            return valueObj;
        }

        #endregion
    }
}
