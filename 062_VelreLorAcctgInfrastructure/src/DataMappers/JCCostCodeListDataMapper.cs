/*
 * Maps JCCostCodeList objects to the fields PJOB, PEXTRA, PHASE, PDESC, PGPHASE and PSTATUS
 * through the IDataMapper members. SetField and GetField switch on the field name. Key 0 is made
 * of job, extra and cost code. The load pair forwards notifications only to objects that implement
 * INotifyLoadData.
 */
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class JCCostCodeListDataMapper : Sage.Data.CRE.IDataMapper
    {
        /// <summary>
        /// Objects without INotifyLoadData, and null, are skipped here and in EndLoadData.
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
            return new List<string> { "PJOB", "PEXTRA", "PHASE", "PDESC", "PGPHASE", "PSTATUS" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();

            // Key 0 is PJOB, PEXTRA and PHASE, in that order; any other number throws
            // NotImplementedException.
            if (keyNum == 0)
            {
                keyFields.Add("PJOB");
                keyFields.Add("PEXTRA");
                keyFields.Add("PHASE");
            }
            else
            {
                throw new NotImplementedException();
            }

            return keyFields;
        }

        public void SetField(object dataObject, string fieldName, object value)
        {
            if (dataObject is JCCostCodeList costCode)
            {
                // The as-cast is computed once for every field. For the four string fields, a
                // non-string value becomes null rather than throwing. The PGPHASE and PSTATUS
                // cases ignore it and unbox value directly, so they need a boxed bool and a boxed
                // short. A boxed int such as 1 for PSTATUS throws InvalidCastException.
                var castedValue = value as string;
                switch (fieldName)
                {
                    case "PJOB":
                        costCode.Job = castedValue;
                        break;
                    case "PEXTRA":
                        costCode.Extra = castedValue;
                        break;
                    case "PHASE":
                        costCode.CostCode = castedValue;
                        break;
                    case "PDESC":
                        costCode.Description = castedValue;
                        break;
                    case "PGPHASE":
                        costCode.GroupCostCode = (bool)value;
                        break;
                    case "PSTATUS":
                        costCode.Status = (short)value;
                        break;
                }
            }
        }

        /// <summary>
        /// GroupCostCode and Status come back boxed as bool and short. Null covers unknown names,
        /// other object types and null string properties.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            if (dataObject is JCCostCodeList costCode)
            {
                switch (fieldName)
                {
                    case "PJOB":
                        return costCode.Job;
                    case "PEXTRA":
                        return costCode.Extra;
                    case "PHASE":
                        return costCode.CostCode;
                    case "PDESC":
                        return costCode.Description;
                    case "PGPHASE":
                        return costCode.GroupCostCode;
                    case "PSTATUS":
                        return costCode.Status;
                }
            }

            return null;
        }
    }
}
