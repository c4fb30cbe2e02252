/*
 * Maps SecurityRoleSecurityActivity link rows to four string columns; each row ties a role id to
 * an activity id and carries two limitation values. GetKeyFields offers a two-column key for
 * finding one link. It also offers keys 14 and 15, which match on the role id or the activity id
 * alone. SetField and GetField copy values by column name, and BeginLoadData and EndLoadData hand
 * load notifications to objects that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers.Security
{
    [CLSCompliant(false)]
    public class SecurityRoleSecurityActivityDataMapper : IDataMapper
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

            names.Add("SRSARID");
            names.Add("SRSAAID");
            names.Add("SRSALV1");
            names.Add("SRSALV2");

            return names;
        }

        /// <summary>
        /// Key 0 returns SRSARID and then SRSAAID, in that order, and keys 14 and 15 each return
        /// one of those two columns alone; any other number throws NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> names = new List<string>();
            switch (keyNum)
            {
                case 0: // By parent AND child
                    names.Add("SRSARID");
                    names.Add("SRSAAID");
                    break;
                case 14: // By parent for removing
                    names.Add("SRSARID");
                    break;
                case 15: // By child for removing
                    names.Add("SRSAAID");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return names;
        }

        /// <summary>
        /// All four columns are cast with (string), so a null value is stored as null and a
        /// non-string throws InvalidCastException; an unknown column or an object of another type
        /// changes nothing.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            SecurityRoleSecurityActivity data = dataObject as SecurityRoleSecurityActivity;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SRSARID":
                        data.SecurityRoleId = (string)value;
                        break;
                    case "SRSAAID":
                        data.SecurityActivityId = (string)value;
                        break;
                    case "SRSALV1":
                        data.LimitationValue1 = (string)value;
                        break;
                    case "SRSALV2":
                        data.LimitationValue2 = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for an object of another type, for an unknown column name, or when the
        /// property itself holds null.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            SecurityRoleSecurityActivity data = dataObject as SecurityRoleSecurityActivity;
            object valueObj = null;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SRSARID":
                        valueObj = data.SecurityRoleId;
                        break;
                    case "SRSAAID":
                        valueObj = data.SecurityActivityId;
                        break;
                    case "SRSALV1":
                        valueObj = data.LimitationValue1;
                        break;
                    case "SRSALV2":
                        valueObj = data.LimitationValue2;
                        break;
                }
            }

            return valueObj;
        }

        #endregion
    }
}
