/*
 * Maps JCCategoryList objects to and from records with the fields CJOB, CEXTRA, CPHASE, CAT and
 * CDESC, by field name, for callers that work through IDataMapper. GetFields lists the five names,
 * and SetField and GetField handle the same five. GetKeyFields gives the four that make up key 0.
 * SetField and GetField switch on the name to reach the matching property; note that CPHASE maps
 * to CostCode. The mapper keeps no state, so one instance can serve any number of objects.
 */
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class JCCategoryListDataMapper : Sage.Data.CRE.IDataMapper
    {
        /// <summary>
        /// Only objects that implement INotifyLoadData are told. Any other object, or null, makes
        /// this a no-op, and EndLoadData below follows the same rule.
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
            return new List<string> { "CJOB", "CEXTRA", "CPHASE", "CAT", "CDESC" };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();

            // Key 0 is job, extra, cost code (CPHASE) and category, in that order; any other key
            // number throws NotImplementedException.
            if (keyNum == 0)
            {
                keyFields.Add("CJOB");
                keyFields.Add("CEXTRA");
                keyFields.Add("CPHASE");
                keyFields.Add("CAT");
            }
            else
            {
                throw new NotImplementedException();
            }

            return keyFields;
        }

        /// <summary>
        /// Unknown field names, and objects that are not JCCategoryList, are ignored silently. Each
        /// cast needs a string or null; any other boxed type throws InvalidCastException.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            if (dataObject is JCCategoryList cat)
            {
                switch (fieldName)
                {
                    case "CJOB":
                        cat.Job = (string)value;
                        break;
                    case "CEXTRA":
                        cat.Extra = (string)value;
                        break;
                    case "CPHASE":
                        cat.CostCode = (string)value;
                        break;
                    case "CAT":
                        cat.Category = (string)value;
                        break;
                    case "CDESC":
                        cat.Description = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for unknown names, for other object types and for a property that is itself
        /// null, so a caller cannot tell these cases apart.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            if (dataObject is JCCategoryList cat)
            {
                switch (fieldName)
                {
                    case "CJOB":
                        return cat.Job;
                    case "CEXTRA":
                        return cat.Extra;
                    case "CPHASE":
                        return cat.CostCode;
                    case "CAT":
                        return cat.Category;
                    case "CDESC":
                        return cat.Description;
                }
            }

            return null;
        }
    }
}
