/*
 * Maps a payroll controls entity to and from named database columns. GetFields lists the column
 * names. SetField writes a raw column value into the matching entity property by unboxing it to
 * that property's type, and GetField reads a property back as a boxed object. FieldMappings and
 * ReverseFieldMappings pair each property name with its column name in both directions:
 * GetFieldMapping reads the first, and SetField reads the second when it needs field metadata.
 * BeginLoadData and EndLoadData pass load notifications on to the data object when it supports
 * them, and none of these methods changes the mapper's own state.
 */
namespace VelreLor.AcctgInfrastructure.DataMappers {
    /// <summary>
    /// Represents the data mapper for the PRMPayrollControls server entity.
    /// </summary>
    public partial class PRMPayrollControlsDataMapper : Sage.Data.CRE.IEnhancedDataMapper {
        /// <summary>
        /// Looks up a field definition by business property name. SetField calls it only for the
        /// DDEFCST column, to learn how many decimal places the premium share keeps. The delegate
        /// is stored as given, so a null delegate only shows up as a NullReferenceException when
        /// that case runs.
        /// </summary>
        private readonly System.Func<string, Sage.Data.CRE.Transactional.FieldDef> _getFieldDefDelegate;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="getFieldDefDelegate">Gets the property dependencies</param>
        public PRMPayrollControlsDataMapper(System.Func<string, Sage.Data.CRE.Transactional.FieldDef> getFieldDefDelegate) {
            // Only stores the delegate; nothing is called or checked during construction.
            this._getFieldDefDelegate = getFieldDefDelegate;
        }
        
        /// <inheritdoc />
        /// <para>
        /// This method supports the 300 CRE infrastructure and is not intended to be called directly from your code. 
        /// </para>
        public void BeginLoadData(object dataObject) {
            // The as cast yields null for a null argument or for an object that does not implement
            // the load notification interface, so any object may be passed and such objects are
            // left alone.
            Sage.Data.CRE.INotifyLoadData notifyLoad = (dataObject as Sage.Data.CRE.INotifyLoadData);
            if ((notifyLoad != null)) {
                // Passes the start of a load on to the data object. The mapper keeps no record of
                // whether a load is open, so pairing this call with EndLoadData is up to the
                // caller.
                notifyLoad.BeginLoadData();
            }
        }
        
        /// <inheritdoc />
        /// <para>
        /// This method supports the 300 CRE infrastructure and is not intended to be called directly from your code. 
        /// </para>
        public void EndLoadData(object dataObject) {
            // Uses the same null-tolerant cast as BeginLoadData, so null or an object without the
            // interface gets no call.
            Sage.Data.CRE.INotifyLoadData notifyLoad = (dataObject as Sage.Data.CRE.INotifyLoadData);
            if ((notifyLoad != null)) {
                // Closes what BeginLoadData opened on the same object. A call without a prior
                // begin is passed through unchecked.
                notifyLoad.EndLoadData();
            }
        }
        
        /// <summary>
        /// The payroll controls are a control record with no key, like the other settings records.
        /// </summary>
        public System.Collections.Generic.IEnumerable<string> GetKeyFields(int keyNum) {
            throw new System.NotImplementedException();
        }
        
