using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Class JobDetailDataMapper
    /// </summary>
    public class JobDetailDataMapper : IDataMapper
    {
        #region IDataMapper Members
        ///<summary>Code that is executed before load operations are performed.</summary>
        ///<param name="dataObject">the object being populated.</param>
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData get no begin notification and no
            // error.
            INotifyLoadData obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.BeginLoadData();
        }

        ///<summary>Code that is executed after load operations are performed.</summary>
        ///<param name="dataObject">the object being populated.</param>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData obj = dataObject as INotifyLoadData;
            if (obj != null)
                obj.EndLoadData();
        }

        ///<summary>Map collection of fields recognized by this mapper.</summary>
        ///<returns>List of fields</returns>
        public IEnumerable<string> GetFields()
        {
            // Each name returned here needs a matching case in SetField and GetField; a name
            // without one is skipped on load and read back as null.
            return new List<string> {
                "JOB",
                "JSTATUS",
                "JBMETH",
                "JBLEVEL",
                "JCAGRP",
                "JJTDWB",
                "JJTDDP"//LAST
            };
        }

        ///<summary>Map collection of key fields for specified key number recognized by this mapper.</summary>
        ///<param name="keyNum">the key number.</param>
        ///<returns>List of key fields</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> keyList = new List<string>();
            // Only key 0, the job, is supported; any other key number throws
            // NotImplementedException.
            switch (keyNum)
            {
                case 0: //JOB
                    keyList.Add("JOB");
                    break;
                default:
                    throw new NotImplementedException();
            }

            return keyList;
        }

        ///<summary>Load field from db into memberVar of specified data object.</summary>
        ///<param name="dataObject">the object being populated.</param>
        ///<param name="fieldName">the name of the record field.</param>
        ///<param name="value">the value to load.</param>
        ///<returns>Void</returns>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // Objects that are not an IJobDetail are ignored, and so are unknown field names.
            IJobDetail del = dataObject as IJobDetail;
            if (del != null)
            {
                switch (fieldName)
                {
                    case "JOB":
                        del.Job = (string)value;
                        break;
                    // No DBNull checks here: every column must hold a value of exactly the cast
                    // type (short or double, or string for JOB), or the unboxing throws.
                    case "JSTATUS":
                        del.Status = (short)value;
                        break;
                    case "JBMETH":
                        del.BillingMethod = (short)value;
                        break;
                    case "JBLEVEL":
                        del.BillingLevel = (short)value;
                        break;
                    case "JCAGRP":
                        del.CostAccountGroup = (short)value;
                        break;
                    case "JJTDWB":
                        del.JTDWorkBilled = (double)value;
                        break;
                    case "JJTDDP":
                        del.JTDDollarsPaid = (double)value;
                        break;
                    default:
                        break;
                }
            }
        }

        ///<summary>Get value of field from memberVar of specified data object field name</summary>
        ///<param name="dataObject">the object being serialized.</param>
        ///<param name="fieldName">the name of the record field.</param>
        ///<returns>the field value</returns>
        public Object GetField(object dataObject, string fieldName)
        {
            // Returns null when the object is not an IJobDetail or the field is not recognised.
            IJobDetail del = dataObject as IJobDetail;
            Object result = null;

            if (del != null)
            {
                switch (fieldName)
                {
                    case "JOB":
                        result = del.Job;
                        break;
                    case "JSTATUS":
                        result = del.Status;
                        break;
                    case "JBMETH":
                        result = del.BillingMethod;
                        break;
                    case "JBLEVEL":
                        result = del.BillingLevel;
                        break;
                    case "JCAGRP":
                        result = del.CostAccountGroup;
                        break;
                    case "JJTDWB":
                        result = del.JTDWorkBilled;
                        break;
                    case "JJTDDP":
                        result = del.JTDDollarsPaid;
                        break;
                    default:
                        break;
                }
            }

            return result;
        }
        #endregion
    }
}
