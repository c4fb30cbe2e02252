/*
 * Maps the JCCommitmentSettings object to thirteen named fields: a default category string, a
 * retainage percentage held as a double, and eleven boolean flags for auto-commit and checklist
 * options. SetField and GetField switch on the field name, GetFields lists the same thirteen
 * names, and BeginLoadData and EndLoadData forward load notifications. GetKeyFields throws for
 * every key number, so this mapper offers no key. FieldMappings and GetFieldMapping turn a
 * property name into its field name, the reverse of the switches, for callers that start from a
 * property.
 */
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class JCCommitmentSettingsDataMapper : Sage.Data.CRE.IDataMapper
    {
        /// <summary>
        /// Notifies only objects that implement INotifyLoadData; other objects and null pass
        /// through unchanged, here and in EndLoadData.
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
            return new List<string> { "PDEFCAT", "PDEFRET", "PAUTOCM", "PCLINS", "PCLPMTB", "PCLPERB", "PCLVAPP",
                    "PCLCISS", "PCLCSGN", "PCLMSC1", "PCLMSC2", "PCLMSC3", "PCLMSC4" };
        }

        /// <summary>
        /// Throws NotImplementedException whatever keyNum is, so no key lookup is possible through
        /// this mapper.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The casts unbox, so the runtime type of value must match exactly. PDEFRET needs a boxed
        /// double; a boxed float or decimal throws InvalidCastException. Each flag needs a boxed
        /// bool, and null for the double or any flag throws NullReferenceException. PDEFCAT takes a
        /// string or null. Unknown names and other object types are ignored.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            if (dataObject is JCCommitmentSettings jcSettings)
            {
                switch (fieldName)
                {
                    case "PDEFCAT":
                        jcSettings.DefaultCommitmentCatgry = (string)value;
                        break;
                    case "PDEFRET":
                        jcSettings.DefaultRetainagePercent = (double)value;
                        break;
                    case "PAUTOCM":
                        jcSettings.AutoCommitCommitment = (bool)value;
                        break;
                    case "PCLINS":
                        jcSettings.ChklstOptInsuranceRecv = (bool)value;
                        break;
                    case "PCLPMTB":
                        jcSettings.ChklstOptPaymentBond = (bool)value;
                        break;
                    case "PCLPERB":
                        jcSettings.ChklstOptPerfmnceBond = (bool)value;
                        break;
                    case "PCLVAPP":
                        jcSettings.ChklstOptVerbalApprovl = (bool)value;
                        break;
                    case "PCLCISS":
                        jcSettings.ChklstOptContrctIssued = (bool)value;
                        break;
                    case "PCLCSGN":
                        jcSettings.ChklstOptContrctSigned = (bool)value;
                        break;
                    case "PCLMSC1":
                        jcSettings.MiscChecklst1 = (bool)value;
                        break;
                    case "PCLMSC2":
                        jcSettings.MiscChecklst2 = (bool)value;
                        break;
                    case "PCLMSC3":
                        jcSettings.MiscChecklst3 = (bool)value;
                        break;
                    case "PCLMSC4":
                        jcSettings.MiscChecklst4 = (bool)value;
                        break;
                }
            }
        }

        /// <summary>
        /// The double and bool properties come back boxed, so a caller that unboxes them must use
        /// double or bool. Null means an unknown name, another object type, or a null default
        /// category.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            if (dataObject is JCCommitmentSettings jcSettings)
            {
                switch (fieldName)
                {
                    case "PDEFCAT":
                        return jcSettings.DefaultCommitmentCatgry;
                    case "PDEFRET":
                        return jcSettings.DefaultRetainagePercent;
                    case "PAUTOCM":
                        return jcSettings.AutoCommitCommitment;
                    case "PCLINS":
                        return jcSettings.ChklstOptInsuranceRecv;
                    case "PCLPMTB":
                        return jcSettings.ChklstOptPaymentBond;
                    case "PCLPERB":
                        return jcSettings.ChklstOptPerfmnceBond;
                    case "PCLVAPP":
                        return jcSettings.ChklstOptVerbalApprovl;
                    case "PCLCISS":
                        return jcSettings.ChklstOptContrctIssued;
                    case "PCLCSGN":
                        return jcSettings.ChklstOptContrctSigned;
                    case "PCLMSC1":
                        return jcSettings.MiscChecklst1;
                    case "PCLMSC2":
                        return jcSettings.MiscChecklst2;
                    case "PCLMSC3":
                        return jcSettings.MiscChecklst3;
                    case "PCLMSC4":
                        return jcSettings.MiscChecklst4;
                }
            }

            return null;
        }

        /// <summary>
        /// Keys are JCCommitmentSettings property names and values are the field names used by
        /// SetField and GetField. An entry added here without a matching switch case would give a
        /// field name the mapper cannot read or write.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"DefaultCommitmentCatgry","PDEFCAT"},
            {"DefaultRetainagePercent","PDEFRET"},
            {"AutoCommitCommitment","PAUTOCM"},
            {"ChklstOptInsuranceRecv","PCLINS"},
            {"ChklstOptPaymentBond","PCLPMTB"},
            {"ChklstOptPerfmnceBond","PCLPERB"},
            {"ChklstOptVerbalApprovl","PCLVAPP"},
            {"ChklstOptContrctIssued","PCLCISS"},
            {"ChklstOptContrctSigned","PCLCSGN"},
            {"MiscChecklst1","PCLMSC1"},
            {"MiscChecklst2","PCLMSC2"},
            {"MiscChecklst3","PCLMSC3"},
            {"MiscChecklst4","PCLMSC4"}
            };

        public string GetFieldMapping(string propertyName)
        {
            // A null name is rejected up front because Dictionary.TryGetValue would throw on a
            // null key anyway.
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string fieldMapping;
            // The lookup is case-sensitive. A name that is not present leaves fieldMapping at
            // null, which is then returned. For example, "MiscChecklst2" gives "PCLMSC2", while
            // "miscChecklst2" or "Job" gives null.
            FieldMappings.TryGetValue(propertyName, out fieldMapping);
            return fieldMapping;
        }
    }
}
