/*
 * Translates between a GLTTransaction entity and the short field codes of a general-ledger
 * transaction record, such as TACCT for Account. SetField writes a boxed value into the matching
 * property, and GetField reads one back. GetFields and GetKeyFields describe which codes exist and
 * which codes make up each numbered key. FieldMappings and ReverseFieldMappings pair property
 * names with codes in both directions, and SetField combines the reverse map with the FieldDef
 * delegate to decide how many decimals to keep on Debit and Credit. The two load hooks forward to
 * INotifyLoadData when the target object implements it.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Keeps no per-record state, since every call receives the object it works on, so one instance
    /// can map any number of GLTTransaction objects.
    /// </summary>
    public class GLTTransactionDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Resolves a property name, not a field code, to its FieldDef. Only the TDEBIT and TCREDIT
        /// cases call it, so a null delegate passes construction and fails only when one of those
        /// fields is set.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;
        /// <summary>
        /// Maps property name to field code and is read by GetFieldMapping. It is public and
        /// mutable, so editing it changes what that method returns. TDSTMP and TTSTMP have no entry
        /// here; both feed the single DateTimeStamp property.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>() {
            {"Account", "TACCT"},
            {"Accounting_Date", "TACCTDT"},
            {"Journal", "TJRN"},
            {"Run_Number", "TRUN"},
            {"Sequence_Number", "TSEQ"},
            {"Reference_1", "TREF1"},
            {"Reference_2", "TREF2"},
            {"Transaction_Desc", "TDESC"},
            {"Debit", "TDEBIT"},
            {"Credit", "TCREDIT"},
            {"DebitCredit_Code", "TDRCR"},
            {"Accrual_or_Cash", "TAORC"},
            {"Application_of_Origin", "TAPPL"},
            {"Batch", "TBATCH"},
            {"Source", "TSOURCE"},
            {"Intercompany_Payable", "TDUETO"},
            {"Intercompany_Receivable", "TDUEFRM"},
            {"Original_Account", "TORGACT"},
            {"Vendor", "TVENDOR"},
            {"AP_Invoice", "TINV"},
            {"Invoice_Dist_Seq", "TINVDST"},
            {"Job", "TJOB"},
            {"AP_Payment_ID", "TPMTID"},
            {"Payment_Type", "TPTYPE"},
            {"Bank_Account", "TBANK"},
            {"Check", "TCHECK"},
            {"Employee", "TEMPID"},
            {"Associated_Prefix", "TRASCPR"},
            {"Associated_Base", "TRASCBS"},
            {"Offsetting_Entry_Status", "TRINTST"},
            {"DP_Site", "TRDPLOC"},
            {"DP_Run_Number", "TRDPRUN"},
            {"DP_Seq_Number", "TRDPSEQ"},
            {"Equipment", "TEQUIP"},
            {"Cost_Code", "TCCODE"},
            {"Revenue_Code", "TRCODE"},
            {"Customer", "TARCUST"},
            {"AR_Invoice", "TARINV"},
            {"SM_Work_Order", "TWRKORD"},
            {"Operator_Stamp", "TOSTMP"},
            {"Row_ID", "TRWID"},
            {"Row_Version", "TRWVR"}
        };

        /// <summary>
        /// Mirrors FieldMappings pair for pair, mapping code to property name, so keep the two in
        /// step when adding a field. SetField indexes it with "TDEBIT" and "TCREDIT", so removing
        /// either entry makes setting that field throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>() {
            {"TACCT", "Account"},
            {"TACCTDT", "Accounting_Date"},
            {"TJRN", "Journal"},
            {"TRUN", "Run_Number"},
            {"TSEQ", "Sequence_Number"},
            {"TREF1", "Reference_1"},
            {"TREF2", "Reference_2"},
            {"TDESC", "Transaction_Desc"},
            {"TDEBIT", "Debit"},
            {"TCREDIT", "Credit"},
            {"TDRCR", "DebitCredit_Code"},
            {"TAORC", "Accrual_or_Cash"},
            {"TAPPL", "Application_of_Origin"},
            {"TBATCH", "Batch"},
            {"TSOURCE", "Source"},
            {"TDUETO", "Intercompany_Payable"},
            {"TDUEFRM", "Intercompany_Receivable"},
            {"TORGACT", "Original_Account"},
            {"TVENDOR", "Vendor"},
            {"TINV", "AP_Invoice"},
            {"TINVDST", "Invoice_Dist_Seq"},
            {"TJOB", "Job"},
            {"TPMTID", "AP_Payment_ID"},
            {"TPTYPE", "Payment_Type"},
            {"TBANK", "Bank_Account"},
            {"TCHECK", "Check"},
            {"TEMPID", "Employee"},
            {"TRASCPR", "Associated_Prefix"},
            {"TRASCBS", "Associated_Base"},
            {"TRINTST", "Offsetting_Entry_Status"},
            {"TRDPLOC", "DP_Site"},
            {"TRDPRUN", "DP_Run_Number"},
            {"TRDPSEQ", "DP_Seq_Number"},
            {"TEQUIP", "Equipment"},
            {"TCCODE", "Cost_Code"},
            {"TRCODE", "Revenue_Code"},
            {"TARCUST", "Customer"},
            {"TARINV", "AR_Invoice"},
            {"TWRKORD", "SM_Work_Order"},
            {"TOSTMP", "Operator_Stamp"},
            {"TRWID", "Row_ID"},
            {"TRWVR", "Row_Version"}
        };

        /// <summary>
        /// Stores the delegate without checking it.
        /// </summary>
        public GLTTransactionDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            this._getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// The "as" cast means a null object, or one that does not implement INotifyLoadData, is
        /// skipped silently instead of throwing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            var notifyLoad = dataObject as INotifyLoadData;
            if(notifyLoad != null)
            {
                notifyLoad.BeginLoadData();
            }
        }

        /// <summary>
        /// Nothing here checks that BeginLoadData ran first, so pairing the two calls is left to
        /// the caller.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var notifyLoad = dataObject as INotifyLoadData;
            if(notifyLoad != null)
            {
                notifyLoad.EndLoadData();
            }
        }

        /// <summary>
        /// Builds a new list on each call. It holds every code that SetField and GetField handle,
        /// including TDSTMP and TTSTMP, which are absent from both mapping dictionaries, so
        /// GetFieldMapping can never yield them.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>() {"TACCT", "TACCTDT", "TJRN", "TRUN", "TSEQ", "TREF1", "TREF2", "TDESC", "TDEBIT", "TCREDIT", "TDRCR", "TAORC", "TAPPL", "TBATCH", "TSOURCE", "TDUETO", "TDUEFRM", "TORGACT", "TVENDOR", "TINV", "TINVDST", "TJOB", "TPMTID", "TPTYPE", "TBANK", "TCHECK", "TEMPID", "TRASCPR", "TRASCBS", "TRINTST", "TRDPLOC", "TRDPRUN", "TRDPSEQ", "TEQUIP", "TCCODE", "TRCODE", "TARCUST", "TARINV", "TWRKORD", "TOSTMP", "TDSTMP", "TTSTMP", "TRWID", "TRWVR"};
        }

        /// <summary>
        /// Each key number yields a fresh list of codes in key order. Numbers 0 to 8 are defined,
        /// and any other number, including a negative one, throws NotImplementedException. Keys 1
        /// and 2 share the TAPPL, TBATCH, TSOURCE, TRDPLOC prefix and differ only in the codes that
        /// follow it.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            var keyFields = new List<string>();
            switch (keyNum)
            {
                case 0:
                    keyFields.Add("TACCT");
                    keyFields.Add("TACCTDT");
                    keyFields.Add("TJRN");
                    keyFields.Add("TRUN");
                    keyFields.Add("TSEQ");
                    break;
                case 1:
                    keyFields.Add("TAPPL");
                    keyFields.Add("TBATCH");
                    keyFields.Add("TSOURCE");
                    keyFields.Add("TRDPLOC");
                    keyFields.Add("TACCT");
                    break;
                case 2:
                    keyFields.Add("TAPPL");
                    keyFields.Add("TBATCH");
                    keyFields.Add("TSOURCE");
                    keyFields.Add("TRDPLOC");
                    keyFields.Add("TRUN");
                    keyFields.Add("TSEQ");
                    break;
                // Key 3 uses the TRDPRUN and TRDPSEQ codes in the places where key 0 uses TRUN and
                // TSEQ.
                case 3:
                    keyFields.Add("TRDPLOC");
                    keyFields.Add("TACCT");
                    keyFields.Add("TACCTDT");
                    keyFields.Add("TJRN");
                    keyFields.Add("TRDPRUN");
                    keyFields.Add("TRDPSEQ");
                    break;
                case 4:
                    keyFields.Add("TAPPL");
                    keyFields.Add("TACCT");
                    keyFields.Add("TACCTDT");
                    break;
                case 5:
                    keyFields.Add("TACCTDT");
                    break;
                case 6:
                    keyFields.Add("TBATCH");
                    keyFields.Add("TACCTDT");
                    break;
                // Keys 7 and 8 are single-field keys on the row id code and the row version code.
                case 7:
                    keyFields.Add("TRWID");
                    break;
                case 8:
                    keyFields.Add("TRWVR");
                    break;
                default:
                    throw new NotImplementedException();
            }
            return keyFields;
        }

        /// <summary>
        /// Does nothing when dataObject is not a GLTTransaction or when fieldName matches no case.
        /// The value-type cases unbox, so value must already be boxed as the exact type shown: a
        /// boxed int for TRUN throws InvalidCastException because uint is expected. A null value
        /// throws NullReferenceException for any value-type field, while string fields accept null.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var data = dataObject as GLTTransaction;
            // Only the TDEBIT and TCREDIT cases read this, and each overwrites it first.
            var decimals = 0;
            if (data == null)
            {
                return;
            }
            switch (fieldName)
            {
                case "TACCT":
                    data.Account = (string)value;
                    break;
                case "TACCTDT":
                    data.Accounting_Date = (DateTime)value;
                    break;
                case "TJRN": 
                    // A small journal number boxed as int still fails here, because only a boxed
                    // byte unboxes.
                    data.Journal = (byte)value; 
                    break;
                case "TRUN": 
                    data.Run_Number = (uint)value; 
                    break;
                case "TSEQ": 
                    data.Sequence_Number = (uint)value; 
                    break;
                case "TREF1": 
                    data.Reference_1 = (string)value; 
                    break;
                case "TREF2": 
                    data.Reference_2 = (string)value; 
                    break;
                case "TDESC": 
                    data.Transaction_Desc = (string)value; 
                    break;
                case "TDEBIT": 
                    // Turns the code back into its property name, "Debit", and hands that name to
                    // the delegate, whose FieldDef supplies NumericDecimalPlaces.
                    decimals = this._getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces; 
                    // Stores the AcctgMath.Round result rather than the raw double. For example,
                    // with NumericDecimalPlaces of 2, an input of 10.456 is kept at two places.
                    data.Debit = AcctgMath.Round((double)value, decimals); 
                    break;
                case "TCREDIT": 
                    // Uses the same lookup as TDEBIT with the name "Credit". A delegate that
                    // returns null for that name makes this line throw NullReferenceException.
                    decimals = this._getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces; 
                    data.Credit = AcctgMath.Round((double)value, decimals); 
                    break;
                case "TDRCR": 
                    data.DebitCredit_Code = (short)value; 
                    break;
                case "TAORC": 
                    data.Accrual_or_Cash = (short)value; 
                    break;
                case "TAPPL": 
                    data.Application_of_Origin = (string)value; 
                    break;
                case "TBATCH": 
                    data.Batch = (string)value; 
                    break;
                case "TSOURCE": 
                    data.Source = (short)value; 
                    break;
                case "TDUETO": 
                    data.Intercompany_Payable = (string)value; 
                    break;
                case "TDUEFRM": 
                    data.Intercompany_Receivable = (string)value; 
                    break;
                case "TORGACT": 
                    data.Original_Account = (string)value; 
                    break;
                case "TVENDOR": 
                    data.Vendor = (string)value; 
                    break;
                case "TINV": 
                    data.AP_Invoice = (string)value; 
                    break;
                case "TINVDST": 
                    data.Invoice_Dist_Seq = (ushort)value; 
                    break;
                case "TJOB": 
                    data.Job = (string)value; 
                    break;
                case "TPMTID": 
                    // TPMTID, TRDPRUN, TRDPSEQ and TWRKORD unbox as double, so an integer-typed
                    // value fails the cast even for these numbered fields.
                    data.AP_Payment_ID = (double)value; 
                    break;
                case "TPTYPE": 
                    data.Payment_Type = (short)value; 
                    break;
                case "TBANK": 
                    data.Bank_Account = (string)value; 
                    break;
                case "TCHECK": 
                    data.Check = (uint)value; 
                    break;
                case "TEMPID": 
                    data.Employee = (string)value; 
                    break;
                case "TRASCPR": 
                    data.Associated_Prefix = (string)value; 
                    break;
                case "TRASCBS": 
                    data.Associated_Base = (string)value; 
                    break;
                case "TRINTST": 
                    data.Offsetting_Entry_Status = (short)value; 
                    break;
                case "TRDPLOC": 
                    data.DP_Site = (string)value; 
                    break;
                case "TRDPRUN": 
                    data.DP_Run_Number = (double)value; 
                    break;
                case "TRDPSEQ": 
                    data.DP_Seq_Number = (double)value; 
                    break;
                case "TEQUIP": 
                    data.Equipment = (string)value; 
                    break;
                case "TCCODE": 
                    data.Cost_Code = (string)value; 
                    break;
                case "TRCODE": 
                    data.Revenue_Code = (string)value; 
                    break;
                case "TARCUST": 
                    data.Customer = (string)value; 
                    break;
                case "TARINV": 
                    data.AR_Invoice = (string)value; 
                    break;
                case "TWRKORD": 
                    data.SM_Work_Order = (double)value; 
                    break;
                case "TOSTMP": 
                    data.Operator_Stamp = (string)value; 
                    break;
                // TDSTMP and TTSTMP each replace one half of DateTimeStamp, so they may arrive in
                // either order. This case takes only the date from value and keeps the stamp's
                // hour, minute and second. For example, a stamp at 09:30:15 moved to another day
                // keeps 09:30:15.
                case "TDSTMP":
                    var localeDate = (DateTime) value;
                    // This DateTime constructor leaves milliseconds at zero and Kind as
                    // Unspecified, so any of either that were on the old stamp are lost.
                    data.DateTimeStamp = new DateTime(localeDate.Year, localeDate.Month, localeDate.Day,
                            data.DateTimeStamp.Hour, data.DateTimeStamp.Minute, data.DateTimeStamp.Second);
                    break;
                // Mirrors the TDSTMP case: it keeps the stamp's date and takes hour, minute and
                // second from value. A value of 14:05:00 turns a stamp at 09:30:15 into 14:05:00
                // on the stamp's own date.
                case "TTSTMP":
                    var localeTime = (DateTime) value;
                    data.DateTimeStamp = new DateTime(data.DateTimeStamp.Year, data.DateTimeStamp.Month, data.DateTimeStamp.Day,
                            localeTime.Hour, localeTime.Minute, localeTime.Second);
                    break;
                case "TRWID": 
                    data.Row_ID = (string)value; 
                    break;
                case "TRWVR": 
                    data.Row_Version = (string)value; 
                    break;
            }
        }

        /// <summary>
        /// Returns null when dataObject is not a GLTTransaction or when fieldName matches no case.
        /// Value-type properties come back boxed in whatever type the property has.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var data = dataObject as GLTTransaction;
            object value = null;
            if (data == null)
            {
                return value;
            }
            switch (fieldName)
            {
                case "TACCT":
                    value = data.Account; 
                    break;
                case "TACCTDT": 
                    value = data.Accounting_Date; 
                    break;
                case "TJRN": 
                    value = data.Journal; 
                    break;
                case "TRUN": 
                    value = data.Run_Number; 
                    break;
                case "TSEQ": 
                    value = data.Sequence_Number; 
                    break;
                case "TREF1": 
                    value = data.Reference_1; 
                    break;
                case "TREF2":
                    value = data.Reference_2; 
                    break;
                case "TDESC": 
                    value = data.Transaction_Desc; 
                    break;
                case "TDEBIT": 
                    value = data.Debit; 
                    break;
                case "TCREDIT": 
                    value = data.Credit; 
                    break;
                case "TDRCR": 
                    value = data.DebitCredit_Code; 
                    break;
                case "TAORC": 
                    value = data.Accrual_or_Cash; 
                    break;
                case "TAPPL": 
                    value = data.Application_of_Origin; 
                    break;
                case "TBATCH": 
                    value = data.Batch; 
                    break;
                case "TSOURCE": 
                    value = data.Source; 
                    break;
                case "TDUETO": 
                    value = data.Intercompany_Payable; 
                    break;
                case "TDUEFRM": 
                    value = data.Intercompany_Receivable; 
                    break;
                case "TORGACT": 
                    value = data.Original_Account; 
                    break;
                case "TVENDOR": 
                    value = data.Vendor; 
                    break;
                case "TINV":
                    value = data.AP_Invoice; 
                    break;
                case "TINVDST": 
                    value = data.Invoice_Dist_Seq; 
                    break;
                case "TJOB": 
                    value = data.Job; 
                    break;
                case "TPMTID": 
                    value = data.AP_Payment_ID; 
                    break;
                case "TPTYPE": 
                    value = data.Payment_Type; 
                    break;
                case "TBANK": 
                    value = data.Bank_Account; 
                    break;
                case "TCHECK": 
                    value = data.Check; 
                    break;
                case "TEMPID": 
                    value = data.Employee; 
                    break;
                case "TRASCPR": 
                    value = data.Associated_Prefix; 
                    break;
                case "TRASCBS": 
                    value = data.Associated_Base; 
                    break;
                case "TRINTST": 
                    value = data.Offsetting_Entry_Status; 
                    break;
                case "TRDPLOC": 
                    value = data.DP_Site; 
                    break;
                case "TRDPRUN": 
                    value = data.DP_Run_Number; 
                    break;
                case "TRDPSEQ": 
                    value = data.DP_Seq_Number; 
                    break;
                case "TEQUIP": 
                    value = data.Equipment; 
                    break;
                case "TCCODE": 
                    value = data.Cost_Code; 
                    break;
                case "TRCODE": 
                    value = data.Revenue_Code; 
                    break;
                case "TARCUST": 
                    value = data.Customer; 
                    break;
                case "TARINV": 
                    value = data.AR_Invoice; 
                    break;
                case "TWRKORD": 
                    value = data.SM_Work_Order; 
                    break;
                case "TOSTMP": 
                    value = data.Operator_Stamp; 
                    break;
                // The date code and the time code both return the whole DateTimeStamp, so the
                // caller must take the part it needs, the reverse of how SetField splits them.
                case "TDSTMP": 
                    value = data.DateTimeStamp; 
                    break;
                case "TTSTMP": 
                    value = data.DateTimeStamp; 
                    break;
                case "TRWID": 
                    value = data.Row_ID; 
                    break;
                case "TRWVR":
                    value = data.Row_Version; 
                    break;
            }
            return value;
        }

        /// <summary>
        /// Searches only FieldMappings, so it answers property name to code. An unknown name yields
        /// null because TryGetValue leaves the out value at its default. A null name is rejected
        /// first with ArgumentNullException.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string fieldName;
            this.FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }
    }
}
