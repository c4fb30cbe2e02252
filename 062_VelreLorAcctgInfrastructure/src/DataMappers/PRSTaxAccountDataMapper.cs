/*
 * Moves values between a PRSTaxAccount entity and a record addressed by short field codes,
 * converting each value to the property's type. GetFields lists 17 codes, and SetField and
 * GetField switch on each code. GetFieldMapping turns a property name into its code through
 * FieldMappings. TXDSTMP and TXTSTMP have no dictionary entries: both map onto the single
 * DateTimeStamp property, one carrying its date and the other its time. SetField uses the injected
 * FieldDef lookup only for TXSUPP, going from code to property name through ReverseFieldMappings
 * and then to a decimal-place count.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public class PRSTaxAccountDataMapper : IDataMapper
    {
        /// <summary>
        /// Called only from SetField for TXSUPP, with a property name. It must return a FieldDef
        /// whose NumericDecimalPlaces gives the rounding precision.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
                                                        {{"Tax_ID", "TXID" },
{"GL_Liability_Account", "TXCRACT" },
{"GL_Expense_Account", "TXDRACT" },
{"JC_Cost_Code", "TXPHASE" },
{"JC_Category", "TXCAT" },
{"EQ_Cost_Code", "TXCOST" },
{"Distribute_To_GL", "TXDGL" },
{"Distribute_To_JC", "TXDJC" },
{"Distribute_To_EQ", "TXDEQ" },
{"Distribute_to_BL", "TXDBL" },
{"Supplemental_Percent", "TXSUPP" },
{"Supplemental_Formula", "TXSUPF" },
{"Operator_Stamp", "TXOSTMP" },
{"Row_ID", "TXRWID" },
{"Row_Version", "TXRWVR" },
};
        /// <summary>
        /// SetField reads ReverseFieldMappings["TXSUPP"], so removing or renaming that entry makes
        /// setting TXSUPP throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
                                                        {{"TXID", "Tax_ID" },
{"TXCRACT", "GL_Liability_Account" },
{"TXDRACT", "GL_Expense_Account" },
{"TXPHASE", "JC_Cost_Code" },
{"TXCAT", "JC_Category" },
{"TXCOST", "EQ_Cost_Code" },
{"TXDGL", "Distribute_To_GL" },
{"TXDJC", "Distribute_To_JC" },
{"TXDEQ", "Distribute_To_EQ" },
{"TXDBL", "Distribute_to_BL" },
{"TXSUPP", "Supplemental_Percent" },
{"TXSUPF", "Supplemental_Formula" },
{"TXOSTMP", "Operator_Stamp" },
{"TXRWID", "Row_ID" },
{"TXRWVR", "Row_Version" },
};

        public PRSTaxAccountDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }
        
        public void BeginLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.BeginLoadData();
        }

        public void EndLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.EndLoadData();
        }

        /// <summary>
        /// Unlike the dictionaries, this list includes TXDSTMP and TXTSTMP, placed between TXOSTMP
        /// and TXRWID, so it holds 17 codes against 15 mappings.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string> {
              "TXID",
              "TXCRACT",
              "TXDRACT",
              "TXPHASE",
              "TXCAT",
              "TXCOST",
              "TXDGL",
              "TXDJC",
              "TXDEQ",
              "TXDBL",
              "TXSUPP",
              "TXSUPF",
              "TXOSTMP",
              "TXDSTMP",
              "TXTSTMP",
              "TXRWID",
              "TXRWVR",
            };
        }

        /// <summary>
        /// Each supported key number yields a one-field list: 0 gives TXID, 4 gives TXRWID and 5
        /// gives TXRWVR. Numbers 1 to 3, negatives and anything above 5 throw
        /// NotImplementedException.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();
            switch (keyNum)
            {
                case 0:
                keyFields.Add("TXID");
                break;
                case 4:
                keyFields.Add("TXRWID");
                break;
                case 5:
                keyFields.Add("TXRWVR");
                break;
                default:
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Writes a converted value into the entity, and does nothing for another object type or an
        /// unknown code. Text fields take strings. The four distribution flags unbox a bool, so a
        /// null or non-bool value throws there. TXSUPP needs a boxed double.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var prsTaxAccount = dataObject as PRSTaxAccount;
            // Only TXSUPP sets this; it holds the decimal places read from the field definition.
            int precision = 0;
			if (prsTaxAccount != null)
            {
                switch (fieldName)
                {
                    case "TXID":
                        prsTaxAccount.Tax_ID = (string)value;
                        break;
                    case "TXCRACT":
                        prsTaxAccount.GL_Liability_Account = (string)value;
                        break;
                    case "TXDRACT":
                        prsTaxAccount.GL_Expense_Account = (string)value;
                        break;
                    case "TXPHASE":
                        prsTaxAccount.JC_Cost_Code = (string)value;
                        break;
                    case "TXCAT":
                        prsTaxAccount.JC_Category = (string)value;
                        break;
                    case "TXCOST":
                        prsTaxAccount.EQ_Cost_Code = (string)value;
                        break;
                    case "TXDGL":
                        prsTaxAccount.Distribute_To_GL = (bool)value;
                        break;
                    case "TXDJC":
                        prsTaxAccount.Distribute_To_JC = (bool)value;
                        break;
                    case "TXDEQ":
                        prsTaxAccount.Distribute_To_EQ = (bool)value;
                        break;
                    case "TXDBL":
                        prsTaxAccount.Distribute_to_BL = (bool)value;
                        break;
                    case "TXSUPP":
                        // The code goes back to its property name, Supplemental_Percent, and the
                        // delegate returns that property's definition. If it reports 2 decimal
                        // places, the double value and 2 are passed to AcctgMath.Round, and the
                        // result is stored.
                        precision = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        prsTaxAccount.Supplemental_Percent = AcctgMath.Round((double)value, precision);
                        break;
                    case "TXSUPF":
                        prsTaxAccount.Supplemental_Formula = (string)value;
                        break;
                    case "TXOSTMP":
                        prsTaxAccount.Operator_Stamp = (string)value;
                        break;
                    case "TXDSTMP":
                        {
                            // Keeps the stored hour, minute and second, and takes year, month and
                            // day from value. A stored stamp on day D at 10:20:30 with a value on
                            // day E gives day E at 10:20:30. Milliseconds are dropped and the Kind
                            // becomes Unspecified.
                            var date = (DateTime)value;
                            prsTaxAccount.DateTimeStamp = new DateTime(date.Year, date.Month, date.Day, prsTaxAccount.DateTimeStamp.Hour, prsTaxAccount.DateTimeStamp.Minute, prsTaxAccount.DateTimeStamp.Second);
                        }
                        break;
                    case "TXTSTMP":
                        {
                            // Mirrors TXDSTMP: keeps the stored date and takes the time from
                            // value. Each case replaces only its own half, so setting TXDSTMP and
                            // TXTSTMP in either order ends with the date from one and the time
                            // from the other.
                            var time = (DateTime)value;
                            prsTaxAccount.DateTimeStamp = new DateTime(prsTaxAccount.DateTimeStamp.Year, prsTaxAccount.DateTimeStamp.Month, prsTaxAccount.DateTimeStamp.Day, time.Hour, time.Minute, time.Second);
                            break;
                        }
                    case "TXRWID":
                        prsTaxAccount.Row_ID = (string)value;
                        break;
                    case "TXRWVR":
                        prsTaxAccount.Row_Version = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the stored value boxed as object, or null for another object type or an unknown
        /// code. TXSUPP comes back as stored after rounding, not as first supplied.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            object value = null;
            var prsTaxAccount = dataObject as PRSTaxAccount;
     
			if (prsTaxAccount != null)
            {
                switch (fieldName)
                {
                    case "TXID":
                        return prsTaxAccount.Tax_ID;
                    case "TXCRACT":
                        return prsTaxAccount.GL_Liability_Account;
                    case "TXDRACT":
                        return prsTaxAccount.GL_Expense_Account;
                    case "TXPHASE":
                        return prsTaxAccount.JC_Cost_Code;
                    case "TXCAT":
                        return prsTaxAccount.JC_Category;
                    case "TXCOST":
                        return prsTaxAccount.EQ_Cost_Code;
                    case "TXDGL":
                        return prsTaxAccount.Distribute_To_GL;
                    case "TXDJC":
                        return prsTaxAccount.Distribute_To_JC;
                    case "TXDEQ":
                        return prsTaxAccount.Distribute_To_EQ;
                    case "TXDBL":
                        return prsTaxAccount.Distribute_to_BL;
                    case "TXSUPP":
                        return prsTaxAccount.Supplemental_Percent;
                    case "TXSUPF":
                        return prsTaxAccount.Supplemental_Formula;
                    case "TXOSTMP":
                        return prsTaxAccount.Operator_Stamp;
                    // Both stamp codes return the whole DateTimeStamp, and the caller takes the
                    // date or time part it needs.
                    case "TXDSTMP":
                        return prsTaxAccount.DateTimeStamp;
                    case "TXTSTMP":
                        return prsTaxAccount.DateTimeStamp;
                    case "TXRWID":
                        return prsTaxAccount.Row_ID;
                    case "TXRWVR":
                        return prsTaxAccount.Row_Version;
                }
            }
            return value;
        }
        
        /// <summary>
        /// Works like the settings mapper's lookup: a null name throws and an unknown name gives
        /// null. "DateTimeStamp" has no entry, so it also gives null even though two codes write
        /// that property.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            
            string mappedPropertyName;
            FieldMappings.TryGetValue(propertyName, out mappedPropertyName);
            return mappedPropertyName;
        }
    }
}
