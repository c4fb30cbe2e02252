/*
 * Maps a CNActiveContractItem entity to and from a record whose columns are named by short
 * II-prefixed codes, through the IEnhancedDataMapper contract from Sage.Data.CRE. SetField writes
 * one column value into the matching property: it turns DBNull dates into null, rounds
 * floating-point amounts to the decimal places of the FieldDef the constructor's delegate returns,
 * and merges separate date and time columns into one timestamp. GetField reads the properties back
 * by the same codes. GetFields and GetKeyFields list all columns and the columns of each numbered
 * key, and the two dictionaries translate between property names and codes. BeginLoadData and
 * EndLoadData pass through to the entity only when it implements INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;



namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Keeps no per-record state: the entity arrives as an object argument on every call, so one
    /// mapper instance can serve many CNActiveContractItem objects.
    /// </summary>
    public class CNActiveContractItemDataMapper : IEnhancedDataMapper
    {
        /// <summary>
        /// Takes a property name, such as "Retainage_Percent", not a column code, and returns its
        /// FieldDef. Only the numeric cases of SetField call it, and they read nothing from it but
        /// NumericDecimalPlaces.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;
        /// <summary>
        /// Translates property names to column codes for GetFieldMapping. The key is the exact
        /// property name and the match is case-sensitive, because the dictionary uses the default
        /// comparer. DateTimeStamp has no entry, since its value is spread over the two codes
        /// IISTMPD and IISTMPT.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
        {
          {"Contract" , "IIC"}, 
{"Contract_Item" , "IICI"}, 
{"Description" , "IIDESC"}, 
{"Job" , "IIJOB"}, 
{"Extra" , "IIEXTRA"}, 
{"Customer" , "IICS"}, 
{"Work_Started" , "IISWD"}, 
{"Work_Completed" , "IISCD"}, 
{"Status" , "IISTAT"}, 
{"Billing_Type" , "IIBLTYP"}, 
{"Format" , "IIINVF"}, 
{"Send_Cost_to_Billing" , "IISENDB"}, 
{"Bill_Commitment" , "IIBCOM"}, 
{"Type_of_Salary_Cost" , "IITSALC"}, 
{"Retainage_Percent" , "IIRPCT"}, 
{"Markup_Table" , "IIMUPT"}, 
{"Rate_Table_Labor" , "IIRT1"}, 
{"Rate_Table_Material" , "IIRT2"}, 
{"Rate_Table_Subcontract" , "IIRT3"}, 
{"Rate_Table_Equipment" , "IIRT4"}, 
{"Rate_Table_Overhead" , "IIRT5"}, 
{"Rate_Table_Other" , "IIRT6"}, 
{"Billing_Onhold" , "IIBLOH"}, 
{"Misc_1" , "IIMISC1"}, 
{"Misc_2" , "IIMISC2"}, 
{"Exempt_from_Finance_Charge" , "IIXFC"}, 
{"Finance_Charge_Type" , "IIFTYPE"}, 
{"Finance_Charge_Percentage" , "IIFPCNT"}, 
{"Finance_Charge_Flat_Rate" , "IIFFLAT"}, 
{"Original_Contract_Labor" , "IIOCN1"}, 
{"Original_Contract_Material" , "IIOCN2"}, 
{"Original_Contract_Subcontract" , "IIOCN3"}, 
{"Original_Contract_Equipment" , "IIOCN4"}, 
{"Original_Contract_Overhead" , "IIOCN5"}, 
{"Original_Contract_Other" , "IIOCN6"}, 
{"Original_Contract_Total" , "IIOCNT"}, 
{"Units_Contracted" , "IICNUNT"}, 
{"Unit_of_Measure" , "IIUNTM"}, 
{"Unit_Price" , "IIUNTPC"}, 
{"Stored_Materials" , "IISTRMT"}, 
{"Reported_Percent_Complete" , "IIPCTBL"}, 
{"Units_Complete" , "IIUNITC"}, 
{"Scope" , "IISCOPE"}, 
{"Account_Prefix" , "IIPREFX"}, 
{"Accounts_Receivable_Account" , "IIARACT"}, 
{"Retainage_Receivable_Account" , "IIRRACT"}, 
{"Default_Revenue_Account" , "IIREVAD"}, 
{"Revenue_Account_Labor" , "IIREVA1"}, 
{"Revenue_Account_Material" , "IIREVA2"}, 
{"Revenue_Account_Subcontract" , "IIREVA3"}, 
{"Revenue_Account_Equipment" , "IIREVA4"}, 
{"Revenue_Account_Overhead" , "IIREVA5"}, 
{"Revenue_Account_Other" , "IIREVA6"}, 
{"Exempt_Status_Total_Billed" , "IITAXE"}, 
{"Exempt_Status_Labor" , "IITAXE1"}, 
{"Exempt_Status_Material" , "IITAXE2"}, 
{"Exempt_Status_Subcontract" , "IITAXE3"}, 
{"Exempt_Status_Equipment" , "IITAXE4"}, 
{"Exempt_Status_Overhead" , "IITAXE5"}, 
{"Exempt_Status_Other" , "IITAXE6"}, 
{"Tax_Group_Total_Billed" , "IITAXG"}, 
{"Tax_Group_Labor" , "IITAXG1"}, 
{"Tax_Group_Materials" , "IITAXG2"}, 
{"Tax_Group_Subcontractor" , "IITAXG3"}, 
{"Tax_Group_Equipment" , "IITAXG4"}, 
{"Tax_Group_Overhead" , "IITAXG5"}, 
{"Tax_Group_Other" , "IITAXG6"}, 
{"Origin" , "IIORGN"}, 
{"Approval_Date" , "IIAPRDT"}, 
{"Operator_Stamp" , "IISTMPO"}, 
{"Row_ID" , "IIRWID"}, 
{"Row_Version" , "IIRWVR"}, 
        };

        /// <summary>
        /// The inverse of FieldMappings. SetField indexes it with the column code to find the
        /// property name that the FieldDef delegate expects. Every code that SetField rounds must
        /// have an entry here; the indexer throws KeyNotFoundException on a missing key, and the
        /// rounding would fail before any assignment.
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
        {
          {"IIC", "Contract"}, 
{"IICI", "Contract_Item"}, 
{"IIDESC", "Description"}, 
{"IIJOB", "Job"}, 
{"IIEXTRA", "Extra"}, 
{"IICS", "Customer"}, 
{"IISWD", "Work_Started"}, 
{"IISCD", "Work_Completed"}, 
{"IISTAT", "Status"}, 
{"IIBLTYP", "Billing_Type"}, 
{"IIINVF", "Format"}, 
{"IISENDB", "Send_Cost_to_Billing"}, 
{"IIBCOM", "Bill_Commitment"}, 
{"IITSALC", "Type_of_Salary_Cost"}, 
{"IIRPCT", "Retainage_Percent"}, 
{"IIMUPT", "Markup_Table"}, 
{"IIRT1", "Rate_Table_Labor"}, 
{"IIRT2", "Rate_Table_Material"}, 
{"IIRT3", "Rate_Table_Subcontract"}, 
{"IIRT4", "Rate_Table_Equipment"}, 
{"IIRT5", "Rate_Table_Overhead"}, 
{"IIRT6", "Rate_Table_Other"}, 
{"IIBLOH", "Billing_Onhold"}, 
{"IIMISC1", "Misc_1"}, 
{"IIMISC2", "Misc_2"}, 
{"IIXFC", "Exempt_from_Finance_Charge"}, 
{"IIFTYPE", "Finance_Charge_Type"}, 
{"IIFPCNT", "Finance_Charge_Percentage"}, 
{"IIFFLAT", "Finance_Charge_Flat_Rate"}, 
{"IIOCN1", "Original_Contract_Labor"}, 
{"IIOCN2", "Original_Contract_Material"}, 
{"IIOCN3", "Original_Contract_Subcontract"}, 
{"IIOCN4", "Original_Contract_Equipment"}, 
{"IIOCN5", "Original_Contract_Overhead"}, 
{"IIOCN6", "Original_Contract_Other"}, 
{"IIOCNT", "Original_Contract_Total"}, 
{"IICNUNT", "Units_Contracted"}, 
{"IIUNTM", "Unit_of_Measure"}, 
{"IIUNTPC", "Unit_Price"}, 
{"IISTRMT", "Stored_Materials"}, 
{"IIPCTBL", "Reported_Percent_Complete"}, 
{"IIUNITC", "Units_Complete"}, 
{"IISCOPE", "Scope"}, 
{"IIPREFX", "Account_Prefix"}, 
{"IIARACT", "Accounts_Receivable_Account"}, 
{"IIRRACT", "Retainage_Receivable_Account"}, 
{"IIREVAD", "Default_Revenue_Account"}, 
{"IIREVA1", "Revenue_Account_Labor"}, 
{"IIREVA2", "Revenue_Account_Material"}, 
{"IIREVA3", "Revenue_Account_Subcontract"}, 
{"IIREVA4", "Revenue_Account_Equipment"}, 
{"IIREVA5", "Revenue_Account_Overhead"}, 
{"IIREVA6", "Revenue_Account_Other"}, 
{"IITAXE", "Exempt_Status_Total_Billed"}, 
{"IITAXE1", "Exempt_Status_Labor"}, 
{"IITAXE2", "Exempt_Status_Material"}, 
{"IITAXE3", "Exempt_Status_Subcontract"}, 
{"IITAXE4", "Exempt_Status_Equipment"}, 
{"IITAXE5", "Exempt_Status_Overhead"}, 
{"IITAXE6", "Exempt_Status_Other"}, 
{"IITAXG", "Tax_Group_Total_Billed"}, 
{"IITAXG1", "Tax_Group_Labor"}, 
{"IITAXG2", "Tax_Group_Materials"}, 
{"IITAXG3", "Tax_Group_Subcontractor"}, 
{"IITAXG4", "Tax_Group_Equipment"}, 
{"IITAXG5", "Tax_Group_Overhead"}, 
{"IITAXG6", "Tax_Group_Other"}, 
{"IIORGN", "Origin"}, 
{"IIAPRDT", "Approval_Date"}, 
{"IISTMPO", "Operator_Stamp"}, 
{"IIRWID", "Row_ID"}, 
{"IIRWVR", "Row_Version"}, 
        };

        /// <summary>
        /// Stores the delegate without checking it. It is first invoked when SetField receives a
        /// numeric column, so a null delegate surfaces only at that point.
        /// </summary>
        public CNActiveContractItemDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;

        }
        /// <summary>
        /// Signals the start of a bulk load to an entity that implements INotifyLoadData. For any
        /// other object, including null, the call does nothing.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // The as-cast yields null instead of throwing for objects that do not implement the
            // interface, which is what makes the call optional.
            var loadDataObject = dataObject as INotifyLoadData;
            if (loadDataObject != null)
            {
                loadDataObject.BeginLoadData();
            }
        }
        /// <summary>
        /// The closing half of BeginLoadData, with the same pass-through and the same silent no-op
        /// for objects that do not implement INotifyLoadData.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            var loadDataObject = dataObject as INotifyLoadData;
            if (loadDataObject != null)
            {
                loadDataObject.EndLoadData();
            }
        }
        /// <summary>
        /// Returns a new list of every column code on each call, so callers may change it freely.
        /// IISTMPD and IISTMPT are listed here but appear in neither dictionary. GetFieldMapping
        /// therefore never yields them, while SetField and GetField still handle both.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            return new List<string>{"IIC","IICI","IIDESC","IIJOB","IIEXTRA","IICS","IISWD","IISCD","IISTAT","IIBLTYP","IIINVF","IISENDB","IIBCOM","IITSALC","IIRPCT","IIMUPT","IIRT1","IIRT2","IIRT3","IIRT4","IIRT5","IIRT6","IIBLOH","IIMISC1","IIMISC2","IIXFC","IIFTYPE","IIFPCNT","IIFFLAT","IIOCN1","IIOCN2","IIOCN3","IIOCN4","IIOCN5","IIOCN6","IIOCNT","IICNUNT","IIUNTM","IIUNTPC","IISTRMT","IIPCTBL","IIUNITC","IISCOPE","IIPREFX","IIARACT","IIRRACT","IIREVAD","IIREVA1","IIREVA2","IIREVA3","IIREVA4","IIREVA5","IIREVA6","IITAXE","IITAXE1","IITAXE2","IITAXE3","IITAXE4","IITAXE5","IITAXE6","IITAXG","IITAXG1","IITAXG2","IITAXG3","IITAXG4","IITAXG5","IITAXG6","IIORGN","IIAPRDT","IISTMPO","IISTMPD","IISTMPT","IIRWID","IIRWVR",};
        }
        /// <summary>
        /// Returns the column codes of one numbered key, in the order they are added. That order is
        /// the key's column order, so the composite keys differ by sequence as well as by
        /// membership. A new list is built on every call.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            List<string> fields = new List<string>();
            // Only key numbers 0, 3, 4, 7, 8, 9, 26 and 27 are defined. Any other number, negative
            // ones included, falls to default and throws.
            switch (keyNum)
            {

                	// Key 0 is the contract plus contract item pair. Keys 3 and 4 put customer, or
                	// job and extra, ahead of that same pair.
                	case 0:
		fields.Add("IIC");
	fields.Add("IICI");
		break;
	case 3:
		fields.Add("IICS");
	fields.Add("IIC");
	fields.Add("IICI");
		break;
	case 4:
		fields.Add("IIJOB");
	fields.Add("IIEXTRA");
	fields.Add("IIC");
	fields.Add("IICI");
		break;
	// Keys 7 and 8 contain the same two columns in opposite order: key 7 leads with IIJOB, key 8
	// with IIC.
	case 7:
		fields.Add("IIJOB");
	fields.Add("IIC");
		break;
	case 8:
		fields.Add("IIC");
	fields.Add("IIJOB");
		break;
	case 9:
		fields.Add("IIC");
	fields.Add("IIBLTYP");
		break;
	// Keys 26 and 27 are single-column keys on the row id and the row version.
	case 26:
		fields.Add("IIRWID");
		break;
	case 27:
		fields.Add("IIRWVR");
		break;

     // NotImplementedException marks a key number this mapper has no column list for. Callers must
     // pass only the numbers listed above.
     default:
                    throw new NotImplementedException();
            }
            return fields;
        }
        /// <summary>
        /// Assigns one column value to the matching property. If dataObject is not a
        /// CNActiveContractItem, or fieldName matches no case, nothing happens and no error is
        /// raised. Apart from the dates, value must already be the exact boxed type that each cast
        /// names. For example, a boxed Int32 sent for IISTAT fails the Int16 unbox with
        /// InvalidCastException, and DBNull sent for a string column fails the string cast the same
        /// way.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            var entityobj = dataObject as CNActiveContractItem;
            // Stays 0 except in the cases that round. It is overwritten just before each use, so
            // no case depends on a value left over from an earlier call.
            int decimals = 0;
            if (entityobj != null)
            {
                switch (fieldName)
                {
                
	case "IIC":
		entityobj.Contract = (string)(value);
		break;
	case "IICI":
		entityobj.Contract_Item = (string)(value);
		break;
	case "IIDESC":
		entityobj.Description = (string)(value);
		break;
	case "IIJOB":
		entityobj.Job = (string)(value);
		break;
	case "IIEXTRA":
		entityobj.Extra = (string)(value);
		break;
	case "IICS":
		entityobj.Customer = (string)(value);
		break;
	// The date columns IISWD, IISCD and IIAPRDT are the only ones that accept DBNull, storing null
	// in the nullable property. Any other value must be a boxed DateTime.
	case "IISWD":
            if(value is System.DBNull)
            {
                entityobj.Work_Started = null;
                break;
            }
		entityobj.Work_Started = (System.DateTime?)(value);
		break;
	case "IISCD":
            if(value is System.DBNull)
            {
                entityobj.Work_Completed = null;
                break;
            }
		entityobj.Work_Completed = (System.DateTime?)(value);
		break;
	// Status, billing type, salary cost type, finance charge type and origin are unboxed as Int16.
	// Their meaning is left to the entity.
	case "IISTAT":
		entityobj.Status = (System.Int16)(value);
		break;
	case "IIBLTYP":
		entityobj.Billing_Type = (System.Int16)(value);
		break;
	case "IIINVF":
		entityobj.Format = (string)(value);
		break;
	case "IISENDB":
		entityobj.Send_Cost_to_Billing = (System.Boolean)(value);
		break;
	case "IIBCOM":
		entityobj.Bill_Commitment = (System.Boolean)(value);
		break;
	case "IITSALC":
		entityobj.Type_of_Salary_Cost = (System.Int16)(value);
		break;
	// Every Double column follows this pattern: the code is turned back into its property name,
	// that name's FieldDef supplies the decimal count, and the value is rounded before it is
	// stored. Trace: "IIRPCT" maps to "Retainage_Percent", the delegate returns that FieldDef, and
	// if its NumericDecimalPlaces is 2 the call is AcctgMath.Round(value, 2).
	case "IIRPCT":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		// The value must be a boxed Double. Any other numeric box throws during the unbox, before
		// rounding is reached.
		entityobj.Retainage_Percent = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIMUPT":
		entityobj.Markup_Table = (string)(value);
		break;
	case "IIRT1":
		entityobj.Rate_Table_Labor = (string)(value);
		break;
	case "IIRT2":
		entityobj.Rate_Table_Material = (string)(value);
		break;
	case "IIRT3":
		entityobj.Rate_Table_Subcontract = (string)(value);
		break;
	case "IIRT4":
		entityobj.Rate_Table_Equipment = (string)(value);
		break;
	case "IIRT5":
		entityobj.Rate_Table_Overhead = (string)(value);
		break;
	case "IIRT6":
		entityobj.Rate_Table_Other = (string)(value);
		break;
	case "IIBLOH":
		entityobj.Billing_Onhold = (System.Boolean)(value);
		break;
	case "IIMISC1":
		entityobj.Misc_1 = (string)(value);
		break;
	case "IIMISC2":
		entityobj.Misc_2 = (string)(value);
		break;
	case "IIXFC":
		entityobj.Exempt_from_Finance_Charge = (System.Boolean)(value);
		break;
	case "IIFTYPE":
		entityobj.Finance_Charge_Type = (System.Int16)(value);
		break;
	case "IIFPCNT":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Finance_Charge_Percentage = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIFFLAT":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Finance_Charge_Flat_Rate = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIOCN1":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Original_Contract_Labor = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIOCN2":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Original_Contract_Material = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIOCN3":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Original_Contract_Subcontract = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIOCN4":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Original_Contract_Equipment = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIOCN5":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Original_Contract_Overhead = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIOCN6":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Original_Contract_Other = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIOCNT":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Original_Contract_Total = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IICNUNT":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Units_Contracted = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIUNTM":
		entityobj.Unit_of_Measure = (string)(value);
		break;
	case "IIUNTPC":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Unit_Price = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IISTRMT":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Stored_Materials = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIPCTBL":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Reported_Percent_Complete = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IIUNITC":
                    decimals = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
		entityobj.Units_Complete = AccountingCore.AcctgMath.Round((Double) (value), decimals);
		break;
	case "IISCOPE":
		entityobj.Scope = (string)(value);
		break;
	case "IIPREFX":
		entityobj.Account_Prefix = (string)(value);
		break;
	case "IIARACT":
		entityobj.Accounts_Receivable_Account = (string)(value);
		break;
	case "IIRRACT":
		entityobj.Retainage_Receivable_Account = (string)(value);
		break;
	case "IIREVAD":
		entityobj.Default_Revenue_Account = (string)(value);
		break;
	case "IIREVA1":
		entityobj.Revenue_Account_Labor = (string)(value);
		break;
	case "IIREVA2":
		entityobj.Revenue_Account_Material = (string)(value);
		break;
	case "IIREVA3":
		entityobj.Revenue_Account_Subcontract = (string)(value);
		break;
	case "IIREVA4":
		entityobj.Revenue_Account_Equipment = (string)(value);
		break;
	case "IIREVA5":
		entityobj.Revenue_Account_Overhead = (string)(value);
		break;
	case "IIREVA6":
		entityobj.Revenue_Account_Other = (string)(value);
		break;
	case "IITAXE":
		entityobj.Exempt_Status_Total_Billed = (string)(value);
		break;
	case "IITAXE1":
		entityobj.Exempt_Status_Labor = (string)(value);
		break;
	case "IITAXE2":
		entityobj.Exempt_Status_Material = (string)(value);
		break;
	case "IITAXE3":
		entityobj.Exempt_Status_Subcontract = (string)(value);
		break;
	case "IITAXE4":
		entityobj.Exempt_Status_Equipment = (string)(value);
		break;
	case "IITAXE5":
		entityobj.Exempt_Status_Overhead = (string)(value);
		break;
	case "IITAXE6":
		entityobj.Exempt_Status_Other = (string)(value);
		break;
	case "IITAXG":
		entityobj.Tax_Group_Total_Billed = (string)(value);
		break;
	case "IITAXG1":
		entityobj.Tax_Group_Labor = (string)(value);
		break;
	case "IITAXG2":
		entityobj.Tax_Group_Materials = (string)(value);
		break;
	case "IITAXG3":
		entityobj.Tax_Group_Subcontractor = (string)(value);
		break;
	case "IITAXG4":
		entityobj.Tax_Group_Equipment = (string)(value);
		break;
	case "IITAXG5":
		entityobj.Tax_Group_Overhead = (string)(value);
		break;
	case "IITAXG6":
		entityobj.Tax_Group_Other = (string)(value);
		break;
	case "IIORGN":
		entityobj.Origin = (System.Int16)(value);
		break;
	case "IIAPRDT":
            if(value is System.DBNull)
            {
                entityobj.Approval_Date = null;
                break;
            }
		entityobj.Approval_Date = (System.DateTime?)(value);
		break;
	case "IISTMPO":
		entityobj.Operator_Stamp = (string)(value);
		break;
	// The stamp date and time come from separate columns. This case takes only the year, month and
	// day from value and keeps the hour, minute and second already in DateTimeStamp. IISTMPT does
	// the reverse, so loading both columns in either order yields the date of one and the time of
	// the other.
	case "IISTMPD":
                    DateTime newdate = (DateTime)(value);

                        // Building a new DateTime from components drops the milliseconds of both
                        // sources and gives the result an unspecified Kind.
                        entityobj.DateTimeStamp =
                    new System.DateTime(newdate.Year, newdate.Month, newdate.Day,
                        entityobj.DateTimeStamp.Hour,
                        entityobj.DateTimeStamp.Minute,
                        entityobj.DateTimeStamp.Second);
                    break;
	// Keeps the current date of DateTimeStamp and replaces only its hour, minute and second with
	// those of value. A stamp set to 00:00:00 beforehand, for example, ends up on its original day
	// at the new time.
	case "IISTMPT":
                    DateTime newtime = (DateTime)(value);

                        entityobj.DateTimeStamp =
                    new System.DateTime(entityobj.DateTimeStamp.Year, entityobj.DateTimeStamp.Month, entityobj.DateTimeStamp.Day,
                                        newtime.Hour, newtime.Minute, newtime.Second);
                    break;
	case "IIRWID":
                        entityobj.Row_ID = (string)(value);
		break;
	case "IIRWVR":
		entityobj.Row_Version = (string)(value);
		break;

                    // Unknown codes are ignored instead of rejected, so a record carrying extra
                    // columns can be loaded without error.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the boxed value of the property for a column code. It returns null when
        /// dataObject is not a CNActiveContractItem or the code is unknown, so null alone does not
        /// tell a missing column from an empty value.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            var entityobj = dataObject as CNActiveContractItem;
            // Stays null unless a case below assigns it, which gives null for every path that does
            // not match.
            object returnValue = null;
            if (entityobj != null)
            {
                switch (fieldName)
                {
                
	case "IIC":
		returnValue= entityobj.Contract;
		break;
	case "IICI":
		returnValue= entityobj.Contract_Item;
		break;
	case "IIDESC":
		returnValue= entityobj.Description;
		break;
	case "IIJOB":
		returnValue= entityobj.Job;
		break;
	case "IIEXTRA":
		returnValue= entityobj.Extra;
		break;
	case "IICS":
		returnValue= entityobj.Customer;
		break;
	// An empty nullable date boxes to null, not DBNull. A value that SetField turned from DBNull
	// into null therefore comes back as null.
	case "IISWD":
		returnValue= entityobj.Work_Started;
		break;
	case "IISCD":
		returnValue= entityobj.Work_Completed;
		break;
	case "IISTAT":
		returnValue= entityobj.Status;
		break;
	case "IIBLTYP":
		returnValue= entityobj.Billing_Type;
		break;
	case "IIINVF":
		returnValue= entityobj.Format;
		break;
	case "IISENDB":
		returnValue= entityobj.Send_Cost_to_Billing;
		break;
	case "IIBCOM":
		returnValue= entityobj.Bill_Commitment;
		break;
	case "IITSALC":
		returnValue= entityobj.Type_of_Salary_Cost;
		break;
	// Rounded amounts are returned as SetField stored them, with no rounding on the way out.
	case "IIRPCT":
		returnValue= entityobj.Retainage_Percent;
		break;
	case "IIMUPT":
		returnValue= entityobj.Markup_Table;
		break;
	case "IIRT1":
		returnValue= entityobj.Rate_Table_Labor;
		break;
	case "IIRT2":
		returnValue= entityobj.Rate_Table_Material;
		break;
	case "IIRT3":
		returnValue= entityobj.Rate_Table_Subcontract;
		break;
	case "IIRT4":
		returnValue= entityobj.Rate_Table_Equipment;
		break;
	case "IIRT5":
		returnValue= entityobj.Rate_Table_Overhead;
		break;
	case "IIRT6":
		returnValue= entityobj.Rate_Table_Other;
		break;
	case "IIBLOH":
		returnValue= entityobj.Billing_Onhold;
		break;
	case "IIMISC1":
		returnValue= entityobj.Misc_1;
		break;
	case "IIMISC2":
		returnValue= entityobj.Misc_2;
		break;
	case "IIXFC":
		returnValue= entityobj.Exempt_from_Finance_Charge;
		break;
	case "IIFTYPE":
		returnValue= entityobj.Finance_Charge_Type;
		break;
	case "IIFPCNT":
		returnValue= entityobj.Finance_Charge_Percentage;
		break;
	case "IIFFLAT":
		returnValue= entityobj.Finance_Charge_Flat_Rate;
		break;
	case "IIOCN1":
		returnValue= entityobj.Original_Contract_Labor;
		break;
	case "IIOCN2":
		returnValue= entityobj.Original_Contract_Material;
		break;
	case "IIOCN3":
		returnValue= entityobj.Original_Contract_Subcontract;
		break;
	case "IIOCN4":
		returnValue= entityobj.Original_Contract_Equipment;
		break;
	case "IIOCN5":
		returnValue= entityobj.Original_Contract_Overhead;
		break;
	case "IIOCN6":
		returnValue= entityobj.Original_Contract_Other;
		break;
	case "IIOCNT":
		returnValue= entityobj.Original_Contract_Total;
		break;
	case "IICNUNT":
		returnValue= entityobj.Units_Contracted;
		break;
	case "IIUNTM":
		returnValue= entityobj.Unit_of_Measure;
		break;
	case "IIUNTPC":
		returnValue= entityobj.Unit_Price;
		break;
	case "IISTRMT":
		returnValue= entityobj.Stored_Materials;
		break;
	case "IIPCTBL":
		returnValue= entityobj.Reported_Percent_Complete;
		break;
	case "IIUNITC":
		returnValue= entityobj.Units_Complete;
		break;
	case "IISCOPE":
		returnValue= entityobj.Scope;
		break;
	case "IIPREFX":
		returnValue= entityobj.Account_Prefix;
		break;
	case "IIARACT":
		returnValue= entityobj.Accounts_Receivable_Account;
		break;
	case "IIRRACT":
		returnValue= entityobj.Retainage_Receivable_Account;
		break;
	case "IIREVAD":
		returnValue= entityobj.Default_Revenue_Account;
		break;
	case "IIREVA1":
		returnValue= entityobj.Revenue_Account_Labor;
		break;
	case "IIREVA2":
		returnValue= entityobj.Revenue_Account_Material;
		break;
	case "IIREVA3":
		returnValue= entityobj.Revenue_Account_Subcontract;
		break;
	case "IIREVA4":
		returnValue= entityobj.Revenue_Account_Equipment;
		break;
	case "IIREVA5":
		returnValue= entityobj.Revenue_Account_Overhead;
		break;
	case "IIREVA6":
		returnValue= entityobj.Revenue_Account_Other;
		break;
	case "IITAXE":
		returnValue= entityobj.Exempt_Status_Total_Billed;
		break;
	case "IITAXE1":
		returnValue= entityobj.Exempt_Status_Labor;
		break;
	case "IITAXE2":
		returnValue= entityobj.Exempt_Status_Material;
		break;
	case "IITAXE3":
		returnValue= entityobj.Exempt_Status_Subcontract;
		break;
	case "IITAXE4":
		returnValue= entityobj.Exempt_Status_Equipment;
		break;
	case "IITAXE5":
		returnValue= entityobj.Exempt_Status_Overhead;
		break;
	case "IITAXE6":
		returnValue= entityobj.Exempt_Status_Other;
		break;
	case "IITAXG":
		returnValue= entityobj.Tax_Group_Total_Billed;
		break;
	case "IITAXG1":
		returnValue= entityobj.Tax_Group_Labor;
		break;
	case "IITAXG2":
		returnValue= entityobj.Tax_Group_Materials;
		break;
	case "IITAXG3":
		returnValue= entityobj.Tax_Group_Subcontractor;
		break;
	case "IITAXG4":
		returnValue= entityobj.Tax_Group_Equipment;
		break;
	case "IITAXG5":
		returnValue= entityobj.Tax_Group_Overhead;
		break;
	case "IITAXG6":
		returnValue= entityobj.Tax_Group_Other;
		break;
	case "IIORGN":
		returnValue= entityobj.Origin;
		break;
	case "IIAPRDT":
		returnValue= entityobj.Approval_Date;
		break;
	case "IISTMPO":
		returnValue= entityobj.Operator_Stamp;
		break;
	// Both stamp codes return the whole DateTimeStamp, date and time together. A caller writing
	// separate date and time columns must take the part it needs from the same value.
	case "IISTMPD":
		returnValue= entityobj.DateTimeStamp;
		break;
	case "IISTMPT":
		returnValue= entityobj.DateTimeStamp;
		break;
	case "IIRWID":
		returnValue= entityobj.Row_ID;
		break;
	case "IIRWVR":
		returnValue= entityobj.Row_Version;
		break;


                    // As in SetField, an unmatched code falls through without error and leaves
                    // returnValue null.
                    default:
                        break;
                }
            } 
            return returnValue;
        }
        /// <summary>
        /// Looks up the column code for a property name in FieldMappings. For example,
        /// "Retainage_Percent" gives "IIRPCT", while a name with no entry, or one differing only in
        /// case, gives null.
        /// </summary>
        public string GetFieldMapping(string propertyName)
        {
            // A null key would make the dictionary lookup throw anyway. Checking first reports the
            // argument's own name instead.
            if (propertyName == null) { throw new ArgumentNullException("propertyName"); }
            string fieldName;
            // The TryGetValue result is ignored, because on a miss the out variable is set to
            // null, and null is the intended return.
            this.FieldMappings.TryGetValue(propertyName, out fieldName);
            return fieldName;
        }
   }

}
