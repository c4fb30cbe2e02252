/*
 * Maps four data-source fields of a security user onto an ISecurityUser record and back: the id,
 * user name, password hash and Windows user, all of them strings. GetFields lists them in that
 * order, GetKeyFields names the id as the only key, and the begin and end hooks forward to
 * INotifyLoadData when the object implements it. The field names are repeated as literals in each
 * method, so a rename must touch all of them.
 */
using System.Collections.Generic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
    public class SecurityUserDataMapper : IDataMapper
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
                "SUUSRID", //SecurityUserId
                "SUUSRNM", //UserName
                "SUPWHSH", //PasswordHash
                "SULWUSR" //WindowsUser
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var retVal = new List<string>();
            // Key 0 is the user id alone; other key numbers throw NotImplementedException.
            if (keyNum == 0)
            {
                retVal.Add("SUUSRID");
            }
            else
            {
                throw new System.NotImplementedException();
            }
            return retVal;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            var dataRecord = dataObject as ISecurityUser;
            if (dataRecord != null)
            {
                // Every cast is to string, so a null reference is stored as null but DBNull throws
                // InvalidCastException. Unknown names and objects that are not ISecurityUser are
                // ignored.
                switch (fieldName)
                {
                    case "SUUSRID":
                        dataRecord.SecurityUserId = (string)value;
                        break;
                    case "SUUSRNM":
                        dataRecord.UserName = (string)value;
                        break;
                    case "SUPWHSH":
                        // The hash string is stored exactly as given; no hashing or comparison
                        // happens in this mapper.
                        dataRecord.PasswordHash = (string)value;
                        break;
                    case "SULWUSR":
                        dataRecord.WindowsUser = (string)value;
                        break;

                }
            }
        }

        public object GetField(object dataObject, string fieldName)
        {
            // Null results from an unknown name, from an object that is not ISecurityUser, or from
            // a property that is itself null.
            object retVal = null;
            var dataRecord = dataObject as ISecurityUser;
            if (dataRecord != null)
            {
                switch (fieldName)
                {
                    case "SUUSRID":
                        retVal = dataRecord.SecurityUserId;
                        break;
                    case "SUUSRNM":
                        retVal = dataRecord.UserName;
                        break;
                    case "SUPWHSH":
                        retVal = dataRecord.PasswordHash;
                        break;
                    case "SULWUSR":
                        retVal = dataRecord.WindowsUser;
                        break;
                }
            }
            return retVal;
        }

    }
}
