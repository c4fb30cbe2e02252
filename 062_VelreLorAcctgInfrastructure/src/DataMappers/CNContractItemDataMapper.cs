/*
 * Converts between CNContractItem objects and column values named by short codes, in both
 * directions. A loader can take the column list from GetFields and the key columns from
 * GetKeyFields, then bracket its work with BeginLoadData and EndLoadData. Between those calls it
 * pushes each column value into the object through SetField. GetField reads the same codes back
 * out, and GetFieldMapping turns a property name into its code through the FieldMappings table.
 * IISTMPD and IISTMPT both write to the single DateTimeStamp property, one supplying the date part
 * and the other the time of day, so together the two SetField calls rebuild one stamp. The mapper
 * keeps no state per object: every value it reads or writes lives on the object passed in.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;


namespace VelreLor.AcctgInfrastructure.DataMappers {
    /// <summary>
    /// Handles one entity type, CNContractItem, through code-based switches. Apart from the
    /// FieldMappings table the class holds no fields, so one instance can serve any number of
    /// objects.
    /// </summary>
    public class CNContractItemDataMapper : IDataMapper {
        /// <summary>
        /// Keys are CNContractItem property names and values are column codes. Only this direction
        /// is stored, so code that starts from a column code goes through the switches in SetField
        /// and GetField instead. The collection initializer calls Add, so a duplicate key put here
        /// throws ArgumentException when the mapper is constructed. The default comparer is ordinal
        /// and case-sensitive, so "contract" does not find "Contract". IISTMPT has no entry here;
        /// DateTimeStamp maps only to IISTMPD.
        /// </summary>
        public Dictionary<string, string> FieldMappings  = new Dictionary<string, string> {
                        {"Contract", "IIC"},
                        {"ContractItem", "IICI"},
                        {"Description", "IIDESC"},
                        {"Job", "IIJOB"},
                        {"Extra", "IIEXTRA"},
                        {"Customer", "IICS"},
                        {"WorkStarted", "IISWD"},
                        {"WorkCompleted", "IISCD"},
                        {"Status", "IISTAT"},
                        {"BillingType", "IIBLTYP"},
                        {"Format", "IIINVF"},
                        {"SendCosttoBilling", "IISENDB"},
                        {"BillCommitment", "IIBCOM"},
                        {"TypeofSalaryCost", "IITSALC"},
                        {"RetainagePercent", "IIRPCT"},
                        {"MarkupTable", "IIMUPT"},
                        {"RateTableLabor", "IIRT1"},
                        {"RateTableMaterial", "IIRT2"},
                        {"RateTableSubcontract", "IIRT3"},
                        {"RateTableEquipment", "IIRT4"},
                        {"RateTableOverhead", "IIRT5"},
                        {"RateTableOther", "IIRT6"},
                        {"BillingOnhold", "IIBLOH"},
                        {"Misc1", "IIMISC1"},
                        {"Misc2", "IIMISC2"},
                        {"ExemptfromFinanceCharg", "IIXFC"},
                        {"FinanceChargeType", "IIFTYPE"},
                        {"FinanceChargePercentage", "IIFPCNT"},
                        {"FinanceChargeFlatRate", "IIFFLAT"},
                        {"OriginalContractLabor", "IIOCN1"},
                        {"OriginalContractMaterl", "IIOCN2"},
                        {"OriginalContrctSbcntrct", "IIOCN3"},
                        {"OriginalContractEqpment", "IIOCN4"},
                        {"OriginalContractOverhd", "IIOCN5"},
                        {"OriginalContractOther", "IIOCN6"},
                        {"OriginalContractTotal", "IIOCNT"},
                        {"UnitsContracted", "IICNUNT"},
                        {"UnitofMeasure", "IIUNTM"},
                        {"UnitPrice", "IIUNTPC"},
                        {"StoredMaterials", "IISTRMT"},
                        {"ReportedPercentComplete", "IIPCTBL"},
                        {"UnitsComplete", "IIUNITC"},
                        {"Scope", "IISCOPE"},
                        {"AccountPrefix", "IIPREFX"},
                        {"AccountsReceivableAccnt", "IIARACT"},
                        {"RetainageReceivablAccnt", "IIRRACT"},
                        {"DefaultRevenueAccount", "IIREVAD"},
                        {"RevenueAccountLabor", "IIREVA1"},
                        {"RevenueAccountMaterial", "IIREVA2"},
                        {"RevenueAccountSubcntrct", "IIREVA3"},
                        {"RevenueAccountEquipment", "IIREVA4"},
                        {"RevenueAccountOverhead", "IIREVA5"},
                        {"RevenueAccountOther", "IIREVA6"},
                        {"ExemptStatusTotalBilld", "IITAXE"},
                        {"ExemptStatusLabor", "IITAXE1"},
                        {"ExemptStatusMaterial", "IITAXE2"},
                        {"ExemptStatusSubcontract", "IITAXE3"},
                        {"ExemptStatusEquipment", "IITAXE4"},
                        {"ExemptStatusOverhead", "IITAXE5"},
                        {"ExemptStatusOther", "IITAXE6"},
                        {"TaxGroupTotalBilled", "IITAXG"},
                        {"TaxGroupLabor", "IITAXG1"},
                        {"TaxGroupMaterials", "IITAXG2"},
                        {"TaxGroupSubcontractor", "IITAXG3"},
                        {"TaxGroupEquipment", "IITAXG4"},
                        {"TaxGroupOverhead", "IITAXG5"},
                        {"TaxGroupOther", "IITAXG6"},
                        {"Origin", "IIORGN"},
                        {"ApprovalDate", "IIAPRDT"},
                        {"OperatorStamp", "IISTMPO"},
                        {"DateTimeStamp", "IISTMPD"},
                    };

        /// <summary>
        /// Passes the start of a load on to the object when it implements INotifyLoadData. Any
        /// other object, and null, go through without effect because the 'as' cast yields null. The
        /// mapper records nothing itself, so pairing each BeginLoadData with an EndLoadData is left
        /// to the caller.
        /// </summary>
        public void BeginLoadData(Object dataObject) {
            INotifyLoadData notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null) {
                notifyLoad.BeginLoadData();
            }
        }

        /// <summary>
        /// Counterpart of BeginLoadData with the same type test. An object that does not implement
        /// INotifyLoadData is left untouched. A call with no BeginLoadData before it is passed on
        /// as is, so how that case is handled is up to the object.
        /// </summary>
        public void EndLoadData(Object dataObject) {
            INotifyLoadData notifyLoad = dataObject as INotifyLoadData;
            if (notifyLoad != null) {
                notifyLoad.EndLoadData();
            }
        }

        /// <summary>
        /// Builds a new list on every call, so a caller may change the returned list without
        /// affecting later calls. Every code listed has a case in both SetField and GetField.
        /// IISTMPD and IISTMPT both address the one DateTimeStamp property, so a caller that reads
        /// every listed field sees the stamp twice.
        /// </summary>
        public IEnumerable<string> GetFields() {
            // The order follows the FieldMappings table entry for entry. IISTMPT is appended last
            // and is the only code here with no FieldMappings entry.
            return new List<string>() {
                "IIC",    //Contract
                "IICI",    //Contract Item
                "IIDESC",    //Description
                "IIJOB",    //Job
                "IIEXTRA",    //Extra
                "IICS",    //Customer
                "IISWD",    //Date Work Started
                "IISCD",    //Date Work Completed
                "IISTAT",    //Status
                "IIBLTYP",    //Billing Type
                "IIINVF",    //Billing Format
                "IISENDB",    //Send Cost To Billing
                "IIBCOM",    //Bill Excess On Commitment
                "IITSALC",    //Salary Type
                "IIRPCT",    //Retainage %
                "IIMUPT",    //Markup Table
                "IIRT1",    //Rate Tbl Labor
                "IIRT2",    //Rate Tbl Material
                "IIRT3",    //Rate Tbl Sub-Contract
                "IIRT4",    //Rate Tbl Equipment
                "IIRT5",    //Rate Tbl Overhead
                "IIRT6",    //Rate Tbl Other
                "IIBLOH",    //Billing On Hold
                "IIMISC1",    //Misc. Account
                "IIMISC2",    //Misc. Account 2
                "IIXFC",    //Exempt from Finance Charges
                "IIFTYPE",    //Finance Charge Type
                "IIFPCNT",    //Finance Charge Percentage
                "IIFFLAT",    //Finance Charge Flat Rate
                "IIOCN1",    //Orig Contract Labor
                "IIOCN2",    //Original Contract Material
                "IIOCN3",    //Orig Contract SubContract
                "IIOCN4",    //Orig Contract Equipment
                "IIOCN5",    //Original Contract Overhead
                "IIOCN6",    //Original Contract Other
                "IIOCNT",    //Original Contract Total
                "IICNUNT",    //Units Contracted
                "IIUNTM",    //Unit Of Measure
                "IIUNTPC",    //Unit Price
                "IISTRMT",    //Stored Materials
                "IIPCTBL",    //Reported % Complete
                "IIUNITC",    //Units Complete
                "IISCOPE",    //Scope
                "IIPREFX",    //Account Prefix
                "IIARACT",    //A/R Account
                "IIRRACT",    //Retainage Receivable Account
                "IIREVAD",    //Default Revenue Account
                "IIREVA1",    //Revenue Account Labor
                "IIREVA2",    //Revenue Account Material
                "IIREVA3",    //Revenue Account Sub-Contract
                "IIREVA4",    //Revenue Account Equipment
                "IIREVA5",    //Revenue Account Overhead
                "IIREVA6",    //Revenue Account Other
                "IITAXE",    //Tax Status Total Billed Column
                "IITAXE1",    //Tax Status Labor
                "IITAXE2",    //Tax Status Material
                "IITAXE3",    //Tax Status Sub-Contractor
                "IITAXE4",    //Tax Status Equipment
                "IITAXE5",    //Tax Status Overhead
                "IITAXE6",    //Tax Status Other
                "IITAXG",    //Tax Group Billed Column
                "IITAXG1",    //Tax Group Labor
                "IITAXG2",    //Tax Group Materials
                "IITAXG3",    //Tax Group Sub-Contractor
                "IITAXG4",    //Tax Group Equipment
                "IITAXG5",    //Tax Group Overhead
                "IITAXG6",    //Tax Group Other
                "IIORGN",    //Origin
                "IIAPRDT",    //Approval Date
                "IISTMPO",    //Operator Stamp
                "IISTMPD",    //Date-Time Stamp
                "IISTMPT", //Date-Time Stamp
            };
        }

        /// <summary>
        /// Key number 0 is the only one defined. It returns the contract code followed by the
        /// contract item code, in that order, so a record is located by both codes together.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum) {
            var fields = new List<string>();
            if (keyNum == 0) {
                fields.Add("IIC");
                fields.Add("IICI");
            } else {
                // Any other key number, negative ones included, ends here with
                // NotImplementedException. A caller therefore cannot probe for more keys by
                // counting up until an empty list comes back.
                throw new NotImplementedException();
            }
            return fields;
        }

        /// <summary>
        /// Writes one column value into the matching CNContractItem property. Nothing happens, and
        /// no error is raised, when dataObject is null or not a CNContractItem, or when fieldName
        /// matches no case, so a misspelled code is silently lost. For value types each case uses
        /// an unboxing cast, which needs the boxed value to be exactly that type: a boxed int for a
        /// short column, or a float for a double column, throws InvalidCastException. Only the
        /// three nullable date columns accept DBNull; DBNull in any other column throws. A plain
        /// null works for string and nullable date columns, but the value-type casts throw
        /// NullReferenceException on it.
        /// </summary>
        public void SetField(Object dataObject, string fieldName, object value) {
            CNContractItem dataObj = dataObject as CNContractItem;
            // The switch is the whole body of the if, so the type check guards every case below.
            if (dataObj != null) switch (fieldName){
                    case "IIC":
                        // Contract and ContractItem are the two key columns from GetKeyFields, yet
                        // they are set like any other string, with no check for null or empty.
                        dataObj.Contract = (string)value;
                        break;
                    case "IICI":
                        dataObj.ContractItem = (string)value;
                        break;
                    case "IIDESC":
                        dataObj.Description = (string)value;
                        break;
                    case "IIJOB":
                        dataObj.Job = (string)value;
                        break;
                    case "IIEXTRA":
                        dataObj.Extra = (string)value;
                        break;
                    case "IICS":
                        dataObj.Customer = (string)value;
                        break;
                    case "IISWD":
                        // DBNull from the source becomes null, leaving the start date unset. Any
                        // other value must be a boxed DateTime or null, since the cast to
                        // DateTime? accepts both.
                        if (value is DBNull) {
                            dataObj.WorkStarted = null;
                        } else {dataObj.WorkStarted = (DateTime?)value;
}
                        break;
                    case "IISCD":
                        // Same DBNull-to-null handling as IISWD, applied to the completion date.
                        if (value is DBNull) {
                            dataObj.WorkCompleted = null;
                        } else {dataObj.WorkCompleted = (DateTime?)value;
}
                        break;
                    case "IISTAT":
                        // Status, billing type, salary cost type, finance charge type and origin
                        // are stored as short, so their incoming values must be boxed Int16.
                        dataObj.Status = (short)value;
                        break;
                    case "IIBLTYP":
                        dataObj.BillingType = (short)value;
                        break;
                    case "IIINVF":
                        dataObj.Format = (string)value;
                        break;
                    case "IISENDB":
                        // The flag columns must arrive as boxed bool. A numeric 0 or 1 is not
                        // converted here and throws InvalidCastException.
                        dataObj.SendCosttoBilling = (bool)value;
                        break;
                    case "IIBCOM":
                        dataObj.BillCommitment = (bool)value;
                        break;
                    case "IITSALC":
                        dataObj.TypeofSalaryCost = (short)value;
                        break;
                    case "IIRPCT":
                        // Percentages, amounts and unit counts are double. A decimal or float from
                        // the source throws here, because unboxing does not convert between
                        // numeric types.
                        dataObj.RetainagePercent = (double)value;
                        break;
                    case "IIMUPT":
                        dataObj.MarkupTable = (string)value;
                        break;
                    case "IIRT1":
                        dataObj.RateTableLabor = (string)value;
                        break;
                    case "IIRT2":
                        dataObj.RateTableMaterial = (string)value;
                        break;
                    case "IIRT3":
                        dataObj.RateTableSubcontract = (string)value;
                        break;
                    case "IIRT4":
                        dataObj.RateTableEquipment = (string)value;
                        break;
                    case "IIRT5":
                        dataObj.RateTableOverhead = (string)value;
                        break;
                    case "IIRT6":
                        dataObj.RateTableOther = (string)value;
                        break;
                    case "IIBLOH":
                        dataObj.BillingOnhold = (bool)value;
                        break;
                    case "IIMISC1":
                        dataObj.Misc1 = (string)value;
                        break;
                    case "IIMISC2":
                        dataObj.Misc2 = (string)value;
                        break;
                    case "IIXFC":
                        dataObj.ExemptfromFinanceCharg = (bool)value;
                        break;
                    case "IIFTYPE":
                        dataObj.FinanceChargeType = (short)value;
                        break;
                    case "IIFPCNT":
                        dataObj.FinanceChargePercentage = (double)value;
                        break;
                    case "IIFFLAT":
                        dataObj.FinanceChargeFlatRate = (double)value;
                        break;
                    case "IIOCN1":
                        dataObj.OriginalContractLabor = (double)value;
                        break;
                    case "IIOCN2":
                        dataObj.OriginalContractMaterl = (double)value;
                        break;
                    case "IIOCN3":
                        dataObj.OriginalContrctSbcntrct = (double)value;
                        break;
                    case "IIOCN4":
                        dataObj.OriginalContractEqpment = (double)value;
                        break;
                    case "IIOCN5":
                        dataObj.OriginalContractOverhd = (double)value;
                        break;
                    case "IIOCN6":
                        dataObj.OriginalContractOther = (double)value;
                        break;
                    case "IIOCNT":
                        // The total is stored exactly as given. It is not computed from, or
                        // checked against, the six original contract amounts above it.
                        dataObj.OriginalContractTotal = (double)value;
                        break;
                    case "IICNUNT":
                        dataObj.UnitsContracted = (double)value;
                        break;
                    case "IIUNTM":
                        dataObj.UnitofMeasure = (string)value;
                        break;
                    case "IIUNTPC":
                        dataObj.UnitPrice = (double)value;
                        break;
                    case "IISTRMT":
                        dataObj.StoredMaterials = (double)value;
                        break;
                    case "IIPCTBL":
                        dataObj.ReportedPercentComplete = (double)value;
                        break;
                    case "IIUNITC":
                        dataObj.UnitsComplete = (double)value;
                        break;
                    case "IISCOPE":
                        dataObj.Scope = (string)value;
                        break;
                    case "IIPREFX":
                        dataObj.AccountPrefix = (string)value;
                        break;
                    case "IIARACT":
                        dataObj.AccountsReceivableAccnt = (string)value;
                        break;
                    case "IIRRACT":
                        dataObj.RetainageReceivablAccnt = (string)value;
                        break;
                    case "IIREVAD":
                        dataObj.DefaultRevenueAccount = (string)value;
                        break;
                    case "IIREVA1":
                        dataObj.RevenueAccountLabor = (string)value;
                        break;
                    case "IIREVA2":
                        dataObj.RevenueAccountMaterial = (string)value;
                        break;
                    case "IIREVA3":
                        dataObj.RevenueAccountSubcntrct = (string)value;
                        break;
                    case "IIREVA4":
                        dataObj.RevenueAccountEquipment = (string)value;
                        break;
                    case "IIREVA5":
                        dataObj.RevenueAccountOverhead = (string)value;
                        break;
                    case "IIREVA6":
                        dataObj.RevenueAccountOther = (string)value;
                        break;
                    case "IITAXE":
                        dataObj.ExemptStatusTotalBilld = (string)value;
                        break;
                    case "IITAXE1":
                        dataObj.ExemptStatusLabor = (string)value;
                        break;
                    case "IITAXE2":
                        dataObj.ExemptStatusMaterial = (string)value;
                        break;
                    case "IITAXE3":
                        dataObj.ExemptStatusSubcontract = (string)value;
                        break;
                    case "IITAXE4":
                        dataObj.ExemptStatusEquipment = (string)value;
                        break;
                    case "IITAXE5":
                        dataObj.ExemptStatusOverhead = (string)value;
                        break;
                    case "IITAXE6":
                        dataObj.ExemptStatusOther = (string)value;
                        break;
                    case "IITAXG":
                        dataObj.TaxGroupTotalBilled = (string)value;
                        break;
                    case "IITAXG1":
                        dataObj.TaxGroupLabor = (string)value;
                        break;
                    case "IITAXG2":
                        dataObj.TaxGroupMaterials = (string)value;
                        break;
                    case "IITAXG3":
                        dataObj.TaxGroupSubcontractor = (string)value;
                        break;
                    case "IITAXG4":
                        dataObj.TaxGroupEquipment = (string)value;
                        break;
                    case "IITAXG5":
                        dataObj.TaxGroupOverhead = (string)value;
                        break;
                    case "IITAXG6":
                        dataObj.TaxGroupOther = (string)value;
                        break;
                    case "IIORGN":
                        // Origin is a short like Status, unlike the string code columns around it,
                        // so its source value must be a boxed Int16.
                        dataObj.Origin = (short)value;
                        break;
                    case "IIAPRDT":
                        // Same DBNull handling as the work dates: a missing approval date becomes
                        // null.
                        if (value is DBNull) {
                            dataObj.ApprovalDate = null;
                        } else {dataObj.ApprovalDate = (DateTime?)value;
}
                        break;
                    case "IISTMPO":
                        // The operator stamp is a plain string stored whole from this one column,
                        // unlike the date-time stamp that is split over two.
                        dataObj.OperatorStamp = (string)value;
                        break;
                    case "IISTMPD":
                        // Keeps the time of day already in DateTimeStamp and takes only year,
                        // month and day from the value. For example, a stamp of day D at 14:30:05
                        // given a value of day E at 09:00:00 becomes day E at 14:30:05.
                        // Milliseconds are dropped and Kind becomes Unspecified, because the
                        // six-argument constructor carries neither. DBNull throws
                        // InvalidCastException and null throws NullReferenceException, as the cast
                        // is to non-nullable DateTime.
                        var newIISTMPD = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(newIISTMPD.Year, newIISTMPD.Month, newIISTMPD.Day, 
                            dataObj.DateTimeStamp.Hour, dataObj.DateTimeStamp.Minute, dataObj.DateTimeStamp.Second);
                        break;
                    case "IISTMPT":
                        // Mirror of IISTMPD: keeps the current date and takes hour, minute and
                        // second from the value. Each case keeps the other half, so applying
                        // IISTMPD and IISTMPT in either order gives the same final stamp. If only
                        // IISTMPT is applied, the date part is whatever DateTimeStamp held before
                        // the call.
                        var newIISTMPT = (DateTime)value;
                        dataObj.DateTimeStamp = new DateTime(dataObj.DateTimeStamp.Year, dataObj.DateTimeStamp.Month, dataObj.DateTimeStamp.Day, 
                            newIISTMPT.Hour, newIISTMPT.Minute, newIISTMPT.Second);
                        break;
            }
        }

        /// <summary>
        /// Reads one property back by column code, boxing value types. It returns null both when
        /// dataObject is null or not a CNContractItem and when fieldName matches no case. A null
        /// result therefore cannot tell a wrong code from an empty string or date property.
        /// </summary>
        public object GetField(Object dataObject, string fieldName) {
            CNContractItem dataObj = dataObject as CNContractItem;
            object value = null;
            if (dataObj != null) {
                switch (fieldName) {
                    case "IIC":
                        value = dataObj.Contract;
                        break;
                    case "IICI":
                        value = dataObj.ContractItem;
                        break;
                    case "IIDESC":
                        value = dataObj.Description;
                        break;
                    case "IIJOB":
                        value = dataObj.Job;
                        break;
                    case "IIEXTRA":
                        value = dataObj.Extra;
                        break;
                    case "IICS":
                        value = dataObj.Customer;
                        break;
                    case "IISWD":
                        // A null WorkStarted comes back as null, not DBNull, so the DBNull-to-null
                        // step in SetField is not reversed here. A caller writing back to a
                        // database makes that conversion itself.
                        value = dataObj.WorkStarted;
                        break;
                    case "IISCD":
                        value = dataObj.WorkCompleted;
                        break;
                    case "IISTAT":
                        // Short, double and bool properties come back boxed, so a caller must
                        // unbox with the exact type, just as SetField expects on the way in. For
                        // example, (int)GetField(obj, "IISTAT") throws InvalidCastException.
                        value = dataObj.Status;
                        break;
                    case "IIBLTYP":
                        value = dataObj.BillingType;
                        break;
                    case "IIINVF":
                        value = dataObj.Format;
                        break;
                    case "IISENDB":
                        value = dataObj.SendCosttoBilling;
                        break;
                    case "IIBCOM":
                        value = dataObj.BillCommitment;
                        break;
                    case "IITSALC":
                        value = dataObj.TypeofSalaryCost;
                        break;
                    case "IIRPCT":
                        value = dataObj.RetainagePercent;
                        break;
                    case "IIMUPT":
                        value = dataObj.MarkupTable;
                        break;
                    case "IIRT1":
                        value = dataObj.RateTableLabor;
                        break;
                    case "IIRT2":
                        value = dataObj.RateTableMaterial;
                        break;
                    case "IIRT3":
                        value = dataObj.RateTableSubcontract;
                        break;
                    case "IIRT4":
                        value = dataObj.RateTableEquipment;
                        break;
                    case "IIRT5":
                        value = dataObj.RateTableOverhead;
                        break;
                    case "IIRT6":
                        value = dataObj.RateTableOther;
                        break;
                    case "IIBLOH":
                        value = dataObj.BillingOnhold;
                        break;
                    case "IIMISC1":
                        value = dataObj.Misc1;
                        break;
                    case "IIMISC2":
                        value = dataObj.Misc2;
                        break;
                    case "IIXFC":
                        value = dataObj.ExemptfromFinanceCharg;
                        break;
                    case "IIFTYPE":
                        value = dataObj.FinanceChargeType;
                        break;
                    case "IIFPCNT":
                        value = dataObj.FinanceChargePercentage;
                        break;
                    case "IIFFLAT":
                        value = dataObj.FinanceChargeFlatRate;
                        break;
                    case "IIOCN1":
                        value = dataObj.OriginalContractLabor;
                        break;
                    case "IIOCN2":
                        value = dataObj.OriginalContractMaterl;
                        break;
                    case "IIOCN3":
                        value = dataObj.OriginalContrctSbcntrct;
                        break;
                    case "IIOCN4":
                        value = dataObj.OriginalContractEqpment;
                        break;
                    case "IIOCN5":
                        value = dataObj.OriginalContractOverhd;
                        break;
                    case "IIOCN6":
                        value = dataObj.OriginalContractOther;
                        break;
                    case "IIOCNT":
                        value = dataObj.OriginalContractTotal;
                        break;
                    case "IICNUNT":
                        value = dataObj.UnitsContracted;
                        break;
                    case "IIUNTM":
                        value = dataObj.UnitofMeasure;
                        break;
                    case "IIUNTPC":
                        value = dataObj.UnitPrice;
                        break;
                    case "IISTRMT":
                        value = dataObj.StoredMaterials;
                        break;
                    case "IIPCTBL":
                        value = dataObj.ReportedPercentComplete;
                        break;
                    case "IIUNITC":
                        value = dataObj.UnitsComplete;
                        break;
                    case "IISCOPE":
                        value = dataObj.Scope;
                        break;
                    case "IIPREFX":
                        value = dataObj.AccountPrefix;
                        break;
                    case "IIARACT":
                        value = dataObj.AccountsReceivableAccnt;
                        break;
                    case "IIRRACT":
                        value = dataObj.RetainageReceivablAccnt;
                        break;
                    case "IIREVAD":
                        value = dataObj.DefaultRevenueAccount;
                        break;
                    case "IIREVA1":
                        value = dataObj.RevenueAccountLabor;
                        break;
                    case "IIREVA2":
                        value = dataObj.RevenueAccountMaterial;
                        break;
                    case "IIREVA3":
                        value = dataObj.RevenueAccountSubcntrct;
                        break;
                    case "IIREVA4":
                        value = dataObj.RevenueAccountEquipment;
                        break;
                    case "IIREVA5":
                        value = dataObj.RevenueAccountOverhead;
                        break;
                    case "IIREVA6":
                        value = dataObj.RevenueAccountOther;
                        break;
                    case "IITAXE":
                        value = dataObj.ExemptStatusTotalBilld;
                        break;
                    case "IITAXE1":
                        value = dataObj.ExemptStatusLabor;
                        break;
                    case "IITAXE2":
                        value = dataObj.ExemptStatusMaterial;
                        break;
                    case "IITAXE3":
                        value = dataObj.ExemptStatusSubcontract;
                        break;
                    case "IITAXE4":
                        value = dataObj.ExemptStatusEquipment;
                        break;
                    case "IITAXE5":
                        value = dataObj.ExemptStatusOverhead;
                        break;
                    case "IITAXE6":
                        value = dataObj.ExemptStatusOther;
                        break;
                    case "IITAXG":
                        value = dataObj.TaxGroupTotalBilled;
                        break;
                    case "IITAXG1":
                        value = dataObj.TaxGroupLabor;
                        break;
                    case "IITAXG2":
                        value = dataObj.TaxGroupMaterials;
                        break;
                    case "IITAXG3":
                        value = dataObj.TaxGroupSubcontractor;
                        break;
                    case "IITAXG4":
                        value = dataObj.TaxGroupEquipment;
                        break;
                    case "IITAXG5":
                        value = dataObj.TaxGroupOverhead;
                        break;
                    case "IITAXG6":
                        value = dataObj.TaxGroupOther;
                        break;
                    case "IIORGN":
                        value = dataObj.Origin;
                        break;
                    case "IIAPRDT":
                        value = dataObj.ApprovalDate;
                        break;
                    case "IISTMPO":
                        value = dataObj.OperatorStamp;
                        break;
                    case "IISTMPD":
                        // Both stamp codes return the full DateTimeStamp, date and time together.
                        // A caller that wants only one half must take it from the DateTime itself;
                        // nothing here strips the other half.
                        value = dataObj.DateTimeStamp;
                        break;
                    // Returns the same full value as IISTMPD, not just the time of day.
                    case "IISTMPT":
                        value = dataObj.DateTimeStamp;
                        break;
               }
            }
            // Still null here when the type check failed or no case matched.
            return value;
        }

        /// <summary>
        /// Looks up the column code for a CNContractItem property name in FieldMappings. A null
        /// name throws ArgumentNullException before the lookup is tried. An unknown or differently
        /// cased name returns null: TryGetValue leaves the out variable at its default when the key
        /// is missing, and its boolean result is not checked.
        /// </summary>
        public string GetFieldMapping(string propertyName) {
            if (propertyName == null) {
                throw new ArgumentNullException("propertyName");
            }

            string propertyValue;
            FieldMappings.TryGetValue(propertyName, out propertyValue);
            return propertyValue;
        }

    }
}