        /// <inheritdoc />
        /// <para>
        /// This method supports the 300 CRE infrastructure and is not intended to be called directly from your code. 
        /// </para>
        public System.Collections.Generic.IEnumerable<string> GetFields() {
            // A new list is built on every call, so callers may change the result without
            // affecting the mapper. The order matches the switch cases in SetField and GetField
            // and the dictionary entries below. A column added in only some of these places would
            // be listed but silently ignored, or mapped but never listed.
            System.Collections.Generic.List<string> mappedFieldNames = new System.Collections.Generic.List<string>();
            mappedFieldNames.Add("CCURMTH");
            mappedFieldNames.Add("CURYR");
            mappedFieldNames.Add("ACTGDT");
            mappedFieldNames.Add("RETVOID");
            mappedFieldNames.Add("RETDIST");
            mappedFieldNames.Add("TJDSGN");
            mappedFieldNames.Add("CJDSGN");
            mappedFieldNames.Add("EQDSGN");
            mappedFieldNames.Add("BDPAY");
            mappedFieldNames.Add("BDWC");
            mappedFieldNames.Add("BDDEPT");
            mappedFieldNames.Add("BDPROP");
            mappedFieldNames.Add("APJOB");
            mappedFieldNames.Add("APDEPT");
            mappedFieldNames.Add("APWC");
            mappedFieldNames.Add("APPROP");
            mappedFieldNames.Add("APWORK");
            mappedFieldNames.Add("APDATE");
            mappedFieldNames.Add("APSHFT");
            mappedFieldNames.Add("LASTBAT");
            mappedFieldNames.Add("LASTDEP");
            mappedFieldNames.Add("LASTDAT");
            mappedFieldNames.Add("LASTMOD");
            mappedFieldNames.Add("DESTNAM");
            mappedFieldNames.Add("DESTRTG");
            mappedFieldNames.Add("ORIGTYP");
            mappedFieldNames.Add("ORIGNAM");
            mappedFieldNames.Add("ORIGRTG");
            mappedFieldNames.Add("DDUNBAL");
            mappedFieldNames.Add("TFRTYPE");
            mappedFieldNames.Add("DDANET");
            mappedFieldNames.Add("DDACR");
            mappedFieldNames.Add("DDADR");
            mappedFieldNames.Add("TRMEMPW");
            mappedFieldNames.Add("TRANTYP");
            mappedFieldNames.Add("PRTCPT");
            mappedFieldNames.Add("CPDSGN");
            mappedFieldNames.Add("BANKID");
            mappedFieldNames.Add("DDCORIG");
            mappedFieldNames.Add("DDCDDC");
            mappedFieldNames.Add("DDCRII");
            mappedFieldNames.Add("DDCRBR");
            mappedFieldNames.Add("DDCRACC");
            mappedFieldNames.Add("DDCSII");
            mappedFieldNames.Add("DDCSBR");
            mappedFieldNames.Add("DDCSACC");
            mappedFieldNames.Add("DDCOHR");
            mappedFieldNames.Add("DDCITR");
            mappedFieldNames.Add("DDEFCOD");
            mappedFieldNames.Add("DDEFCST");
            mappedFieldNames.Add("DSAFHBR");
            mappedFieldNames.Add("DPOLORG");
            return mappedFieldNames;
        }
        
