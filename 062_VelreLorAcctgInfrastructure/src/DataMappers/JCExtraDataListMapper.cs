/*
 * Maps JCExtraList objects to the fields XJOB, EXTRA, XDESC and XSTATUS, switching on the field
 * name in SetField and GetField. Key 0 is made of job and extra. Load notifications pass only to
 * objects that implement INotifyLoadData.
 */
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;
using System;
using System.Collections;
using System.Collections.Generic;


namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class JCExtraDataListMapper : Sage.Data.CRE.IDataMapper
    {
        /// <summary>
        /// Null, and objects without INotifyLoadData, are skipped, as in EndLoadData.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData notifyLoadData)
                notifyLoadData.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            if (dataObject is INotifyLoadData notifyLoadData)
                notifyLoadData.EndLoadData();
        }

        public IEnumerable<string> GetFields()
        {
            return new List<string> { "XJOB", "EXTRA", "XDESC", "XSTATUS" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();

            // Key 0 is XJOB then EXTRA; any other number throws NotImplementedException.
            if (keyNum == 0)
            {
                keyFields.Add("XJOB");
                keyFields.Add("EXTRA");
            }
            else
            {
                throw new NotImplementedException();
            }

            return keyFields;
        }

        /// <summary>
        /// Strings are cast directly, so a non-string value throws InvalidCastException instead of
        /// becoming null. XSTATUS needs a boxed short, so a boxed int such as 2 throws too. Unknown
        /// names and other object types are ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            if (dataObject is JCExtraList extra)
            {
                switch (fieldName)
                {
                    case "XJOB":
                        extra.Job = (string)value;
                        break;
                    case "EXTRA":
                        extra.Extra = (string)value;
                        break;
                    case "XDESC":
                        extra.Description = (string)value;
                        break;
                    case "XSTATUS":
                        extra.Status = (short)value;
                        break;
                }
            }
        }

        /// <summary>
        /// XSTATUS comes back as a boxed short. Null means an unknown name, another object type, or
        /// a null string property.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            if (dataObject is JCExtraList extra)
            {
                switch (fieldName)
                {
                    case "XJOB":
                        return extra.Job;
                    case "EXTRA":
                        return extra.Extra;
                    case "XDESC":
                        return extra.Description;
                    case "XSTATUS":
                        return extra.Status;
                }
            }

            return null;
        }
    }
}
