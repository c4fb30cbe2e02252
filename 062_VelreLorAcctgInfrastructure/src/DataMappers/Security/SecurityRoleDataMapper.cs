/*
 * Maps SecurityRole objects to six record columns, three strings and three bools, for the
 * IDataMapper contract. Callers list the columns with GetFields, resolve key numbers with
 * GetKeyFields, and copy values column by column through SetField and GetField. BeginLoadData and
 * EndLoadData forward load notifications to objects that implement INotifyLoadData. The class
 * holds no fields.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers.Security
{
    [CLSCompliant(false)]
    public class SecurityRoleDataMapper : IDataMapper
    {
        #region Members of IDataMapper

        /// <summary>
        /// Objects without INotifyLoadData, and null, are skipped.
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

            names.Add("SRRLID");
            names.Add("SRRLNAM");
            names.Add("SRDESC");
            names.Add("SRDSBL");
            names.Add("SRSYSRL");
            names.Add("SRDISPL");

            return names;
        }

        /// <summary>
        /// Only key 0 exists, and it is SRRLID alone, so RoleName and the other columns cannot
        /// serve as keys through this mapper; any other number throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> names = new List<string>();
            switch (keyNum)
            {
                case 0:
                    names.Add("SRRLID");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return names;
        }

        /// <summary>
        /// String columns take null or a string. SRDSBL, SRSYSRL and SRDISPL unbox with (bool) and
        /// throw on null or on any other type. Unknown columns and objects that are not
        /// SecurityRole are left unchanged.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            SecurityRole data = dataObject as SecurityRole;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SRRLID":
                        data.SecurityRoleId = (string)value;
                        break;
                    case "SRRLNAM":
                        data.RoleName = (string)value;
                        break;
                    case "SRDESC":
                        data.Description = (string)value;
                        break;
                    case "SRDSBL":
                        data.Disabled = (bool)value;
                        break;
                    case "SRSYSRL":
                        data.SystemRole = (bool)value;
                        break;
                    case "SRDISPL":
                        data.Displayed = (bool)value;
                        break;
                }
            }
        }

        /// <summary>
        /// The bool columns come back boxed, so a caller gets null only for an object of another
        /// type, an unknown column or a string property that holds null.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            SecurityRole data = dataObject as SecurityRole;
            object valueObj = null;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SRRLID":
                        valueObj = data.SecurityRoleId;
                        break;
                    case "SRRLNAM":
                        valueObj = data.RoleName;
                        break;
                    case "SRDESC":
                        valueObj = data.Description;
                        break;
                    case "SRDSBL":
                        valueObj = data.Disabled;
                        break;
                    case "SRSYSRL":
                        valueObj = data.SystemRole;
                        break;
                    case "SRDISPL":
                        valueObj = data.Displayed;
                        break;
                }
            }

            return valueObj;
        }

        #endregion
    }
}
