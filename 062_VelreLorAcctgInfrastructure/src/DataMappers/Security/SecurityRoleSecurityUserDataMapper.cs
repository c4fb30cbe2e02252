/*
 * Maps SecurityRoleSecurityUser link objects, each a role id paired with a user id, to the columns
 * SRSURID and SRSUUID. GetKeyFields gives a combined key for one link and single-column keys for
 * removal by role or by user. SetField and GetField copy the ids, and BeginLoadData and
 * EndLoadData forward load notifications.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers.Security
{
    [CLSCompliant(false)]
    public class SecurityRoleSecurityUserDataMapper : IDataMapper
    {
        #region Members of IDataMapper

        /// <summary>
        /// The as cast yields null for objects without INotifyLoadData, and ?. then skips the call,
        /// so such objects pass through without error.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                {"SRSURID"},
                {"SRSUUID"}
            };
        }

        /// <summary>
        /// Key 0 returns SRSURID and then SRSUUID; keys 12 and 13 each return one of them alone,
        /// and other numbers throw NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var names = new List<string>();
            
            switch (keyNum)
            {
                case 0: // By parent AND child
                    names.Add("SRSURID");
                    names.Add("SRSUUID");
                    break;
                case 12: // By parent for removing
                    names.Add("SRSURID");
                    break;
                case 13: // By child for removing
                    names.Add("SRSUUID");
                    break;
                default:
                    throw new NotImplementedException();
            }
            
            return names;
        }

        /// <summary>
        /// Returns early for objects of another type; a non-string value throws
        /// InvalidCastException, and an unknown column is ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            SecurityRoleSecurityUser data = dataObject as SecurityRoleSecurityUser;
            
            if(data == null)
                return;

            switch (fieldName)
            {
                case ("SRSURID"):
                    data.SecurityRoleId = (string) value;
                    break;
                case "SRSUUID":
                    data.SecurityUserId = (string) value;
                    break;
            }
        }

        /// <summary>
        /// The early return and an unmatched column both yield null, so the caller cannot tell them
        /// apart from an id that is null.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            SecurityRoleSecurityUser data = dataObject as SecurityRoleSecurityUser;
            object valueObj = null;

            if(data == null)
                return null;

            switch (fieldName)
            {
                case ("SRSURID"):
                    valueObj = data.SecurityRoleId;    
                    break;
                case "SRSUUID":
                    valueObj = data.SecurityUserId;
                    break;
            }

            return valueObj;
        }

        #endregion
    }
}
