/*
 * Maps SecurityUser objects to four string columns: SUUSRID, SUUSRNM, SUPWHSH and SULWUSR.
 * GetKeyFields turns a key number into a single lookup column. SetField and GetField copy values
 * one at a time between the object's properties and those columns. BeginLoadData and EndLoadData
 * bracket a load for objects that implement INotifyLoadData, and the mapper holds no state.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers.Security
{
    [CLSCompliant(false)]
    public class SecurityUserDataMapper : IDataMapper
    {
        #region Members of IDataMapper

        /// <summary>
        /// Only INotifyLoadData objects are notified; other objects and null are ignored.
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

            names.Add("SUUSRID");
            names.Add("SUUSRNM");
            names.Add("SUPWHSH");
            names.Add("SULWUSR");

            return names;
        }

        /// <summary>
        /// Key 0 is SUUSRID, key 1 is SUUSRNM and key 2 is SULWUSR; SUPWHSH appears in GetFields
        /// but has no key number, and other numbers throw NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> names = new List<string>();
            switch (keyNum)
            {
                case 0:
                    names.Add("SUUSRID");
                    break;
                case 1:
                    names.Add("SUUSRNM");
                    break;
                case 2:
                    names.Add("SULWUSR");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return names;
        }

        /// <summary>
        /// SUPWHSH is written to PasswordHash as the string it arrives as, with no conversion here.
        /// All four columns are cast with (string), so null is stored as null and any other type
        /// throws InvalidCastException. Unknown columns and objects that are not SecurityUser are
        /// ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            SecurityUser data = dataObject as SecurityUser;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SUUSRID":
                        data.SecurityUserId = (string)value;
                        break;
                    case "SUUSRNM":
                        data.UserName = (string)value;
                        break;
                    case "SUPWHSH":
                        data.PasswordHash = (string)value;
                        break;
                    case "SULWUSR":
                        data.WindowsUser = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for an object that is not a SecurityUser or for an unknown column; SUPWHSH
        /// returns PasswordHash exactly as it is held.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            SecurityUser data = dataObject as SecurityUser;
            object valueObj = null;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SUUSRID":
                        valueObj = data.SecurityUserId;
                        break;
                    case "SUUSRNM":
                        valueObj = data.UserName;
                        break;
                    case "SUPWHSH":
                        valueObj = data.PasswordHash;
                        break;
                    case "SULWUSR":
                        valueObj = data.WindowsUser;
                        break;
                }
            }

            return valueObj;
        }

        #endregion
    }
}
