using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps the settings record between a CMMSettings object and its stored fields, rounding the
    /// two discrepancy amounts to the precision their field definitions give.
    /// </summary>
    public class CMMSettingsDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Given a property name, returns its field definition; SetField reads NumericDecimalPlaces
        /// from it when rounding discrepancy amounts.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Property name to stored field name, used by GetFieldMapping. Each entry must mirror one
        /// in ReverseFieldMappings and one in GetFields, or a lookup in one direction finds no
        /// match.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
            {"Year_Ending_Date", "CYREND"},
            {"Max_Tran_Discrepancy", "CMXTDSC"},
            {"Max_Reconcile_Discrepancy", "CMXRDSC"},
            {"Multiple_Cash_Accounts", "CMULTCA"},
            {"Override_Opening_Balance", "COPBLOV"},
            {"Verify_Dup_Checks_Hist", "CVYCKHT"},
            {"Verify_Dup_Deposit_Hist", "CVYDPHT"},
            {"Journal__Deposits", "CGLJRND"},
            {"Journal__Withdrawals", "CGLJRNW"},
            {"Journal__Adjustments", "CGLJRNA"},
            {"GL_IC_Payable__Account", "CGLPYBL"},
            {"GL_IC_Receivable_Account", "CGLRCVB"},
            {"GL_Reference_1_Contents", "CGLREF1"},
            {"GL_Reference_2_Contents", "CGLREF2"},
            {"Reconcile_Report_Design", "CRECDES"},
            {"Register_Report_Design", "CREGDES"},
            {"Allow_rec_status_chg_rgst", "CREGOOB"},
            {"Allw_rec_sts_fld_lst_date", "CLSTRCH"},
            {"Allw_rec_sts_fld_lst_time", "CLSTRCT"},
            {"Transfer_From_Description", "CBTDSCF"},
            {"Transfer_To_Description", "CBTDSCT"},
            {"Tracking_Taxes", "CTRKTAX"},
            {"Bank_Transfers_Account", "BTTRACT"},
            {"Bank_Account_RS_Enabled", "BANKRLS"},
            {"Detailed_GLTs_from_CM", "CDETGLT"},
            {"Deposit_Cash_Detail_Level", "CDETDCA"},
            {"Deposit_NonCash_Det_Lvl", "CDETDNC"}
        };

        /// <summary>
        /// Stored field name to property name. SetField indexes this directly for the discrepancy
        /// fields, so a missing entry there throws KeyNotFoundException instead of being skipped.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
            {"CYREND", "Year_Ending_Date"},
            {"CMXTDSC", "Max_Tran_Discrepancy"},
            {"CMXRDSC", "Max_Reconcile_Discrepancy"},
            {"CMULTCA", "Multiple_Cash_Accounts"},
            {"COPBLOV", "Override_Opening_Balance"},
            {"CVYCKHT", "Verify_Dup_Checks_Hist"},
            {"CVYDPHT", "Verify_Dup_Deposit_Hist"},
            {"CGLJRND", "Journal__Deposits"},
            {"CGLJRNW", "Journal__Withdrawals"},
            {"CGLJRNA", "Journal__Adjustments"},
            {"CGLPYBL", "GL_IC_Payable__Account"},
            {"CGLRCVB", "GL_IC_Receivable_Account"},
            {"CGLREF1", "GL_Reference_1_Contents"},
            {"CGLREF2", "GL_Reference_2_Contents"},
            {"CRECDES", "Reconcile_Report_Design"},
            {"CREGDES", "Register_Report_Design"},
            {"CREGOOB", "Allow_rec_status_chg_rgst"},
            {"CLSTRCH", "Allw_rec_sts_fld_lst_date"},
            {"CLSTRCT", "Allw_rec_sts_fld_lst_time"},
            {"CBTDSCF", "Transfer_From_Description"},
            {"CBTDSCT", "Transfer_To_Description"},
            {"CTRKTAX", "Tracking_Taxes"},
            {"BTTRACT", "Bank_Transfers_Account"},
            {"BANKRLS", "Bank_Account_RS_Enabled"},
            {"CDETGLT", "Detailed_GLTs_from_CM"},
            {"CDETDCA", "Deposit_Cash_Detail_Level"},
            {"CDETDNC", "Deposit_NonCash_Det_Lvl"}
        };

        /// <summary>
        /// The delegate is stored as given and only invoked for the two discrepancy fields, so a
        /// null delegate fails only when one of those fields loads.
        /// </summary>
        public CMMSettingsDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }
        /// <summary>
        /// The data store will call this method before it starts loading the values of all fields on the object supplied.  This provides
        /// an opportunity for the object to initialize any transient state that may be affected by the field value changes.
        /// </summary>
        /// <param name="dataObject">The object whose fields are about to be loaded by the data provider.</param>
        public void BeginLoadData(object dataObject)
        {
            // Objects that do not implement INotifyLoadData are passed over without error.
            var loadData = (dataObject as INotifyLoadData);
            if(loadData != null)
            {
                loadData.BeginLoadData();
            }
        }
        /// <summary>
        /// The data store will call this method when all the fields on the supplied object have been loaded with the data values from a data
        /// request.  This provides an opportunity to the object to read any transient storage it needs to set based on all the loaded field values.
        /// </summary>
        /// <param name="dataObject">The object whose fields were loaded by the data provider.</param>
        public void EndLoadData(object dataObject)
        {
            var loadData = (dataObject as INotifyLoadData);
            if (loadData != null)
            {
                loadData.EndLoadData();
            }
        }

        /// <summary>
        /// Called by the data provider to retrieve the complete set of fields for this table.
        /// </summary>
        /// <returns>An IEnumerable instance that will be used to iterate the field set for this table.</returns>
        public IEnumerable<string> GetFields()
        {
            // A new list is built on each call, so callers may change it without affecting later
            // calls.
            return new List<string> { "CYREND",
                        "CMXTDSC",
                        "CMXRDSC",
                        "CMULTCA",
                        "COPBLOV",
                        "CVYCKHT",
                        "CVYDPHT",
                        "CGLJRND",
                        "CGLJRNW",
                        "CGLJRNA",
                        "CGLPYBL",
                        "CGLRCVB",
                        "CGLREF1",
                        "CGLREF2",
                        "CRECDES",
                        "CREGDES",
                        "CREGOOB",
                        "CLSTRCH",
                        "CLSTRCT",
                        "CBTDSCF",
                        "CBTDSCT",
                        "CTRKTAX",
                        "BTTRACT",
                        "BANKRLS",
                        "CDETGLT",
                        "CDETDCA",
                        "CDETDNC"
                        };
        }

        /// <summary>
        /// Called by the data provider to retrieve the keys of an index.
        /// </summary>
        /// <param name="keyNum">The keyno of the index</param>
        /// <returns>An IEnumerable instance that will be used to itereate the key fields.</returns>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // The settings table exposes no keys here; any key request throws.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Called by the data provider to set the value of a field.  This class should use a switch or if/else list to test all the
        /// field names it knows about and set the corresponding property of the supplied data object to the supplied value.
        /// </summary>
        /// <param name="dataObject">The object to set a property value on.</param>
        /// <param name="fieldName">The name of the field to set the value of (equivalent to the name of a property on the object supplied).</param>
        /// <param name="value">The value to assign to the property of the given object.</param>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // If the object is not a CMMSettings, the call does nothing and no field is set.
            CMMSettings entity = dataObject as CMMSettings;
            // Only the two discrepancy cases assign this; it stays 0 for every other field.
            int decimalPlaces = 0;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "CYREND":
                        // DBNull becomes null. Any other non-DateTime value makes the unboxing
                        // cast throw InvalidCastException.
                        entity.Year_Ending_Date = (value is DBNull) ? null : (DateTime?)value;
                        break;
                    case "CMXTDSC":
                        // The precision lookup goes from the stored field name back to the
                        // property name, because the delegate takes property names.
                        decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // The value is rounded to the field's precision when it loads, so the
                        // entity holds the stored precision. For example, 12.3456 with 2 places
                        // becomes 12.35, depending on how AcctgMath.Round breaks ties. A boxed
                        // value that is not a Double throws on the cast.
                        entity.Max_Tran_Discrepancy = AcctgMath.Round((Double)value, decimalPlaces);
                        break;
                    case "CMXRDSC":
                        decimalPlaces = _getFieldDefDelegate.Invoke(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        entity.Max_Reconcile_Discrepancy = AcctgMath.Round((Double)value, decimalPlaces);
                        break;
                    case "CMULTCA":
                        // Unboxing casts need the exact boxed type: a bool field arriving as an
                        // int or a short throws instead of being converted. The same holds for the
                        // byte and short casts below.
                        entity.Multiple_Cash_Accounts = (bool)value;
                        break;
                    case "COPBLOV":
                        entity.Override_Opening_Balance = (bool)value;
                        break;
                    case "CVYCKHT":
                        entity.Verify_Dup_Checks_Hist = (bool)value;
                        break;
                    case "CVYDPHT":
                        entity.Verify_Dup_Deposit_Hist = (bool)value;
                        break;
                    case "CGLJRND":
                        // The journal fields must arrive boxed as byte; a short or int value
                        // throws on the cast.
                        entity.Journal__Deposits = (byte)value;
                        break;
                    case "CGLJRNW":
                        entity.Journal__Withdrawals = (byte)value;
                        break;
                    case "CGLJRNA":
                        entity.Journal__Adjustments = (byte)value;
                        break;
                    case "CGLPYBL":
                        entity.GL_IC_Payable__Account = (string)value;
                        break;
                    case "CGLRCVB":
                        entity.GL_IC_Receivable_Account = (string)value;
                        break;
                    case "CGLREF1":
                        entity.GL_Reference_1_Contents = (short)value;
                        break;
                    case "CGLREF2":
                        entity.GL_Reference_2_Contents = (short)value;
                        break;
                    case "CRECDES":
                        entity.Reconcile_Report_Design = (string)value;
                        break;
                    case "CREGDES":
                        entity.Register_Report_Design = (string)value;
                        break;
                    case "CREGOOB":
                        entity.Allow_rec_status_chg_rgst = (bool)value;
                        break;
                    case "CLSTRCH":
                        // Date and time are kept as two separate nullable properties here, unlike
                        // the stamp fields in the other mappers, so neither overwrites the other.
                        entity.Allw_rec_sts_fld_lst_date = (value is DBNull) ? null : (DateTime?)value;
                        break;
                    case "CLSTRCT":
                        entity.Allw_rec_sts_fld_lst_time = (value is DBNull) ? null : (DateTime?)value;
                        break;
                    case "CBTDSCF":
                        entity.Transfer_From_Description = (string)value;
                        break;
                    case "CBTDSCT":
                        entity.Transfer_To_Description = (string)value;
                        break;
                    case "CTRKTAX":
                        entity.Tracking_Taxes = (bool)value;
                        break;
                    case "BTTRACT":
                        entity.Bank_Transfers_Account = (string)value;
                        break;
                    case "BANKRLS":
                        entity.Bank_Account_RS_Enabled = (bool)value;
                        break;
                    case "CDETGLT":
                        entity.Detailed_GLTs_from_CM = (bool)value;
                        break;
                    case "CDETDCA":
                        entity.Deposit_Cash_Detail_Level = (short)value;
                        break;
                    case "CDETDNC":
                        entity.Deposit_NonCash_Det_Lvl = (short)value;
                        break;
                }
            }
        }
        /// <summary>
        /// Called by the data provider to get the value of a field.  This class should use a switch or if/else list to test all the
        /// field names it knows about and return the value of the corresponding property of the supplied data object.
        /// </summary>
        /// <param name="dataObject">The object to read the property value from.</param>
        /// <param name="fieldName">The name of the field to set the value of (equivalent to the name of a property on the object supplied).</param>
        /// <returns>The value of the field requested, null if the field is unknown.</returns>
        public object GetField(object dataObject, string fieldName)
        {
            CMMSettings entity = dataObject as CMMSettings;
            // Unknown field names and objects that are not CMMSettings both return null.
            object returnValue = null;
            if (entity != null)
            {
                switch (fieldName)
                {
                    case "CYREND":
                        returnValue = entity.Year_Ending_Date;
                        break;
                    case "CMXTDSC":
                        returnValue = entity.Max_Tran_Discrepancy;
                        break;
                    case "CMXRDSC":
                        returnValue = entity.Max_Reconcile_Discrepancy;
                        break;
                    case "CMULTCA":
                        returnValue = entity.Multiple_Cash_Accounts;
                        break;
                    case "COPBLOV":
                        returnValue = entity.Override_Opening_Balance;
                        break;
                    case "CVYCKHT":
                        returnValue = entity.Verify_Dup_Checks_Hist;
                        break;
                    case "CVYDPHT":
                        returnValue = entity.Verify_Dup_Deposit_Hist;
                        break;
                    case "CGLJRND":
                        returnValue = entity.Journal__Deposits;
                        break;
                    case "CGLJRNW":
                        returnValue = entity.Journal__Withdrawals;
                        break;
                    case "CGLJRNA":
                        returnValue = entity.Journal__Adjustments;
                        break;
                    case "CGLPYBL":
                        returnValue = entity.GL_IC_Payable__Account;
                        break;
                    case "CGLRCVB":
                        returnValue = entity.GL_IC_Receivable_Account;
                        break;
                    case "CGLREF1":
                        returnValue = entity.GL_Reference_1_Contents;
                        break;
                    case "CGLREF2":
                        returnValue = entity.GL_Reference_2_Contents;
                        break;
                    case "CRECDES":
                        returnValue = entity.Reconcile_Report_Design;
                        break;
                    case "CREGDES":
                        returnValue = entity.Register_Report_Design;
                        break;
                    case "CREGOOB":
                        returnValue = entity.Allow_rec_status_chg_rgst;
                        break;
                    case "CLSTRCH":
                        returnValue = entity.Allw_rec_sts_fld_lst_date;
                        break;
                    case "CLSTRCT":
                        returnValue = entity.Allw_rec_sts_fld_lst_time;
                        break;
                    case "CBTDSCF":
                        returnValue = entity.Transfer_From_Description;
                        break;
                    case "CBTDSCT":
                        returnValue = entity.Transfer_To_Description;
                        break;
                    case "CTRKTAX":
                        returnValue = entity.Tracking_Taxes;
                        break;
                    case "BTTRACT":
                        returnValue = entity.Bank_Transfers_Account;
                        break;
                    case "BANKRLS":
                        returnValue = entity.Bank_Account_RS_Enabled;
                        break;
                    case "CDETGLT":
                        returnValue = entity.Detailed_GLTs_from_CM;
                        break;
                    case "CDETDCA":
                        returnValue = entity.Deposit_Cash_Detail_Level;
                        break;
                    case "CDETDNC":
                        returnValue = entity.Deposit_NonCash_Det_Lvl;
                        break;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Get the database field name mapping used by the data provider to that returned by GetFields and GetKeyFields.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            // A null name throws here, because Dictionary.TryGetValue would throw its own
            // ArgumentNullException for a null key.
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }
            string originalStore;
            // An unmapped property name leaves originalStore as null, so the caller gets null
            // rather than an exception.
            FieldMappings.TryGetValue(propertyName, out originalStore);
            return originalStore;
        }
    }
}
