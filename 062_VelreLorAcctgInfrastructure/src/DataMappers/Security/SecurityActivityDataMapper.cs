/*
 * Maps SecurityActivity objects to and from seven record columns for the IDataMapper contract, one
 * column per property. GetFields names the columns and GetKeyFields turns a key number into its
 * columns. SetField and GetField move single values by column name. BeginLoadData and EndLoadData
 * pass load notifications on to objects that support them. No state is kept between calls.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers.Security
{
    [CLSCompliant(false)]
    public class SecurityActivityDataMapper : IDataMapper
    {
        #region Members of IDataMapper

        /// <summary>
        /// Forwards the start of a load only to INotifyLoadData objects; other objects and null are
        /// passed over.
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

        /// <summary>
        /// Callers receive the columns in this order; SADSBL is the only column that holds a bool,
        /// and the other six carry strings.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            List<string> names = new List<string>();

            names.Add("SAACTID");
            names.Add("SAACTNM");
            names.Add("SADPLNM");
            names.Add("SADESC");
            names.Add("SADSBL");
            names.Add("SALV1DS");
            names.Add("SALV2DS");

            return names;
        }

        /// <summary>
        /// Only keys 0 (SAACTID) and 6 (SAACTNM) exist; any other key number throws
        /// NotImplementedException rather than returning an empty list.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> names = new List<string>();
            switch (keyNum)
            {
                case 0:
                    names.Add("SAACTID");
                    break;
                case 6:
                    names.Add("SAACTNM");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return names;
        }

        /// <summary>
        /// Objects of another type and unknown column names fall through without any change.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            SecurityActivity data = dataObject as SecurityActivity;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SAACTID":
                        data.SecurityActivityId = (string)value;
                        break;
                    case "SAACTNM":
                        data.SecurityActivityName = (string)value;
                        break;
                    case "SADPLNM":
                        data.Task = (string)value;
                        break;
                    case "SADESC":
                        data.Description = (string)value;
                        break;
                    // Unboxing with (bool) means a null value here throws NullReferenceException
                    // and a non-bool throws InvalidCastException, while the string columns accept
                    // null.
                    case "SADSBL":
                        data.TaskDisabled = (bool)value;
                        break;
                    case "SALV1DS":
                        data.LimitationValue1Desc = (string)value;
                        break;
                    case "SALV2DS":
                        data.LimitationValue2Desc = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown column or an object that is not a SecurityActivity; when the
        /// object matches, SADSBL comes back as a boxed bool and is never null.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            SecurityActivity data = dataObject as SecurityActivity;
            object valueObj = null;
            if (data != null)
            {
                switch (fieldName)
                {
                    case "SAACTID":
                        valueObj = data.SecurityActivityId;
                        break;
                    case "SAACTNM":
                        valueObj = data.SecurityActivityName;
                        break;
                    case "SADPLNM":
                        valueObj = data.Task;
                        break;
                    case "SADESC":
                        valueObj = data.Description;
                        break;
                    case "SADSBL":
                        valueObj = data.TaskDisabled;
                        break;
                    case "SALV1DS":
                        valueObj = data.LimitationValue1Desc;
                        break;
                    case "SALV2DS":
                        valueObj = data.LimitationValue2Desc;
                        break;
                }
            }

            return valueObj;
        }

        #endregion
    }
}
