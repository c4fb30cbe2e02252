/*
 * Maps the two data-source fields of a security role, its id and its displayed flag, onto an
 * ISecurityRole record and back. The field names appear as string literals in GetFields,
 * GetKeyFields and both switches, so renaming a field means editing each of those places.
 * BeginLoadData and EndLoadData forward to INotifyLoadData when the object implements it.
 */
using System.Collections.Generic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
    public class SecurityRoleDataMapper : IDataMapper
    {
        public void BeginLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData)
                ((INotifyLoadData)dataObject).BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData)
                ((INotifyLoadData)dataObject).EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "SRRLID", //SecurityRoleId
                "SRDISPL" //Displayed
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var retVal = new List<string>();
            // Key 0 is the role id alone; any other key number throws NotImplementedException.
            if (keyNum == 0)
            {
                retVal.Add("SRRLID");
            }
            else
            {
                throw new System.NotImplementedException();
            }
            return retVal;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataRecord = dataObject as ISecurityRole;
            // Objects that are not ISecurityRole, and unknown field names, are silently ignored.
            if (dataRecord != null)
            {
                switch (fieldName)
                {
                    case "SRRLID":
                        dataRecord.SecurityRoleId = (string)value;
                        break;
                    case "SRDISPL":
                        // The unbox needs a boxed bool exactly; DBNull or an integer flag throws
                        // InvalidCastException.
                        dataRecord.Displayed = (bool)value;
                        break;

                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Returns null for unknown names or for objects that are not ISecurityRole. Displayed
            // comes back as a boxed bool.
            object retVal = null;
            var dataRecord = dataObject as ISecurityRole;
            if (dataRecord != null)
            {
                switch (fieldName)
                {
                    case "SRRLID":
                        retVal = dataRecord.SecurityRoleId;
                        break;
                    case "SRDISPL":
                        retVal = dataRecord.Displayed;
                        break;
                }
            }
            return retVal;
        }

    }
}
