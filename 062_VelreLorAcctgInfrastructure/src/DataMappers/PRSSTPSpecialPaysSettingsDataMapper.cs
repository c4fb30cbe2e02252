/*
 * Moves values between a PRSSTPSpecialPaysSettings entity and a record addressed by short field
 * codes, all of them strings. GetFields lists the 21 codes a record carries. SetField and GetField
 * switch on a code to write or read the matching entity property. GetFieldMapping turns an entity
 * property name into its code through FieldMappings. BeginLoadData and EndLoadData pass straight
 * to the entity when it implements INotifyLoadData. The two dictionaries, GetFields and both
 * switches list the same 21 codes in the same order, so adding a field means editing all five
 * lists.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Holds no per-record state: each method works only on the object it is passed. FieldMappings
    /// and ReverseFieldMappings are public fields, so a caller can change them, and GetFieldMapping
    /// will see that change.
    /// </summary>
    public class PRSSTPSpecialPaysSettingsDataMapper : IEnhancedDataMapper
    {
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Maps an entity property name to its field code. Lookups use the default case-sensitive
        /// string comparer, so "gross_payments_id" finds nothing.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>()
                                                        {{"Gross_Payments_ID_Type", "STGRSPT" },
{"Gross_Payments_ID", "STGRSP" },
{"Gross_Payments_Tax_Frmula", "STGRSPF" },
{"Vlntry_Agrmnt_Pay_ID_Type", "STVAPT" },
{"Voluntary_Agreemnt_Pay_ID", "STVAP" },
{"Vlntry_Agrmnt_Pay_Tax_Frm", "STVAPF" },
{"Labour_Hire_Pay_ID_Type", "STLHPT" },
{"Labour_Hire_Pay_ID", "STLHP" },
{"Labour_Hire_Tax_Formula", "STLHPF" },
{"JPDA_Pay_ID_Type", "STJPDAT" },
{"JPDA_Pay_ID", "STJPDA" },
{"JPDA_Pay_Tax_Formula", "STJPDAF" },
{"Wrking_Holiday_Mkr_Pay_Tp", "STWHMPT" },
{"Working_Holiday_Pay_ID", "STWHMP" },
{"Wrkng_Holiday_Pay_Tax_Frm", "STWHMPF" },
{"Foreign_Emp_Pay_ID_Type", "STFEPT" },
{"Foreign_Emp_Pay_ID", "STFEP" },
{"Foreign_Emp_Pay_Tax_Frmla", "STFEPF" },
{"Other_Specfied_Pmt_ID_Typ", "STOTHPT" },
{"Other_Specified_Pmt_ID", "STOTHP" },
{"Other_Spcfied_Pmt_Tax_Frm", "STOTHPF" },
};
        /// <summary>
        /// Inverse of FieldMappings, from code to property name. The two must be edited together,
        /// or going through both no longer returns the starting name.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>()
                                                        {{"STGRSPT", "Gross_Payments_ID_Type" },
{"STGRSP", "Gross_Payments_ID" },
{"STGRSPF", "Gross_Payments_Tax_Frmula" },
{"STVAPT", "Vlntry_Agrmnt_Pay_ID_Type" },
{"STVAP", "Voluntary_Agreemnt_Pay_ID" },
{"STVAPF", "Vlntry_Agrmnt_Pay_Tax_Frm" },
{"STLHPT", "Labour_Hire_Pay_ID_Type" },
{"STLHP", "Labour_Hire_Pay_ID" },
{"STLHPF", "Labour_Hire_Tax_Formula" },
{"STJPDAT", "JPDA_Pay_ID_Type" },
{"STJPDA", "JPDA_Pay_ID" },
{"STJPDAF", "JPDA_Pay_Tax_Formula" },
{"STWHMPT", "Wrking_Holiday_Mkr_Pay_Tp" },
{"STWHMP", "Working_Holiday_Pay_ID" },
{"STWHMPF", "Wrkng_Holiday_Pay_Tax_Frm" },
{"STFEPT", "Foreign_Emp_Pay_ID_Type" },
{"STFEP", "Foreign_Emp_Pay_ID" },
{"STFEPF", "Foreign_Emp_Pay_Tax_Frmla" },
{"STOTHPT", "Other_Specfied_Pmt_ID_Typ" },
{"STOTHP", "Other_Specified_Pmt_ID" },
{"STOTHPF", "Other_Spcfied_Pmt_Tax_Frm" },
};

        /// <summary>
        /// Stores the lookup that returns a FieldDef for a property name. No call is made here, so
        /// a null delegate is accepted at construction.
        /// </summary>
        public PRSSTPSpecialPaysSettingsDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }
        
        /// <summary>
        /// Forwards to the entity's own BeginLoadData when it implements INotifyLoadData. For any
        /// other object, including null, it does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.BeginLoadData();
        }

        /// <summary>
        /// Uses the same test as BeginLoadData but forwards to EndLoadData. Nothing checks that a
        /// matching BeginLoadData came first.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.EndLoadData();
        }

        /// <summary>
        /// Builds a new list on each call, so a caller may modify the result without affecting
        /// later calls. The 21 codes come in groups of three: one ending in T, one with no suffix,
        /// and one ending in F.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string> {
              "STGRSPT",
              "STGRSP",
              "STGRSPF",
              "STVAPT",
              "STVAP",
              "STVAPF",
              "STLHPT",
              "STLHP",
              "STLHPF",
              "STJPDAT",
              "STJPDA",
              "STJPDAF",
              "STWHMPT",
              "STWHMP",
              "STWHMPF",
              "STFEPT",
              "STFEP",
              "STFEPF",
              "STOTHPT",
              "STOTHP",
              "STOTHPF",
            };
        }

        /// <summary>
        /// Throws NotImplementedException for every keyNum, 0 included, so any caller that asks
        /// this mapper for key fields gets that exception.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes value into the property named by the code. Does nothing when dataObject is not a
        /// PRSSTPSpecialPaysSettings or the code is not one of the 21 listed. Every case casts
        /// value to string: a null value stores null, and a value of any other type throws
        /// InvalidCastException.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var prssTPSpecialPaysSettings = dataObject as PRSSTPSpecialPaysSettings;
     
			if (prssTPSpecialPaysSettings != null)
            {
                switch (fieldName)
                {
                    // For example, SetField(settings, "STGRSP", "ABC") sets Gross_Payments_ID to
                    // ABC and leaves the other 20 properties unchanged.
                    case "STGRSPT":
                        prssTPSpecialPaysSettings.Gross_Payments_ID_Type = (string)value;
                        break;
                    case "STGRSP":
                        prssTPSpecialPaysSettings.Gross_Payments_ID = (string)value;
                        break;
                    case "STGRSPF":
                        prssTPSpecialPaysSettings.Gross_Payments_Tax_Frmula = (string)value;
                        break;
                    case "STVAPT":
                        prssTPSpecialPaysSettings.Vlntry_Agrmnt_Pay_ID_Type = (string)value;
                        break;
                    case "STVAP":
                        prssTPSpecialPaysSettings.Voluntary_Agreemnt_Pay_ID = (string)value;
                        break;
                    case "STVAPF":
                        prssTPSpecialPaysSettings.Vlntry_Agrmnt_Pay_Tax_Frm = (string)value;
                        break;
                    case "STLHPT":
                        prssTPSpecialPaysSettings.Labour_Hire_Pay_ID_Type = (string)value;
                        break;
                    case "STLHP":
                        prssTPSpecialPaysSettings.Labour_Hire_Pay_ID = (string)value;
                        break;
                    case "STLHPF":
                        prssTPSpecialPaysSettings.Labour_Hire_Tax_Formula = (string)value;
                        break;
                    case "STJPDAT":
                        prssTPSpecialPaysSettings.JPDA_Pay_ID_Type = (string)value;
                        break;
                    case "STJPDA":
                        prssTPSpecialPaysSettings.JPDA_Pay_ID = (string)value;
                        break;
                    case "STJPDAF":
                        prssTPSpecialPaysSettings.JPDA_Pay_Tax_Formula = (string)value;
                        break;
                    case "STWHMPT":
                        prssTPSpecialPaysSettings.Wrking_Holiday_Mkr_Pay_Tp = (string)value;
                        break;
                    case "STWHMP":
                        prssTPSpecialPaysSettings.Working_Holiday_Pay_ID = (string)value;
                        break;
                    case "STWHMPF":
                        prssTPSpecialPaysSettings.Wrkng_Holiday_Pay_Tax_Frm = (string)value;
                        break;
                    case "STFEPT":
                        prssTPSpecialPaysSettings.Foreign_Emp_Pay_ID_Type = (string)value;
                        break;
                    case "STFEP":
                        prssTPSpecialPaysSettings.Foreign_Emp_Pay_ID = (string)value;
                        break;
                    case "STFEPF":
                        prssTPSpecialPaysSettings.Foreign_Emp_Pay_Tax_Frmla = (string)value;
                        break;
                    case "STOTHPT":
                        prssTPSpecialPaysSettings.Other_Specfied_Pmt_ID_Typ = (string)value;
                        break;
                    case "STOTHP":
                        prssTPSpecialPaysSettings.Other_Specified_Pmt_ID = (string)value;
                        break;
                    case "STOTHPF":
                        prssTPSpecialPaysSettings.Other_Spcfied_Pmt_Tax_Frm = (string)value;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the property named by the code and returns it as an object. Returns null when
        /// dataObject is not a PRSSTPSpecialPaysSettings or the code is unknown. A property that
        /// holds null gives the same result, so a null return does not tell these cases apart.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            // Each matching case returns directly, so this stays null and is returned only when
            // nothing matched.
            object value = null;
            var prssTPSpecialPaysSettings = dataObject as PRSSTPSpecialPaysSettings;
     
			if (prssTPSpecialPaysSettings != null)
            {
                switch (fieldName)
                {
                    case "STGRSPT":
                        return prssTPSpecialPaysSettings.Gross_Payments_ID_Type;
                    case "STGRSP":
                        return prssTPSpecialPaysSettings.Gross_Payments_ID;
                    case "STGRSPF":
                        return prssTPSpecialPaysSettings.Gross_Payments_Tax_Frmula;
                    case "STVAPT":
                        return prssTPSpecialPaysSettings.Vlntry_Agrmnt_Pay_ID_Type;
                    case "STVAP":
                        return prssTPSpecialPaysSettings.Voluntary_Agreemnt_Pay_ID;
                    case "STVAPF":
                        return prssTPSpecialPaysSettings.Vlntry_Agrmnt_Pay_Tax_Frm;
                    case "STLHPT":
                        return prssTPSpecialPaysSettings.Labour_Hire_Pay_ID_Type;
                    case "STLHP":
                        return prssTPSpecialPaysSettings.Labour_Hire_Pay_ID;
                    case "STLHPF":
                        return prssTPSpecialPaysSettings.Labour_Hire_Tax_Formula;
                    case "STJPDAT":
                        return prssTPSpecialPaysSettings.JPDA_Pay_ID_Type;
                    case "STJPDA":
                        return prssTPSpecialPaysSettings.JPDA_Pay_ID;
                    case "STJPDAF":
                        return prssTPSpecialPaysSettings.JPDA_Pay_Tax_Formula;
                    case "STWHMPT":
                        return prssTPSpecialPaysSettings.Wrking_Holiday_Mkr_Pay_Tp;
                    case "STWHMP":
                        return prssTPSpecialPaysSettings.Working_Holiday_Pay_ID;
                    case "STWHMPF":
                        return prssTPSpecialPaysSettings.Wrkng_Holiday_Pay_Tax_Frm;
                    case "STFEPT":
                        return prssTPSpecialPaysSettings.Foreign_Emp_Pay_ID_Type;
                    case "STFEP":
                        return prssTPSpecialPaysSettings.Foreign_Emp_Pay_ID;
                    case "STFEPF":
                        return prssTPSpecialPaysSettings.Foreign_Emp_Pay_Tax_Frmla;
                    case "STOTHPT":
                        return prssTPSpecialPaysSettings.Other_Specfied_Pmt_ID_Typ;
                    case "STOTHP":
                        return prssTPSpecialPaysSettings.Other_Specified_Pmt_ID;
                    case "STOTHPF":
                        return prssTPSpecialPaysSettings.Other_Spcfied_Pmt_Tax_Frm;
                }
            }
            return value;
        }
        
        /// <summary>
        /// Maps an entity property name to its field code; for example, "JPDA_Pay_ID" gives
        /// "STJPDA". A null name throws ArgumentNullException. A name not in FieldMappings,
        /// including a code such as "STJPDA", gives null rather than an exception.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");
            
            string mappedPropertyName;
            // When the key is absent, TryGetValue sets mappedPropertyName to null. Its bool result
            // is ignored.
            FieldMappings.TryGetValue(propertyName, out mappedPropertyName);
            return mappedPropertyName;
        }
    }
}