        /// <inheritdoc />
        /// <para>
        /// This method supports the 300 CRE infrastructure and is not intended to be called directly from your code. 
        /// </para>
        public void SetField(object dataObject, string fieldName, object value) {
            // Anything that is not a PRMPayrollControls entity, including null, makes the as cast
            // return null, and the whole call then does nothing and raises no exception.
            VelreLor.AccountingCore.Entities.PRMPayrollControls entity = (dataObject as VelreLor.AccountingCore.Entities.PRMPayrollControls);
            if ((entity != null)) {
                // Declared outside the switch because C# case sections share one scope. Only the
                // DDEFCST case assigns and reads it.
                int decPlaces;
                // Column names are matched exactly and case-sensitively. There is no default case,
                // so an unknown name such as "curyr" changes nothing and raises no error.
                switch (fieldName) {
                    case "CCURMTH":
                        // Each cast here is an unbox, not a conversion, so the value must be boxed
                        // as exactly a short. A boxed int 3 would throw InvalidCastException and
                        // null would throw NullReferenceException, so the caller must supply the
                        // column's native type.
                        entity.Current_Month = ((short)(value));
                        break;
                    case "CURYR":
                        // The two nullable date columns are the only fields that test for DBNull,
                        // and it becomes null here because casting DBNull to DateTime? would
                        // throw. A null reference also ends up as null, through the cast in the
                        // else branch.
                        if ((value is System.DBNull)) {
                            entity.Current_Year = null;
                        }
                        else {
                            entity.Current_Year = ((System.Nullable<System.DateTime>)(value));
                        }
                        break;
                    case "ACTGDT":
                        entity.Accounting_Date = ((short)(value));
                        break;
                    case "RETVOID":
                        // The boolean flags must arrive as boxed bool values. A 0 or 1 stored as
                        // an integer would throw InvalidCastException, so any such conversion has
                        // to happen before SetField is called.
                        entity.Retain_Voids = ((bool)(value));
                        break;
                    case "RETDIST":
                        entity.Retain_Dists = ((bool)(value));
                        break;
                    case "TJDSGN":
                        // A string cast passes null through, so a null column value stores null in
                        // the property. A DBNull here would throw InvalidCastException, since only
                        // the date columns test for it.
                        entity.Time_Journal_Design = ((string)(value));
                        break;
                    case "CJDSGN":
                        entity.Check_Journal_Design = ((string)(value));
                        break;
                    case "EQDSGN":
                        entity.EQ_Detail_Journal = ((string)(value));
                        break;
                    case "BDPAY":
                        entity.Burden_By_Class = ((bool)(value));
                        break;
                    case "BDWC":
                        entity.Burden_By_WC = ((bool)(value));
                        break;
                    case "BDDEPT":
                        entity.Burden_By_Dept = ((bool)(value));
                        break;
                    case "BDPROP":
                        entity.Burden_Not_Used = ((bool)(value));
                        break;
                    case "APJOB":
                        entity.Auto_Pays_By_Job = ((bool)(value));
                        break;
                    case "APDEPT":
                        entity.Auto_Pays_By_Dept = ((bool)(value));
                        break;
                    case "APWC":
                        entity.Auto_Pays_By_WC = ((bool)(value));
                        break;
                    case "APPROP":
                        entity.Auto_Not_Used = ((bool)(value));
                        break;
                    case "APWORK":
                        entity.Auto_Pays_By_Work_Place = ((bool)(value));
                        break;
                    case "APDATE":
                        entity.Auto_Pays_By_Date = ((bool)(value));
                        break;
                    case "APSHFT":
                        entity.Auto_Pays_By_Shift = ((bool)(value));
                        break;
                    case "LASTBAT":
                        entity.Last_Batch = ((string)(value));
                        break;
                    case "LASTDEP":
                        // The value must be a boxed double, so a boxed decimal or float throws
                        // InvalidCastException. Unlike DDEFCST, this amount is stored without any
                        // rounding step.
                        entity.Last_Deposit = ((double)(value));
                        break;
                    case "LASTDAT":
                        // Handled like CURYR: DBNull and null both become a null date, and a boxed
                        // DateTime is stored as it is.
                        if ((value is System.DBNull)) {
                            entity.Last_Direct_Deposit_Date = null;
                        }
                        else {
                            entity.Last_Direct_Deposit_Date = ((System.Nullable<System.DateTime>)(value));
                        }
                        break;
                    case "LASTMOD":
                        entity.Last_Dir_Deposit_Modifier = ((string)(value));
                        break;
                    case "DESTNAM":
                        entity.Destination_Name = ((string)(value));
                        break;
                    case "DESTRTG":
                        // This and the other uint columns need a boxed uint. A boxed int or long
                        // holding the same number still fails the unbox with InvalidCastException.
                        entity.Destination_Routing_Num = ((uint)(value));
                        break;
                    case "ORIGTYP":
                        entity.Origin_Type = ((short)(value));
                        break;
                    case "ORIGNAM":
                        entity.Origin_Name = ((string)(value));
                        break;
                    case "ORIGRTG":
                        entity.Origin_Routing_Num = ((uint)(value));
                        break;
                    case "DDUNBAL":
                        entity.Generate_Unbalanced_File = ((bool)(value));
                        break;
                    case "TFRTYPE":
                        entity.Dir_Dep_Transfer_Type = ((short)(value));
                        break;
                    case "DDANET":
                        entity.Direct_Deposit_Net = ((bool)(value));
                        break;
                    case "DDACR":
                        entity.Direct_Deposit_Credit = ((bool)(value));
                        break;
                    case "DDADR":
                        entity.Direct_Deposit_Debit = ((bool)(value));
                        break;
                    case "TRMEMPW":
                        entity.Terminated_Employee_Warning = ((short)(value));
                        break;
                    case "TRANTYP":
                        entity.Direct_Deposit_Tran_type = ((string)(value));
                        break;
                    case "PRTCPT":
                        entity.Print_ChgPostTime_Journal = ((bool)(value));
                        break;
                    case "CPDSGN":
                        entity.CPT_Journal_Design = ((string)(value));
                        break;
                    case "BANKID":
                        entity.Bank_Assigned_ID = ((string)(value));
                        break;
                    case "DDCORIG":
                        entity.EFT_Originator_ID = ((string)(value));
                        break;
                    case "DDCDDC":
                        entity.EFT_Dest_Data_Centre = ((uint)(value));
                        break;
                    case "DDCRII":
                        // DDCRII and DDCSII are the only ushort columns, so their values must
                        // arrive boxed as ushort.
                        entity.EFT_Returns_Inst_ID = ((ushort)(value));
                        break;
                    case "DDCRBR":
                        entity.EFT_Returns_Branch_Rtng = ((uint)(value));
                        break;
                    case "DDCRACC":
                        entity.EFT_Returns_Account_Num = ((string)(value));
                        break;
                    case "DDCSII":
                        entity.EFT_Settle_Inst_ID = ((ushort)(value));
                        break;
                    case "DDCSBR":
                        entity.EFT_Settle_Branch_Rtng = ((uint)(value));
                        break;
                    case "DDCSACC":
                        entity.EFT_Settle_Account_Num = ((byte)(value));
                        break;
                    case "DDCOHR":
                        entity.EFT_Include_Hard_Return = ((bool)(value));
                        break;
                    case "DDCITR":
                        entity.EFT_Include_Item_Trace = ((bool)(value));
                        break;
                    case "DDEFCOD":
                        entity.ACA_Coverage_Code = ((short)(value));
                        break;
                    case "DDEFCST":
                        // ReverseFieldMappings turns the column name DDEFCST into the property
                        // name ACA_Premium_Share, and the delegate receives that property name,
                        // not the column name. The lookup depends on the reverse dictionary
                        // holding DDEFCST; without it a KeyNotFoundException is thrown. A null
                        // definition from the delegate throws NullReferenceException before the
                        // entity is touched.
                        decPlaces = this._getFieldDefDelegate(this.ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
                        // This is the only field whose value is changed on the way in. For
                        // example, if the definition reports 2 decimal places, a boxed 12.3456 is
                        // passed to AcctgMath.Round with 2 and that result is stored. The value
                        // must still be a boxed double, or the cast throws before rounding.
                        entity.ACA_Premium_Share = VelreLor.AccountingCore.AcctgMath.Round(((double)(value)), decPlaces);
                        break;
                    case "DSAFHBR":
                        entity.ACA_Safe_Harbor_Code = ((short)(value));
                        break;
                    case "DPOLORG":
                        entity.ACA_Policy_Origin_Code = ((short)(value));
                        break;
                }
            }
        }
        
        /// <inheritdoc />
        /// <para>
        /// This method supports the 300 CRE infrastructure and is not intended to be called directly from your code. 
        /// </para>
        public object GetField(object dataObject, string fieldName) {
            // Uses the same null-tolerant cast as SetField: null or another type skips the switch
            // entirely.
            VelreLor.AccountingCore.Entities.PRMPayrollControls entity = (dataObject as VelreLor.AccountingCore.Entities.PRMPayrollControls);
            // Stays null when the object is not the entity or the column name is unknown. Callers
            // cannot tell those cases apart from a property whose own value is null.
            object value = null;
            if ((entity != null)) {
                // The cases match SetField name for name, and each property value is boxed as its
                // own type. For most fields the result can be passed straight back to SetField
                // unchanged.
                switch (fieldName) {
                    case "CCURMTH":
                        value = entity.Current_Month;
                        break;
                    case "CURYR":
                        // A null DateTime? boxes to a null reference, not DBNull, so a caller
                        // writing this value to storage must convert it itself. SetField accepts
                        // both null and DBNull on the way back.
                        value = entity.Current_Year;
                        break;
                    case "ACTGDT":
                        value = entity.Accounting_Date;
                        break;
                    case "RETVOID":
                        value = entity.Retain_Voids;
                        break;
                    case "RETDIST":
                        value = entity.Retain_Dists;
                        break;
                    case "TJDSGN":
                        value = entity.Time_Journal_Design;
                        break;
                    case "CJDSGN":
                        value = entity.Check_Journal_Design;
                        break;
                    case "EQDSGN":
                        value = entity.EQ_Detail_Journal;
                        break;
                    case "BDPAY":
                        value = entity.Burden_By_Class;
                        break;
                    case "BDWC":
                        value = entity.Burden_By_WC;
                        break;
                    case "BDDEPT":
                        value = entity.Burden_By_Dept;
                        break;
                    case "BDPROP":
                        value = entity.Burden_Not_Used;
                        break;
                    case "APJOB":
                        value = entity.Auto_Pays_By_Job;
                        break;
                    case "APDEPT":
                        value = entity.Auto_Pays_By_Dept;
                        break;
                    case "APWC":
                        value = entity.Auto_Pays_By_WC;
                        break;
                    case "APPROP":
                        value = entity.Auto_Not_Used;
                        break;
                    case "APWORK":
                        value = entity.Auto_Pays_By_Work_Place;
                        break;
                    case "APDATE":
                        value = entity.Auto_Pays_By_Date;
                        break;
                    case "APSHFT":
                        value = entity.Auto_Pays_By_Shift;
                        break;
                    case "LASTBAT":
                        value = entity.Last_Batch;
                        break;
                    case "LASTDEP":
                        value = entity.Last_Deposit;
                        break;
                    case "LASTDAT":
                        value = entity.Last_Direct_Deposit_Date;
                        break;
                    case "LASTMOD":
                        value = entity.Last_Dir_Deposit_Modifier;
                        break;
                    case "DESTNAM":
                        value = entity.Destination_Name;
                        break;
                    case "DESTRTG":
                        value = entity.Destination_Routing_Num;
                        break;
                    case "ORIGTYP":
                        value = entity.Origin_Type;
                        break;
                    case "ORIGNAM":
                        value = entity.Origin_Name;
                        break;
                    case "ORIGRTG":
                        value = entity.Origin_Routing_Num;
                        break;
                    case "DDUNBAL":
                        value = entity.Generate_Unbalanced_File;
                        break;
                    case "TFRTYPE":
                        value = entity.Dir_Dep_Transfer_Type;
                        break;
                    case "DDANET":
                        value = entity.Direct_Deposit_Net;
                        break;
                    case "DDACR":
                        value = entity.Direct_Deposit_Credit;
                        break;
                    case "DDADR":
                        value = entity.Direct_Deposit_Debit;
                        break;
                    case "TRMEMPW":
                        value = entity.Terminated_Employee_Warning;
                        break;
                    case "TRANTYP":
                        value = entity.Direct_Deposit_Tran_type;
                        break;
                    case "PRTCPT":
                        value = entity.Print_ChgPostTime_Journal;
                        break;
                    case "CPDSGN":
                        value = entity.CPT_Journal_Design;
                        break;
                    case "BANKID":
                        value = entity.Bank_Assigned_ID;
                        break;
                    case "DDCORIG":
                        value = entity.EFT_Originator_ID;
                        break;
                    case "DDCDDC":
                        value = entity.EFT_Dest_Data_Centre;
                        break;
                    case "DDCRII":
                        value = entity.EFT_Returns_Inst_ID;
                        break;
                    case "DDCRBR":
                        value = entity.EFT_Returns_Branch_Rtng;
                        break;
                    case "DDCRACC":
                        value = entity.EFT_Returns_Account_Num;
                        break;
                    case "DDCSII":
                        value = entity.EFT_Settle_Inst_ID;
                        break;
                    case "DDCSBR":
                        value = entity.EFT_Settle_Branch_Rtng;
                        break;
                    case "DDCSACC":
                        value = entity.EFT_Settle_Account_Num;
                        break;
                    case "DDCOHR":
                        value = entity.EFT_Include_Hard_Return;
                        break;
                    case "DDCITR":
                        value = entity.EFT_Include_Item_Trace;
                        break;
                    case "DDEFCOD":
                        value = entity.ACA_Coverage_Code;
                        break;
                    case "DDEFCST":
                        // No rounding is applied on read; only SetField calls AcctgMath.Round for
                        // this field.
                        value = entity.ACA_Premium_Share;
                        break;
                    case "DSAFHBR":
                        value = entity.ACA_Safe_Harbor_Code;
                        break;
                    case "DPOLORG":
                        value = entity.ACA_Policy_Origin_Code;
                        break;
                }
            }
            return value;
        }
        
        /// <summary>
        /// Dictionary of all business rule properties to database field mappings.
        /// </summary>
        /// <para>
        /// This field supports the 300 CRE infrastructure and is not intended to be called directly from your code. 
        /// </para>
        public System.Collections.Generic.Dictionary<string, string> FieldMappings = new System.Collections.Generic.Dictionary<string, string>() {
                {
                    "Current_Month",
                    "CCURMTH"
                },
                {
                    "Current_Year",
                    "CURYR"
                },
                {
                    "Accounting_Date",
                    "ACTGDT"
                },
                {
                    "Retain_Voids",
                    "RETVOID"
                },
                {
                    "Retain_Dists",
                    "RETDIST"
                },
                {
                    "Time_Journal_Design",
                    "TJDSGN"
                },
                {
                    "Check_Journal_Design",
                    "CJDSGN"
                },
                {
                    "EQ_Detail_Journal",
                    "EQDSGN"
                },
                {
                    "Burden_By_Class",
                    "BDPAY"
                },
                {
                    "Burden_By_WC",
                    "BDWC"
                },
                {
                    "Burden_By_Dept",
                    "BDDEPT"
                },
                {
                    "Burden_Not_Used",
                    "BDPROP"
                },
                {
                    "Auto_Pays_By_Job",
                    "APJOB"
                },
                {
                    "Auto_Pays_By_Dept",
                    "APDEPT"
                },
                {
                    "Auto_Pays_By_WC",
                    "APWC"
                },
                {
                    "Auto_Not_Used",
                    "APPROP"
                },
                {
                    "Auto_Pays_By_Work_Place",
                    "APWORK"
                },
                {
                    "Auto_Pays_By_Date",
                    "APDATE"
                },
                {
                    "Auto_Pays_By_Shift",
                    "APSHFT"
                },
                {
                    "Last_Batch",
                    "LASTBAT"
                },
                {
                    "Last_Deposit",
                    "LASTDEP"
                },
                {
                    "Last_Direct_Deposit_Date",
                    "LASTDAT"
                },
                {
                    "Last_Dir_Deposit_Modifier",
                    "LASTMOD"
                },
                {
                    "Destination_Name",
                    "DESTNAM"
                },
                {
                    "Destination_Routing_Num",
                    "DESTRTG"
                },
                {
                    "Origin_Type",
                    "ORIGTYP"
                },
                {
                    "Origin_Name",
                    "ORIGNAM"
                },
                {
                    "Origin_Routing_Num",
                    "ORIGRTG"
                },
                {
                    "Generate_Unbalanced_File",
                    "DDUNBAL"
                },
                {
                    "Dir_Dep_Transfer_Type",
                    "TFRTYPE"
                },
                {
                    "Direct_Deposit_Net",
                    "DDANET"
                },
                {
                    "Direct_Deposit_Credit",
                    "DDACR"
                },
                {
                    "Direct_Deposit_Debit",
                    "DDADR"
                },
                {
                    "Terminated_Employee_Warning",
                    "TRMEMPW"
                },
                {
                    "Direct_Deposit_Tran_type",
                    "TRANTYP"
                },
                {
                    "Print_ChgPostTime_Journal",
                    "PRTCPT"
                },
                {
                    "CPT_Journal_Design",
                    "CPDSGN"
                },
                {
                    "Bank_Assigned_ID",
                    "BANKID"
                },
                {
                    "EFT_Originator_ID",
                    "DDCORIG"
                },
                {
                    "EFT_Dest_Data_Centre",
                    "DDCDDC"
                },
                {
                    "EFT_Returns_Inst_ID",
                    "DDCRII"
                },
                {
                    "EFT_Returns_Branch_Rtng",
                    "DDCRBR"
                },
                {
                    "EFT_Returns_Account_Num",
                    "DDCRACC"
                },
                {
                    "EFT_Settle_Inst_ID",
                    "DDCSII"
                },
                {
                    "EFT_Settle_Branch_Rtng",
                    "DDCSBR"
                },
                {
                    "EFT_Settle_Account_Num",
                    "DDCSACC"
                },
                {
                    "EFT_Include_Hard_Return",
                    "DDCOHR"
                },
                {
                    "EFT_Include_Item_Trace",
                    "DDCITR"
                },
                {
                    "ACA_Coverage_Code",
                    "DDEFCOD"
                },
                {
                    "ACA_Premium_Share",
                    "DDEFCST"
                },
                {
                    "ACA_Safe_Harbor_Code",
                    "DSAFHBR"
                },
                {
                    "ACA_Policy_Origin_Code",
                    "DPOLORG"
                }};
        
        /// <summary>
        /// Dictionary of all physical field to business rule property mappings.
        /// </summary>
        /// <para>
        /// This field supports the 300 CRE infrastructure and is not intended to be called directly from your code. 
        /// </para>
        public System.Collections.Generic.Dictionary<string, string> ReverseFieldMappings = new System.Collections.Generic.Dictionary<string, string>() {
                {
                    "CCURMTH",
                    "Current_Month"
                },
                {
                    "CURYR",
                    "Current_Year"
                },
                {
                    "ACTGDT",
                    "Accounting_Date"
                },
                {
                    "RETVOID",
                    "Retain_Voids"
                },
                {
                    "RETDIST",
                    "Retain_Dists"
                },
                {
                    "TJDSGN",
                    "Time_Journal_Design"
                },
                {
                    "CJDSGN",
                    "Check_Journal_Design"
                },
                {
                    "EQDSGN",
                    "EQ_Detail_Journal"
                },
                {
                    "BDPAY",
                    "Burden_By_Class"
                },
                {
                    "BDWC",
                    "Burden_By_WC"
                },
                {
                    "BDDEPT",
                    "Burden_By_Dept"
                },
                {
                    "BDPROP",
                    "Burden_Not_Used"
                },
                {
                    "APJOB",
                    "Auto_Pays_By_Job"
                },
                {
                    "APDEPT",
                    "Auto_Pays_By_Dept"
                },
                {
                    "APWC",
                    "Auto_Pays_By_WC"
                },
                {
                    "APPROP",
                    "Auto_Not_Used"
                },
                {
                    "APWORK",
                    "Auto_Pays_By_Work_Place"
                },
                {
                    "APDATE",
                    "Auto_Pays_By_Date"
                },
                {
                    "APSHFT",
                    "Auto_Pays_By_Shift"
                },
                {
                    "LASTBAT",
                    "Last_Batch"
                },
                {
                    "LASTDEP",
                    "Last_Deposit"
                },
                {
                    "LASTDAT",
                    "Last_Direct_Deposit_Date"
                },
                {
                    "LASTMOD",
                    "Last_Dir_Deposit_Modifier"
                },
                {
                    "DESTNAM",
                    "Destination_Name"
                },
                {
                    "DESTRTG",
                    "Destination_Routing_Num"
                },
                {
                    "ORIGTYP",
                    "Origin_Type"
                },
                {
                    "ORIGNAM",
                    "Origin_Name"
                },
                {
                    "ORIGRTG",
                    "Origin_Routing_Num"
                },
                {
                    "DDUNBAL",
                    "Generate_Unbalanced_File"
                },
                {
                    "TFRTYPE",
                    "Dir_Dep_Transfer_Type"
                },
                {
                    "DDANET",
                    "Direct_Deposit_Net"
                },
                {
                    "DDACR",
                    "Direct_Deposit_Credit"
                },
                {
                    "DDADR",
                    "Direct_Deposit_Debit"
                },
                {
                    "TRMEMPW",
                    "Terminated_Employee_Warning"
                },
                {
                    "TRANTYP",
                    "Direct_Deposit_Tran_type"
                },
                {
                    "PRTCPT",
                    "Print_ChgPostTime_Journal"
                },
                {
                    "CPDSGN",
                    "CPT_Journal_Design"
                },
                {
                    "BANKID",
                    "Bank_Assigned_ID"
                },
                {
                    "DDCORIG",
                    "EFT_Originator_ID"
                },
                {
                    "DDCDDC",
                    "EFT_Dest_Data_Centre"
                },
                {
                    "DDCRII",
                    "EFT_Returns_Inst_ID"
                },
                {
                    "DDCRBR",
                    "EFT_Returns_Branch_Rtng"
                },
                {
                    "DDCRACC",
                    "EFT_Returns_Account_Num"
                },
                {
                    "DDCSII",
                    "EFT_Settle_Inst_ID"
                },
                {
                    "DDCSBR",
                    "EFT_Settle_Branch_Rtng"
                },
                {
                    "DDCSACC",
                    "EFT_Settle_Account_Num"
                },
                {
                    "DDCOHR",
                    "EFT_Include_Hard_Return"
                },
                {
                    "DDCITR",
                    "EFT_Include_Item_Trace"
                },
                {
                    "DDEFCOD",
                    "ACA_Coverage_Code"
                },
                {
                    "DDEFCST",
                    "ACA_Premium_Share"
                },
                {
                    "DSAFHBR",
                    "ACA_Safe_Harbor_Code"
                },
                {
                    "DPOLORG",
                    "ACA_Policy_Origin_Code"
                }};
        
        /// <inheritdoc />
        /// <para>
        /// This method supports the 300 CRE infrastructure and is not intended to be called directly from your code. 
        /// </para>
        public string GetFieldMapping(string propertyName) {
            // Checked explicitly so a null name fails with an ArgumentNullException naming
            // propertyName before the lookup. Both dictionaries are filled by collection
            // initializers, so a duplicate key added to either would make construction throw
            // ArgumentException.
            if ((propertyName == null)) {
                throw new System.ArgumentNullException("propertyName");
            }
            string fieldName;
            // Keys are business property names compared case-sensitively; for example
            // "Current_Month" gives "CCURMTH". The bool result is ignored because TryGetValue sets
            // fieldName to null on a miss. The dictionary is a public mutable field, so changes to
            // it affect this lookup but not the switches in SetField and GetField.
            FieldMappings.TryGetValue(propertyName, out fieldName);
            // Returns null for a property with no column, so callers must check the result rather
            // than expect an exception.
            return fieldName;
        }
    }
}
