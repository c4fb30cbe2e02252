/*
 * Translates between the properties of a PRSSTPSettings entity and the short field codes that
 * stand for them, in both directions. Each setting comes as a pair: a type field whose code ends
 * in "T", and an ID field whose code lacks that "T". That gives 38 codes in all. The load hooks,
 * the code list from GetFields and the per-code switches in SetField and GetField let generic code
 * copy every value across by code, while GetFieldMapping turns a property name into its code
 * through the FieldMappings table. The two tables, the GetFields list and both switch statements
 * carry the same 38 codes and have to be edited together.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Holds no per-record state, only the delegate and the two tables, so one instance can serve
    /// any number of PRSSTPSettings objects passed to its methods.
    /// </summary>
    public class PRSSTPSettingsDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Lookup from a field name to its FieldDef, supplied to the constructor; it is read-only,
        /// so it is set once and kept for the life of the mapper.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Property name to field code. Keys must match the PRSSTPSettings property names used in
        /// the switches exactly, spelling included: "Trnprt_Allwn_Pay_ID_Type" maps to "STTAPT"
        /// while its partner "Trnsprt_Allowance_Pay_ID" maps to "STTAP". Lookups use the default
        /// case-sensitive comparer. Because the collection initializer calls Add, a duplicated key
        /// throws ArgumentException when the mapper is constructed. The field is public and
        /// mutable, so entries a caller adds or removes change what GetFieldMapping returns.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
        {
            {"Lump_Sum_A_Pay_ID_Type", "STLSAT"},
            {"Lump_Sum_A_Pay_ID", "STLSA"},
            {"Lump_Sum_B_Pay_ID_Type", "STLSBT"},
            {"Lump_Sum_B_Pay_ID", "STLSB"},
            {"Lump_Sum_C_Pay_ID_Type", "STLSCT"},
            {"Lump_Sum_C_Pay_ID", "STLSC"},
            {"Lump_Sum_D_Pay_ID_Type", "STLSDT"},
            {"Lump_Sum_D_Pay_ID", "STLSD"},
            {"Lump_Sum_E_Pay_ID_Type", "STLSET"},
            {"Lump_Sum_E_Pay_ID", "STLSE"},
            {"CDEP_Pay_ID_Type", "STCDEPT"},
            {"CDEP_Pay_ID", "STCDEP"},
            {"Ex_Foreign_Income_ID_Type", "STEFIT"},
            {"Ex_Foreign_Income_ID", "STEFI"},
            {"Car_Allowance_Pay_ID_Type", "STCAPT"},
            {"Car_Allowance_Pay_ID", "STCAP"},
            {"Trnprt_Allwn_Pay_ID_Type", "STTAPT"},
            {"Trnsprt_Allowance_Pay_ID", "STTAP"},
            {"Laundr_Allwn_Pay_ID_Type", "STLAPT"},
            {"Laundry_Allowance_Pay_ID", "STLAP"},
            {"Meals_Allwnc_Pay_ID_Type", "STMAPT"},
            {"Meals_Allowance_Pay_ID", "STMAP"},
            {"Travel_Allwn_Pay_ID_Type", "STRAPT"},
            {"Travel_Allowance_Pay_ID", "STRAP"},
            {"Union_Fee_Deduct_ID_Type", "STUFDT"},
            {"Union_Fee_Deduct_ID", "STUFD"},
            {"WPG_Fee_Deduct_ID_Type", "STWFDT"},
            {"WPG_Fee_Deduct_ID", "STWFD"},
            {"Super_Grnty_Liab_Frng_Typ", "STLIABT"},
            {"Super_Grnty_Liab_Frng_ID", "STLIAB"},
            {"Ordinary_Earnings_ID_Type", "STOTEPT"},
            {"Ordinary_Earnings_ID", "STOTEP"},
            {"Super_Grnty_RESC_ID_Type", "STRESCT"},
            {"Super_Guarantee_RESC_ID", "STRESC"},
            {"Txbl_Fringe_Bene_ID_Type", "STTFRGT"},
            {"Txbl_Fringe_Benefits_ID", "STTFRG"},
            {"Exmpt_Fringe_Ben_ID_Type", "STEFRGT"},
            {"Exmpt_Fringe_Benefits_ID", "STEFRG"}
        };

        /// <summary>
        /// Inverse of FieldMappings, from field code to property name; each pair appears here with
        /// key and value swapped, so a code added to only one table has no mapping in the other
        /// direction. A duplicate code here also throws ArgumentException at construction.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
        {
            {"STLSAT", "Lump_Sum_A_Pay_ID_Type"},
            {"STLSA", "Lump_Sum_A_Pay_ID"},
            {"STLSBT", "Lump_Sum_B_Pay_ID_Type"},
            {"STLSB", "Lump_Sum_B_Pay_ID"},
            {"STLSCT", "Lump_Sum_C_Pay_ID_Type"},
            {"STLSC", "Lump_Sum_C_Pay_ID"},
            {"STLSDT", "Lump_Sum_D_Pay_ID_Type"},
            {"STLSD", "Lump_Sum_D_Pay_ID"},
            {"STLSET", "Lump_Sum_E_Pay_ID_Type"},
            {"STLSE", "Lump_Sum_E_Pay_ID"},
            {"STCDEPT", "CDEP_Pay_ID_Type"},
            {"STCDEP", "CDEP_Pay_ID"},
            {"STEFIT", "Ex_Foreign_Income_ID_Type"},
            {"STEFI", "Ex_Foreign_Income_ID"},
            {"STCAPT", "Car_Allowance_Pay_ID_Type"},
            {"STCAP", "Car_Allowance_Pay_ID"},
            {"STTAPT", "Trnprt_Allwn_Pay_ID_Type"},
            {"STTAP", "Trnsprt_Allowance_Pay_ID"},
            {"STLAPT", "Laundr_Allwn_Pay_ID_Type"},
            {"STLAP", "Laundry_Allowance_Pay_ID"},
            {"STMAPT", "Meals_Allwnc_Pay_ID_Type"},
            {"STMAP", "Meals_Allowance_Pay_ID"},
            {"STRAPT", "Travel_Allwn_Pay_ID_Type"},
            {"STRAP", "Travel_Allowance_Pay_ID"},
            {"STUFDT", "Union_Fee_Deduct_ID_Type"},
            {"STUFD", "Union_Fee_Deduct_ID"},
            {"STWFDT", "WPG_Fee_Deduct_ID_Type"},
            {"STWFD", "WPG_Fee_Deduct_ID"},
            {"STLIABT", "Super_Grnty_Liab_Frng_Typ"},
            {"STLIAB", "Super_Grnty_Liab_Frng_ID"},
            {"STOTEPT", "Ordinary_Earnings_ID_Type"},
            {"STOTEP", "Ordinary_Earnings_ID"},
            {"STRESCT", "Super_Grnty_RESC_ID_Type"},
            {"STRESC", "Super_Guarantee_RESC_ID"},
            {"STTFRGT", "Txbl_Fringe_Bene_ID_Type"},
            {"STTFRG", "Txbl_Fringe_Benefits_ID"},
            {"STEFRGT", "Exmpt_Fringe_Ben_ID_Type"},
            {"STEFRG", "Exmpt_Fringe_Benefits_ID"}
        };

        /// <summary>
        /// The delegate is stored exactly as given, with no null check, so a null argument is
        /// accepted here without error.
        /// </summary>
        public PRSSTPSettingsDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Forwards the start-of-load notice to the object only when it implements INotifyLoadData;
        /// any other object, or null (for which the as-cast yields null), is skipped without error.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;

            if (notifyLoadData != null)
                notifyLoadData.BeginLoadData();
        }

        /// <summary>
        /// Counterpart of BeginLoadData with the same type test, so it too does nothing for objects
        /// without INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;

            if (notifyLoadData != null)
                notifyLoadData.EndLoadData();
        }

        /// <summary>
        /// Builds a new list on every call, so a caller may change the returned list without
        /// touching the mapper. Codes run in table order, each type code directly before its ID
        /// code, from STLSAT and STLSA through STEFRGT and STEFRG, 38 entries.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>
            {
                "STLSAT",   "STLSA",    "STLSBT",   "STLSB",    "STLSCT",   "STLSC",    "STLSDT",
                "STLSD",    "STLSET",   "STLSE",    "STCDEPT",  "STCDEP",   "STEFIT",   "STEFI",
                "STCAPT",   "STCAP",    "STTAPT",   "STTAP",    "STLAPT",   "STLAP",    "STMAPT",
                "STMAP",    "STRAPT",   "STRAP",    "STUFDT",   "STUFD",    "STWFDT",   "STWFD",
                "STLIABT",  "STLIAB",   "STOTEPT",  "STOTEP",   "STRESCT",  "STRESC",   "STTFRGT",
                "STTFRG",   "STEFRGT",  "STEFRG"
            };
        }

        /// <summary>
        /// This mapper exposes no key fields: every keyNum, including zero and negatives, ends in
        /// NotSupportedException, so callers cannot use it to look up key fields.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Copies one value into the property named by a field code; one case per code, matching
        /// GetFields.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // An object of any other type, or null, makes the whole call a no-op rather than an
            // error.
            PRSSTPSettings prsStpSettingsData = dataObject as PRSSTPSettings;
            if (prsStpSettingsData != null)
            {
                // A switch on a string compares ordinally and case-sensitively, so a code such as
                // "stlsat", or any code not listed, falls through every case and the value is
                // silently dropped.
                switch (fieldName)
                {
                    case "STLSAT":
                        // The (string) cast lets null through, which clears the property, but a
                        // boxed non-string such as an int throws InvalidCastException. Example:
                        // SetField(s, "STCDEP", "X1") sets s.CDEP_Pay_ID to "X1" and leaves
                        // CDEP_Pay_ID_Type untouched.
                        prsStpSettingsData.Lump_Sum_A_Pay_ID_Type = (string)value;
                        break;
                    case "STLSA":
                        prsStpSettingsData.Lump_Sum_A_Pay_ID = (string)value;
                        break;
                    case "STLSBT":
                        prsStpSettingsData.Lump_Sum_B_Pay_ID_Type = (string)value;
                        break;
                    case "STLSB":
                        prsStpSettingsData.Lump_Sum_B_Pay_ID = (string)value;
                        break;
                    case "STLSCT":
                        prsStpSettingsData.Lump_Sum_C_Pay_ID_Type = (string)value;
                        break;
                    case "STLSC":
                        prsStpSettingsData.Lump_Sum_C_Pay_ID = (string)value;
                        break;
                    case "STLSDT":
                        prsStpSettingsData.Lump_Sum_D_Pay_ID_Type = (string)value;
                        break;
                    case "STLSD":
                        prsStpSettingsData.Lump_Sum_D_Pay_ID = (string)value;
                        break;
                    case "STLSET":
                        prsStpSettingsData.Lump_Sum_E_Pay_ID_Type = (string)value;
                        break;
                    case "STLSE":
                        prsStpSettingsData.Lump_Sum_E_Pay_ID = (string)value;
                        break;
                    case "STCDEPT":
                        prsStpSettingsData.CDEP_Pay_ID_Type = (string)value;
                        break;
                    case "STCDEP":
                        prsStpSettingsData.CDEP_Pay_ID = (string)value;
                        break;
                    case "STEFIT":
                        prsStpSettingsData.Ex_Foreign_Income_ID_Type = (string)value;
                        break;
                    case "STEFI":
                        prsStpSettingsData.Ex_Foreign_Income_ID = (string)value;
                        break;
                    case "STCAPT":
                        prsStpSettingsData.Car_Allowance_Pay_ID_Type = (string)value;
                        break;
                    case "STCAP":
                        prsStpSettingsData.Car_Allowance_Pay_ID = (string)value;
                        break;
                    case "STTAPT":
                        prsStpSettingsData.Trnprt_Allwn_Pay_ID_Type = (string)value;
                        break;
                    case "STTAP":
                        prsStpSettingsData.Trnsprt_Allowance_Pay_ID = (string)value;
                        break;
                    case "STLAPT":
                        prsStpSettingsData.Laundr_Allwn_Pay_ID_Type = (string)value;
                        break;
                    case "STLAP":
                        prsStpSettingsData.Laundry_Allowance_Pay_ID = (string)value;
                        break;
                    case "STMAPT":
                        prsStpSettingsData.Meals_Allwnc_Pay_ID_Type = (string)value;
                        break;
                    case "STMAP":
                        prsStpSettingsData.Meals_Allowance_Pay_ID = (string)value;
                        break;
                    case "STRAPT":
                        prsStpSettingsData.Travel_Allwn_Pay_ID_Type = (string)value;
                        break;
                    case "STRAP":
                        prsStpSettingsData.Travel_Allowance_Pay_ID = (string)value;
                        break;
                    case "STUFDT":
                        prsStpSettingsData.Union_Fee_Deduct_ID_Type = (string)value;
                        break;
                    case "STUFD":
                        prsStpSettingsData.Union_Fee_Deduct_ID = (string)value;
                        break;
                    case "STWFDT":
                        prsStpSettingsData.WPG_Fee_Deduct_ID_Type = (string)value;
                        break;
                    case "STWFD":
                        prsStpSettingsData.WPG_Fee_Deduct_ID = (string)value;
                        break;
                    case "STLIABT":
                        prsStpSettingsData.Super_Grnty_Liab_Frng_Typ = (string)value;
                        break;
                    case "STLIAB":
                        prsStpSettingsData.Super_Grnty_Liab_Frng_ID = (string)value;
                        break;
                    case "STOTEPT":
                        prsStpSettingsData.Ordinary_Earnings_ID_Type = (string)value;
                        break;
                    case "STOTEP":
                        prsStpSettingsData.Ordinary_Earnings_ID = (string)value;
                        break;
                    case "STRESCT":
                        prsStpSettingsData.Super_Grnty_RESC_ID_Type = (string)value;
                        break;
                    case "STRESC":
                        prsStpSettingsData.Super_Guarantee_RESC_ID = (string)value;
                        break;
                    case "STTFRGT":
                        // The last four cases cover the taxable and exempt fringe benefit pairs; a
                        // new code needs a case here and in GetField, as well as entries in both
                        // tables and in GetFields.
                        prsStpSettingsData.Txbl_Fringe_Bene_ID_Type= (string)value;
                        break;
                    case "STTFRG":
                        prsStpSettingsData.Txbl_Fringe_Benefits_ID= (string)value;
                        break;
                    case "STEFRGT":
                        prsStpSettingsData.Exmpt_Fringe_Ben_ID_Type= (string)value;
                        break;
                    case "STEFRG":
                        prsStpSettingsData.Exmpt_Fringe_Benefits_ID= (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads back the property for a field code; its cases mirror those in SetField one for
        /// one, so a code written by SetField is read here from the same property.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            PRSSTPSettings prsStpSettingsData = dataObject as PRSSTPSettings;

            // Starting from null means that a wrong object type, an unknown or mis-cased code and
            // a property that is itself null all return null, so callers cannot tell these apart
            // from the result alone.
            object objValue = null;
            // Same type test as SetField: anything that is not a PRSSTPSettings skips the switch
            // entirely.
            if (prsStpSettingsData != null)
            {
                // Ordinal, case-sensitive match on the code, as in SetField; unmatched codes leave
                // objValue at null.
                switch (fieldName)
                {
                    case "STLSAT":
                        objValue = prsStpSettingsData.Lump_Sum_A_Pay_ID_Type;
                        break;

                    case "STLSA":
                        objValue = prsStpSettingsData.Lump_Sum_A_Pay_ID;
                        break;

                    case "STLSBT":
                        objValue = prsStpSettingsData.Lump_Sum_B_Pay_ID_Type;
                        break;
                    case "STLSB":
                        objValue = prsStpSettingsData.Lump_Sum_B_Pay_ID;
                        break;
                    case "STLSCT":
                        objValue = prsStpSettingsData.Lump_Sum_C_Pay_ID_Type;
                        break;
                    case "STLSC":
                        objValue = prsStpSettingsData.Lump_Sum_C_Pay_ID;
                        break;
                    case "STLSDT":
                        objValue = prsStpSettingsData.Lump_Sum_D_Pay_ID_Type;
                        break;
                    case "STLSD":
                        objValue = prsStpSettingsData.Lump_Sum_D_Pay_ID;
                        break;
                    case "STLSET":
                        objValue = prsStpSettingsData.Lump_Sum_E_Pay_ID_Type;
                        break;
                    case "STLSE":
                        objValue = prsStpSettingsData.Lump_Sum_E_Pay_ID;
                        break;
                    case "STCDEPT":
                        objValue = prsStpSettingsData.CDEP_Pay_ID_Type;
                        break;
                    case "STCDEP":
                        objValue = prsStpSettingsData.CDEP_Pay_ID;
                        break;
                    case "STEFIT":
                        objValue = prsStpSettingsData.Ex_Foreign_Income_ID_Type;
                        break;
                    case "STEFI":
                        objValue = prsStpSettingsData.Ex_Foreign_Income_ID;
                        break;
                    case "STCAPT":
                        objValue = prsStpSettingsData.Car_Allowance_Pay_ID_Type;
                        break;
                    case "STCAP":
                        objValue = prsStpSettingsData.Car_Allowance_Pay_ID;
                        break;
                    case "STTAPT":
                        objValue = prsStpSettingsData.Trnprt_Allwn_Pay_ID_Type;
                        break;
                    case "STTAP":
                        objValue = prsStpSettingsData.Trnsprt_Allowance_Pay_ID;
                        break;
                    case "STLAPT":
                        objValue = prsStpSettingsData.Laundr_Allwn_Pay_ID_Type;
                        break;
                    case "STLAP":
                        objValue = prsStpSettingsData.Laundry_Allowance_Pay_ID;
                        break;
                    case "STMAPT":
                        objValue = prsStpSettingsData.Meals_Allwnc_Pay_ID_Type;
                        break;
                    case "STMAP":
                        objValue = prsStpSettingsData.Meals_Allowance_Pay_ID;
                        break;
                    case "STRAPT":
                        objValue = prsStpSettingsData.Travel_Allwn_Pay_ID_Type;
                        break;
                    case "STRAP":
                        objValue = prsStpSettingsData.Travel_Allowance_Pay_ID;
                        break;
                    case "STUFDT":
                        objValue = prsStpSettingsData.Union_Fee_Deduct_ID_Type;
                        break;
                    case "STUFD":
                        objValue = prsStpSettingsData.Union_Fee_Deduct_ID;
                        break;
                    case "STWFDT":
                        objValue = prsStpSettingsData.WPG_Fee_Deduct_ID_Type;
                        break;
                    case "STWFD":
                        objValue = prsStpSettingsData.WPG_Fee_Deduct_ID;
                        break;
                    case "STLIABT":
                        objValue = prsStpSettingsData.Super_Grnty_Liab_Frng_Typ;
                        break;
                    case "STLIAB":
                        objValue = prsStpSettingsData.Super_Grnty_Liab_Frng_ID;
                        break;
                    case "STOTEPT":
                        objValue = prsStpSettingsData.Ordinary_Earnings_ID_Type;
                        break;
                    case "STOTEP":
                        objValue = prsStpSettingsData.Ordinary_Earnings_ID;
                        break;
                    case "STRESCT":
                        objValue = prsStpSettingsData.Super_Grnty_RESC_ID_Type;
                        break;
                    case "STRESC":
                        objValue = prsStpSettingsData.Super_Guarantee_RESC_ID;
                        break;
                    case "STTFRGT":
                        objValue = prsStpSettingsData.Txbl_Fringe_Bene_ID_Type;
                        break;
                    case "STTFRG":
                        objValue = prsStpSettingsData.Txbl_Fringe_Benefits_ID;
                        break;
                    case "STEFRGT":
                        objValue = prsStpSettingsData.Exmpt_Fringe_Ben_ID_Type;
                        break;
                    case "STEFRG":
                        objValue = prsStpSettingsData.Exmpt_Fringe_Benefits_ID;
                        break;
                }
            }
            // The property value is returned as object, so callers cast it to the type they need.
            return objValue;
        }

        /// <summary>
        /// Maps a PRSSTPSettings property name to its field code using FieldMappings only;
        /// ReverseFieldMappings is not consulted.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            // Checked up front so the ArgumentNullException names propertyName; passing null
            // straight to TryGetValue would throw with the dictionary's own parameter name
            // instead.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string retVal;
            // The bool result is ignored; on a miss TryGetValue sets retVal to null, so an unknown
            // name returns null instead of throwing. Example: "Ordinary_Earnings_ID" gives
            // "STOTEP", while "ordinary_earnings_id" gives null because of the case-sensitive
            // lookup.
            FieldMappings.TryGetValue(propertyName, out retVal);
            return retVal;
        }
    }
}
