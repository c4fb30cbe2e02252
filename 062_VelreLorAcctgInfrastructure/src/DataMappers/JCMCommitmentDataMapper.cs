/*
 * Converts between a JCMCommitment entity and a flat record whose columns carry short names such
 * as SUB or SAMT, with one entity property per column. A caller asks GetFields and GetKeyFields
 * for the column lists, then pushes each column value into an entity with SetField or pulls it out
 * with GetField, and may bracket a bulk load with BeginLoadData and EndLoadData. FieldMappings
 * turns a property name into its column for GetFieldMapping. ReverseFieldMappings turns a column
 * back into the property name that SetField passes to the field-definition delegate to learn how
 * many decimals an amount keeps. SDSTAMP and STSTAMP are listed by GetFields but appear in neither
 * dictionary.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Class to map CRE schema to CRE300 schema for use by the JCMCommitment 
    /// entity when using the DataProvider.
    /// Simply a function for converting between the two.
    /// </summary>
    public class JCMCommitmentDataMapper : IDataMapper
    {
        /// <summary>
        /// Looks up a field definition by long property name, such as Amount. SetField reads only
        /// its NumericDecimalPlaces, and only in the branches that round amounts. No other member
        /// of the mapper calls it.
        /// </summary>
        private readonly Func<string, FieldDef> _getFieldDefDelegate;

        /// <summary>
        /// Keys are entity property names and values are short column names, and GetFieldMapping
        /// reads it. This is a public instance field holding a mutable dictionary, so an entry
        /// added or changed through it affects only this mapper's lookups. String keys use the
        /// default ordinal, case-sensitive comparison, so "Amount" finds SAMT but "amount" finds
        /// nothing. Row_ID and Row_Version map to SRWID and SRWVR, which GetKeyFields also returns
        /// as the single-column keys 77 and 78.
        /// </summary>
        public Dictionary<string, string> FieldMappings = new Dictionary<string, string>
		{
            { "Commitment", "SUB" },
            { "Commitment_Type", "STYPE" },
            { "Description", "SDESC" },
            { "Vendor", "SVENDOR" },
            { "Date", "SDATE" },
            { "Unit_Price_Commitment", "SUPRICE" },
            { "Job", "SJOB" },
            { "Extra", "SEXTRA" },
            { "Retainage_Percent", "SRETPCT" },
            { "Tax", "SITXAMT" },
            { "Amount", "SAMT" },
            { "Release_to_Accounting", "SRELACT" },
            { "Committed_to_JC", "SCMMTED" },
            { "On_Hold", "SHOLD" },
            { "Closed", "SCLOSED" },
            { "Printed", "SPRNTED" },
            { "Approved_Commitment_CO_Amount", "SAPPRCO" },
            { "Approved_Commitment_CO_Tax_Amount", "SAPRTCO" },
            { "Pending_Commitment_CO_Amount", "SPENDCO" },
            { "Pending_Commitment_CO_Tax_Amount", "SPENTCO" },
            { "Amount_Invoiced", "SAMTINV" },
            { "Amount_Being_Retained", "SAMTRET" },
            { "Amount_Paid", "SAMTPD" },
            { "Contract_Amount_Cancelled", "SCAMTC" },
            { "Approved_Commitment_CO_Cancelled", "SACOAMC" },
            { "Pending_Commitment_CO_Cancelled", "SPCOAMC" },
            { "Last_Invoice", "SLINV" },
            { "Last_Bank_Account", "SLBANK" },
            { "Last_Check", "SLCKNUM" },
            { "Last_Check_Date", "SLCKDAT" },
            { "To_Address_1", "STADD1" },
            { "To_Address_2", "STADD2" },
            { "To_City", "STCITY" },
            { "To_State", "STSTATE" },
            { "To_ZIP_Code", "STZIP" },
            { "Ship_To_Address_1", "SSTADD1" },
            { "Ship_To_Address_2", "SSTADD2" },
            { "Ship_To_City", "SSTCITY" },
            { "Ship_To_State", "SSTSTAT" },
            { "Ship_To_ZIP_Code", "SSTZIP" },
            { "Ordered_By", "SMSALP1" },
            { "Terms", "SMSALP2" },
            { "Ship_Via", "SMSALP3" },
            { "Free_on_Board", "SMSALP4" },
            { "Misc_Alpha_5", "SMSALP5" },
            { "Delivery_Date", "SMSDAT1" },
            { "Misc_Date_2", "SMSDAT2" },
            { "Misc_Date_3", "SMSDAT3" },
            { "Scope_of_Work", "SSCOPE" },
            { "Startup_Notification_Date", "SNOTFDT" },
            { "Scheduled_Start_Date", "SSCHSD" },
            { "Actual_Start_Date", "SACTSD" },
            { "Scheduled_Completion_Date", "SSCHCD" },
            { "Actual_Completion_Date", "SACTCD" },
            { "Workers_Comp_Required", "SWCPR" },
            { "Workers_Comp_Company", "SWCCO" },
            { "Workers_Comp_Policy", "SWCPCY" },
            { "Workers_Comp_Eff_Date", "SWCEFFD" },
            { "Workers_Comp_Exp_Date", "SWCEXPD" },
            { "Workers_Comp_Limit", "SWCLIM" },
            { "Workers_Comp_Received", "SWCRCVD" },
            { "Workers_Comp_Rec_Date", "SWCRECD" },
            { "Workers_Comp_Received_By", "SWCRECB" },
            { "Workers_Comp_Override", "SWCOVRD" },
            { "Automobile_Required", "SATPR" },
            { "Automobile_Company", "SATCO" },
            { "Automobile_Policy", "SATPCY" },
            { "Automobile_Effective_Date", "SATEFFD" },
            { "Automobile_Exp_Date", "SATEXPD" },
            { "Automobile_Limit", "SATLIM" },
            { "Automobile_Received", "SATRCVD" },
            { "Automobile_Received_Date", "SATRECD" },
            { "Automobile_Received_By", "SATRECB" },
            { "Automobile_Override", "SATOVRD" },
            { "Gen_Liability_Required", "SGLPR" },
            { "General_Liability_Company", "SGLCO" },
            { "General_Liability_Policy", "SGLPCY" },
            { "Gen_Liability_Eff_Date", "SGLEFFD" },
            { "Gen_Liability_Exp_Date", "SGLEXPD" },
            { "General_Liability_Limit", "SGLLIM" },
            { "Gen_Liability_Received", "SGLRCVD" },
            { "Gen_Liability_Rec_Date", "SGLRECD" },
            { "Gen_Liability_Received_By", "SGLRECB" },
            { "Gen_Liability_Override", "SGLOVRD" },
            { "Umbrella_Required", "SUMPR" },
            { "Umbrella_Company", "SUMCO" },
            { "Umbrella_Policy", "SUMPCY" },
            { "Umbrella_Effective_Date", "SUMEFFD" },
            { "Umbrella_Expiration_Date", "SUMEXPD" },
            { "Umbrella_Limit", "SUMLIM" },
            { "Umbrella_Received", "SUMRCVD" },
            { "Umbrella_Received_Date", "SUMRECD" },
            { "Umbrella_Received_By", "SUMRECB" },
            { "Umbrella_Override", "SUMOVRD" },
            { "Custom_1_Required", "SM1PR" },
            { "Custom_1_Company", "SM1CO" },
            { "Custom_1_Policy", "SM1PCY" },
            { "Custom_1_Effective_Date", "SM1EFFD" },
            { "Custom_1_Expiration_Date", "SM1EXPD" },
            { "Custom_1_Limit", "SM1LIM" },
            { "Custom_1_Received", "SM1RCVD" },
            { "Custom_1_Received_Date", "SM1RECD" },
            { "Custom_1_Received_By", "SM1RECB" },
            { "Custom_1_Override", "SM1OVRD" },
            { "Custom_2_Required", "SM2PR" },
            { "Custom_2_Company", "SM2CO" },
            { "Custom_2_Policy", "SM2PCY" },
            { "Custom_2_Effective_Date", "SM2EFFD" },
            { "Custom_2_Expiration_Date", "SM2EXPD" },
            { "Custom_2_Limit", "SM2LIM" },
            { "Custom_2_Received", "SM2RCVD" },
            { "Custom_2_Received_Date", "SM2RECD" },
            { "Custom_2_Received_By", "SM2RECB" },
            { "Custom_2_Override", "SM2OVRD" },
            { "Company_Verbal_Approval", "SCVAP" },
            { "Contract_Issued_By", "SCISSBY" },
            { "Contract_Signed_By", "SCSGNBY" },
            { "Contract_Signed_Date", "SCSGNDT" },
            { "Vend_Verb_Apprvl_Due_Date", "SVVAPDT" },
            { "Vendor_Verbal_Apprvl_Rec", "SVVAPRC" },
            { "Vendor_Verbal_Approval", "SVVAP" },
            { "Vendor_Apprvl_Signed_By", "SVVAPSB" },
            { "Vendor_Apprvl_Signed_Date", "SVVAPSD" },
            { "Cntrct_to_be_Issued_Date", "SCISSDT" },
            { "Contract_Issued", "SCISS" },
            { "Signed_Contract_Due_Date", "SSGNCDT" },
            { "Signed_Contract_Received", "SSGNCR" },
            { "Ins_Certificate_Due_Date", "SINSCDT" },
            { "Ins_Certificate_Received", "SINSCR" },
            { "Misc_Checklst_1", "SMSCCL1" },
            { "Misc_Checklst_1_Date", "SMSCDT1" },
            { "Misc_Checklst_2", "SMSCCL2" },
            { "Misc_Checklst_2_Date", "SMSCDT2" },
            { "Misc_Checklst_3", "SMSCCL3" },
            { "Misc_Checklst_3_Date", "SMSCDT3" },
            { "Misc_Checklst_4", "SMSCCL4" },
            { "Misc_Checklst_4_Date", "SMSCDT4" },
            { "Performance_Bond_Req", "SPRBREQ" },
            { "Performance_Bond_Due_Date", "SPRBDDT" },
            { "Performance_Bond_Rec", "SPRBREC" },
            { "Performance_Bond_Amount", "SPRBAMT" },
            { "Performance_Bond_Surety", "SPRBSUR" },
            { "Performance_Bond_Contact", "SPRBCNT" },
            { "Performance_Bond_Phone", "SPRBPHN" },
            { "Payment_Bond_Required", "SPMBREQ" },
            { "Payment_Bond_Due_Date", "SPMBDDT" },
            { "Payment_Bond_Received", "SPMBREC" },
            { "Payment_Bond_Amount", "SPMBAMT" },
            { "Payment_Bond_Surety", "SPMBSUR" },
            { "Payment_Bond_Contact", "SPMBCNT" },
            { "Payment_Bond_Phone", "SPMBPHN" },
            { "Doc_ID", "SDOCID" },
            { "Master_Compliance_Approvl", "SMSTRCA" },
            { "Cert_Report_Last_Gen_Date", "SCRLGDT" },
            { "Operator_Stamp", "SOSTAMP" },
			{ "Row_ID", "SRWID" },
            { "Row_Version", "SRWVR" },
		};

        /// <summary>
        /// Maps Cre200 to Cre300 - exact copy of FieldMappings but in reverse order
        /// </summary>
        public Dictionary<string, string> ReverseFieldMappings = new Dictionary<string, string>
		{
            { "SUB", "Commitment" },
            { "STYPE", "Commitment_Type" },
            { "SDESC", "Description" },
            { "SVENDOR", "Vendor" },
            { "SDATE", "Date" },
            { "SUPRICE", "Unit_Price_Commitment" },
            { "SJOB", "Job" },
            { "SEXTRA", "Extra" },
            { "SRETPCT", "Retainage_Percent" },
            { "SITXAMT", "Tax" },
            { "SAMT", "Amount" },
            { "SRELACT", "Release_to_Accounting" },
            { "SCMMTED", "Committed_to_JC" },
            { "SHOLD", "On_Hold" },
            { "SCLOSED", "Closed" },
            { "SPRNTED", "Printed" },
            { "SAPPRCO", "Approved_Commitment_CO_Amount" },
            { "SAPRTCO", "Approved_Commitment_CO_Tax_Amount" },
            { "SPENDCO", "Pending_Commitment_CO_Amount" },
            { "SPENTCO", "Pending_Commitment_CO_Tax_Amount" },
            { "SAMTINV", "Amount_Invoiced" },
            { "SAMTRET", "Amount_Being_Retained" },
            { "SAMTPD", "Amount_Paid" },
            { "SCAMTC", "Contract_Amount_Cancelled" },
            { "SACOAMC", "Approved_Commitment_CO_Cancelled" },
            { "SPCOAMC", "Pending_Commitment_CO_Cancelled" },
            { "SLINV", "Last_Invoice" },
            { "SLBANK", "Last_Bank_Account" },
            { "SLCKNUM", "Last_Check" },
            { "SLCKDAT", "Last_Check_Date" },
            { "STADD1", "To_Address_1" },
            { "STADD2", "To_Address_2" },
            { "STCITY", "To_City" },
            { "STSTATE", "To_State" },
            { "STZIP", "To_ZIP_Code" },
            { "SSTADD1", "Ship_To_Address_1" },
            { "SSTADD2", "Ship_To_Address_2" },
            { "SSTCITY", "Ship_To_City" },
            { "SSTSTAT", "Ship_To_State" },
            { "SSTZIP", "Ship_To_ZIP_Code" },
            { "SMSALP1", "Ordered_By" },
            { "SMSALP2", "Terms" },
            { "SMSALP3", "Ship_Via" },
            { "SMSALP4", "Free_on_Board" },
            { "SMSALP5", "Misc_Alpha_5" },
            { "SMSDAT1", "Delivery_Date" },
            { "SMSDAT2", "Misc_Date_2" },
            { "SMSDAT3", "Misc_Date_3" },
            { "SSCOPE", "Scope_of_Work" },
            { "SNOTFDT", "Startup_Notification_Date" },
            { "SSCHSD", "Scheduled_Start_Date" },
            { "SACTSD", "Actual_Start_Date" },
            { "SSCHCD", "Scheduled_Completion_Date" },
            { "SACTCD", "Actual_Completion_Date" },
            { "SWCPR", "Workers_Comp_Required" },
            { "SWCCO", "Workers_Comp_Company" },
            { "SWCPCY", "Workers_Comp_Policy" },
            { "SWCEFFD", "Workers_Comp_Eff_Date" },
            { "SWCEXPD", "Workers_Comp_Exp_Date" },
            { "SWCLIM", "Workers_Comp_Limit" },
            { "SWCRCVD", "Workers_Comp_Received" },
            { "SWCRECD", "Workers_Comp_Rec_Date" },
            { "SWCRECB", "Workers_Comp_Received_By" },
            { "SWCOVRD", "Workers_Comp_Override" },
            { "SATPR", "Automobile_Required" },
            { "SATCO", "Automobile_Company" },
            { "SATPCY", "Automobile_Policy" },
            { "SATEFFD", "Automobile_Effective_Date" },
            { "SATEXPD", "Automobile_Exp_Date" },
            { "SATLIM", "Automobile_Limit" },
            { "SATRCVD", "Automobile_Received" },
            { "SATRECD", "Automobile_Received_Date" },
            { "SATRECB", "Automobile_Received_By" },
            { "SATOVRD", "Automobile_Override" },
            { "SGLPR", "Gen_Liability_Required" },
            { "SGLCO", "General_Liability_Company" },
            { "SGLPCY", "General_Liability_Policy" },
            { "SGLEFFD", "Gen_Liability_Eff_Date" },
            { "SGLEXPD", "Gen_Liability_Exp_Date" },
            { "SGLLIM", "General_Liability_Limit" },
            { "SGLRCVD", "Gen_Liability_Received" },
            { "SGLRECD", "Gen_Liability_Rec_Date" },
            { "SGLRECB", "Gen_Liability_Received_By" },
            { "SGLOVRD", "Gen_Liability_Override" },
            { "SUMPR", "Umbrella_Required" },
            { "SUMCO", "Umbrella_Company" },
            { "SUMPCY", "Umbrella_Policy" },
            { "SUMEFFD", "Umbrella_Effective_Date" },
            { "SUMEXPD", "Umbrella_Expiration_Date" },
            { "SUMLIM", "Umbrella_Limit" },
            { "SUMRCVD", "Umbrella_Received" },
            { "SUMRECD", "Umbrella_Received_Date" },
            { "SUMRECB", "Umbrella_Received_By" },
            { "SUMOVRD", "Umbrella_Override" },
            { "SM1PR", "Custom_1_Required" },
            { "SM1CO", "Custom_1_Company" },
            { "SM1PCY", "Custom_1_Policy" },
            { "SM1EFFD", "Custom_1_Effective_Date" },
            { "SM1EXPD", "Custom_1_Expiration_Date" },
            { "SM1LIM", "Custom_1_Limit" },
            { "SM1RCVD", "Custom_1_Received" },
            { "SM1RECD", "Custom_1_Received_Date" },
            { "SM1RECB", "Custom_1_Received_By" },
            { "SM1OVRD", "Custom_1_Override" },
            { "SM2PR", "Custom_2_Required" },
            { "SM2CO", "Custom_2_Company" },
            { "SM2PCY", "Custom_2_Policy" },
            { "SM2EFFD", "Custom_2_Effective_Date" },
            { "SM2EXPD", "Custom_2_Expiration_Date" },
            { "SM2LIM", "Custom_2_Limit" },
            { "SM2RCVD", "Custom_2_Received" },
            { "SM2RECD", "Custom_2_Received_Date" },
            { "SM2RECB", "Custom_2_Received_By" },
            { "SM2OVRD", "Custom_2_Override" },
            { "SCVAP", "Company_Verbal_Approval" },
            { "SCISSBY", "Contract_Issued_By" },
            { "SCSGNBY", "Contract_Signed_By" },
            { "SCSGNDT", "Contract_Signed_Date" },
            { "SVVAPDT", "Vend_Verb_Apprvl_Due_Date" },
            { "SVVAPRC", "Vendor_Verbal_Apprvl_Rec" },
            { "SVVAP", "Vendor_Verbal_Approval" },
            { "SVVAPSB", "Vendor_Apprvl_Signed_By" },
            { "SVVAPSD", "Vendor_Apprvl_Signed_Date" },
            { "SCISSDT", "Cntrct_to_be_Issued_Date" },
            { "SCISS", "Contract_Issued" },
            { "SSGNCDT", "Signed_Contract_Due_Date" },
            { "SSGNCR", "Signed_Contract_Received" },
            { "SINSCDT", "Ins_Certificate_Due_Date" },
            { "SINSCR", "Ins_Certificate_Received" },
            { "SMSCCL1", "Misc_Checklst_1" },
            { "SMSCDT1", "Misc_Checklst_1_Date" },
            { "SMSCCL2", "Misc_Checklst_2" },
            { "SMSCDT2", "Misc_Checklst_2_Date" },
            { "SMSCCL3", "Misc_Checklst_3" },
            { "SMSCDT3", "Misc_Checklst_3_Date" },
            { "SMSCCL4", "Misc_Checklst_4" },
            { "SMSCDT4", "Misc_Checklst_4_Date" },
            { "SPRBREQ", "Performance_Bond_Req" },
            { "SPRBDDT", "Performance_Bond_Due_Date" },
            { "SPRBREC", "Performance_Bond_Rec" },
            { "SPRBAMT", "Performance_Bond_Amount" },
            { "SPRBSUR", "Performance_Bond_Surety" },
            { "SPRBCNT", "Performance_Bond_Contact" },
            { "SPRBPHN", "Performance_Bond_Phone" },
            { "SPMBREQ", "Payment_Bond_Required" },
            { "SPMBDDT", "Payment_Bond_Due_Date" },
            { "SPMBREC", "Payment_Bond_Received" },
            { "SPMBAMT", "Payment_Bond_Amount" },
            { "SPMBSUR", "Payment_Bond_Surety" },
            { "SPMBCNT", "Payment_Bond_Contact" },
            { "SPMBPHN", "Payment_Bond_Phone" },
            { "SDOCID", "Doc_ID" },
            { "SMSTRCA", "Master_Compliance_Approvl" },
            { "SCRLGDT", "Cert_Report_Last_Gen_Date" },
            { "SOSTAMP", "Operator_Stamp" },
            { "SRWID", "Row_ID" },
            { "SRWVR", "Row_Version" },
		};

        /// <summary>
        /// The delegate is stored without a null check. Only the rounding branches of SetField
        /// invoke it, so a mapper built with a null delegate reads and writes every other column
        /// normally and fails only when an amount column such as SAMT is set.
        /// </summary>
        public JCMCommitmentDataMapper(Func<string, FieldDef> getFieldDefDelegate)
        {
            _getFieldDefDelegate = getFieldDefDelegate;
        }

        /// <summary>
        /// Begin a bulk load of data.  Will do nothing unless dataObject's npm type
        /// implements INotifyLoadData, which it should not.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            // The as-cast yields null both for a null argument and for any object that does not
            // implement INotifyLoadData, so the notification is skipped instead of throwing.
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.BeginLoadData();
        }

        /// <summary>
        /// End a bulk load of data.  Will do nothing unless dataObject's npm type
        /// implements INotifyLoadData, which it should not.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            // Uses the same null-tolerant cast as BeginLoadData. The mapper keeps no record of
            // whether a load was begun, so matching each BeginLoadData with an EndLoadData on the
            // same object is up to the caller.
            var notifyLoadData = dataObject as INotifyLoadData;
            if (notifyLoadData != null)
                notifyLoadData.EndLoadData();
        }

        /// <summary>
        /// Returns the column names a caller reads or writes for one commitment record. The order
        /// follows FieldMappings, with SDSTAMP and STSTAMP inserted before SRWID. A new list is
        /// built on each call, so a caller may change the result without affecting later calls or
        /// the mapper.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // The list is filled by hand, not from FieldMappings, so a column added to the
            // dictionaries must also be added here to be reported, and to SetField and GetField to
            // be moved.
            List<string> fields = new List<string>();
            // SUB maps to the Commitment property. It is the only column of key 0 and the last
            // column of keys 1, 2, 20 and 31.
            fields.Add("SUB");
            fields.Add("STYPE");
            fields.Add("SDESC");
            fields.Add("SVENDOR");
            fields.Add("SDATE");
            fields.Add("SUPRICE");
            fields.Add("SJOB");
            fields.Add("SEXTRA");
            // SRETPCT, SITXAMT and SAMT, and SAPPRCO through SPCOAMC below, are the columns that
            // SetField rounds. The flags SRELACT through SPRNTED between them are unboxed as bool.
            fields.Add("SRETPCT");
            fields.Add("SITXAMT");
            fields.Add("SAMT");
            fields.Add("SRELACT");
            fields.Add("SCMMTED");
            fields.Add("SHOLD");
            fields.Add("SCLOSED");
            fields.Add("SPRNTED");
            fields.Add("SAPPRCO");
            fields.Add("SAPRTCO");
            fields.Add("SPENDCO");
            fields.Add("SPENTCO");
            fields.Add("SAMTINV");
            fields.Add("SAMTRET");
            fields.Add("SAMTPD");
            fields.Add("SCAMTC");
            fields.Add("SACOAMC");
            fields.Add("SPCOAMC");
            // SLINV and SLBANK are strings. SLCKNUM is a double stored without rounding. SLCKDAT
            // is a nullable date.
            fields.Add("SLINV");
            fields.Add("SLBANK");
            fields.Add("SLCKNUM");
            fields.Add("SLCKDAT");
            // The mailing block (STADD1 to STZIP) and the ship-to block (SSTADD1 to SSTZIP) hold
            // only string columns, each cast directly with no trimming or conversion.
            fields.Add("STADD1");
            fields.Add("STADD2");
            fields.Add("STCITY");
            fields.Add("STSTATE");
            fields.Add("STZIP");
            fields.Add("SSTADD1");
            fields.Add("SSTADD2");
            fields.Add("SSTCITY");
            fields.Add("SSTSTAT");
            fields.Add("SSTZIP");
            // SMSALP1 to SMSALP5 are strings exposed as Ordered_By, Terms, Ship_Via, Free_on_Board
            // and Misc_Alpha_5. SMSDAT1 to SMSDAT3 are nullable dates.
            fields.Add("SMSALP1");
            fields.Add("SMSALP2");
            fields.Add("SMSALP3");
            fields.Add("SMSALP4");
            fields.Add("SMSALP5");
            fields.Add("SMSDAT1");
            fields.Add("SMSDAT2");
            fields.Add("SMSDAT3");
            fields.Add("SSCOPE");
            fields.Add("SNOTFDT");
            fields.Add("SSCHSD");
            fields.Add("SACTSD");
            fields.Add("SSCHCD");
            fields.Add("SACTCD");
            // Each insurance block (SWC, SAT, SGL, SUM, SM1, SM2) has the same ten columns in the
            // same order: required flag, company, policy, effective date, expiry date, limit,
            // received flag, received date, received-by and override flag.
            fields.Add("SWCPR");
            fields.Add("SWCCO");
            fields.Add("SWCPCY");
            fields.Add("SWCEFFD");
            fields.Add("SWCEXPD");
            fields.Add("SWCLIM");
            fields.Add("SWCRCVD");
            fields.Add("SWCRECD");
            fields.Add("SWCRECB");
            fields.Add("SWCOVRD");
            fields.Add("SATPR");
            fields.Add("SATCO");
            fields.Add("SATPCY");
            fields.Add("SATEFFD");
            fields.Add("SATEXPD");
            fields.Add("SATLIM");
            fields.Add("SATRCVD");
            fields.Add("SATRECD");
            fields.Add("SATRECB");
            fields.Add("SATOVRD");
            fields.Add("SGLPR");
            fields.Add("SGLCO");
            fields.Add("SGLPCY");
            fields.Add("SGLEFFD");
            fields.Add("SGLEXPD");
            fields.Add("SGLLIM");
            fields.Add("SGLRCVD");
            fields.Add("SGLRECD");
            fields.Add("SGLRECB");
            fields.Add("SGLOVRD");
            fields.Add("SUMPR");
            fields.Add("SUMCO");
            fields.Add("SUMPCY");
            fields.Add("SUMEFFD");
            fields.Add("SUMEXPD");
            fields.Add("SUMLIM");
            fields.Add("SUMRCVD");
            fields.Add("SUMRECD");
            fields.Add("SUMRECB");
            fields.Add("SUMOVRD");
            fields.Add("SM1PR");
            fields.Add("SM1CO");
            fields.Add("SM1PCY");
            fields.Add("SM1EFFD");
            fields.Add("SM1EXPD");
            fields.Add("SM1LIM");
            fields.Add("SM1RCVD");
            fields.Add("SM1RECD");
            fields.Add("SM1RECB");
            fields.Add("SM1OVRD");
            fields.Add("SM2PR");
            fields.Add("SM2CO");
            fields.Add("SM2PCY");
            fields.Add("SM2EFFD");
            fields.Add("SM2EXPD");
            fields.Add("SM2LIM");
            fields.Add("SM2RCVD");
            fields.Add("SM2RECD");
            fields.Add("SM2RECB");
            fields.Add("SM2OVRD");
            // The contract and vendor approval columns mix strings, flags and nullable dates.
            // SVVAPRC is the only flag among the vendor approval columns.
            fields.Add("SCVAP");
            fields.Add("SCISSBY");
            fields.Add("SCSGNBY");
            fields.Add("SCSGNDT");
            fields.Add("SVVAPDT");
            fields.Add("SVVAPRC");
            fields.Add("SVVAP");
            fields.Add("SVVAPSB");
            fields.Add("SVVAPSD");
            fields.Add("SCISSDT");
            fields.Add("SCISS");
            fields.Add("SSGNCDT");
            fields.Add("SSGNCR");
            fields.Add("SINSCDT");
            fields.Add("SINSCR");
            // The four checklist pairs each hold a bool flag followed by its nullable date.
            fields.Add("SMSCCL1");
            fields.Add("SMSCDT1");
            fields.Add("SMSCCL2");
            fields.Add("SMSCDT2");
            fields.Add("SMSCCL3");
            fields.Add("SMSCDT3");
            fields.Add("SMSCCL4");
            fields.Add("SMSCDT4");
            // The two bond blocks share one layout: required flag, due date, received flag,
            // amount, surety, contact and phone. Only SPRBAMT and SPMBAMT in them are rounded by
            // SetField.
            fields.Add("SPRBREQ");
            fields.Add("SPRBDDT");
            fields.Add("SPRBREC");
            fields.Add("SPRBAMT");
            fields.Add("SPRBSUR");
            fields.Add("SPRBCNT");
            fields.Add("SPRBPHN");
            fields.Add("SPMBREQ");
            fields.Add("SPMBDDT");
            fields.Add("SPMBREC");
            fields.Add("SPMBAMT");
            fields.Add("SPMBSUR");
            fields.Add("SPMBCNT");
            fields.Add("SPMBPHN");
            fields.Add("SDOCID");
            fields.Add("SMSTRCA");
            fields.Add("SCRLGDT");
            fields.Add("SOSTAMP");
            // SDSTAMP and STSTAMP carry the date half and the time half of the single
            // DateTimeStamp property. Because neither has an entry in FieldMappings,
            // GetFieldMapping cannot produce them from a property name.
            fields.Add("SDSTAMP");
            fields.Add("STSTAMP");
            // SRWID and SRWVR close the list. They are the single-column keys 77 and 78.
            fields.Add("SRWID");
            fields.Add("SRWVR");
            return fields;
        }

        /// <summary>
        /// Returns the columns of index keyNum, leading column first. Only 0, 1, 2, 20, 25, 31, 77
        /// and 78 are defined, and every multi-column key ends with SUB. Each defined key adds at
        /// least one column, so the method never returns an empty list.
        /// </summary>
        public IEnumerable<string> GetKeyFields(int keyNum)
        {
            // A fresh list per call, so a caller can change the returned key without affecting
            // other calls.
            List<string> keyFields = new List<string>();
            switch (keyNum)
            {
                // Key 0 is SUB alone.
                case 0:
                    keyFields.Add("SUB");
                    break;
                // Key 1 orders by job, then extra, then commitment, so rows with the same job and
                // extra are ordered by SUB.
                case 1:
                    keyFields.Add("SJOB");
                    keyFields.Add("SEXTRA");
                    keyFields.Add("SUB");
                    break;
                // Key 2 orders by vendor, then commitment.
                case 2:
                    keyFields.Add("SVENDOR");
                    keyFields.Add("SUB");
                    break;
                // Key 20 orders by commitment type, which SetField unboxes as a short, then by
                // commitment.
                case 20:
                    keyFields.Add("STYPE");
                    keyFields.Add("SUB");
                    break;
                // Key 25 is SDOCID alone, the column that SetField stores as an unrounded double.
                case 25:
                    keyFields.Add("SDOCID");
                    break;
                // Key 31 leads with job, then the bool columns SCLOSED and SCMMTED, then SUB.
                // Within one job, rows are grouped by those two flags before the commitment name.
                case 31:
                    keyFields.Add("SJOB");
                    keyFields.Add("SCLOSED");
                    keyFields.Add("SCMMTED");
                    keyFields.Add("SUB");
                    break;
				// Keys 77 and 78 each hold one row-level column: row id and row version.
				case 77:
					keyFields.Add("SRWID");
					break;
                case 78:
                    keyFields.Add("SRWVR");
                    break;
                // Any number not listed above, such as 3 or 21, throws NotImplementedException
                // before a list is returned.
                default:
                    throw new NotImplementedException();
            }

            return keyFields;
        }

        /// <summary>
        /// Sets the field on the given data object.dataObject will be an instance of NPMTYPE
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // A null dataObject, or one of another type, leaves entity null. The method then
            // returns without setting anything or throwing.
            JCMCommitment entity = dataObject as JCMCommitment;
            // Holds the decimal count fetched for each amount column. Each rounding branch
            // overwrites the initial 0 before using it, and no other branch reads it.
            int numericDecimalPlaces = 0;
            if (entity != null)
            {
                // Column names match by exact, case-sensitive comparison. A name that matches no
                // case is ignored silently, so a misspelled column leaves the entity unchanged.
                switch (fieldName)
				{
                    // String columns use a direct cast. A null value passes through as null, but
                    // DBNull or any non-string value throws InvalidCastException.
                    case "SUB":
						entity.Commitment = (string)value;
						break;
                    // The unboxing cast needs a boxed short exactly. A boxed int holding the same
                    // number throws InvalidCastException, and null throws NullReferenceException.
                    case "STYPE":
						entity.Commitment_Type = (short)value;
						break;
                    case "SDESC":
						entity.Description = (string)value;
						break;
                    case "SVENDOR":
						entity.Vendor = (string)value;
						break;
                    // Nullable date columns treat DBNull as "no date" and store null. A plain null
                    // also becomes null through the nullable cast, and any other value must be a
                    // boxed DateTime.
                    case "SDATE":
						entity.Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    // Flag columns need a boxed bool. Null throws NullReferenceException and any
                    // other type throws InvalidCastException.
                    case "SUPRICE":
						entity.Unit_Price_Commitment = (bool)value;
						break;
                    case "SJOB":
						entity.Job = (string)value;
						break;
                    case "SEXTRA":
						entity.Extra = (string)value;
						break;
                    // Amounts are rounded on the way in. The column name is turned back into its
                    // property name through ReverseFieldMappings, the delegate returns that
                    // field's definition, and its NumericDecimalPlaces sets the rounding. With 2
                    // places, an incoming 10.126 is stored as 10.13.
                    case "SRETPCT":
                        // The dictionary indexer throws KeyNotFoundException for a missing key.
                        // Each column that reaches a rounding branch has an entry, for example
                        // SRETPCT maps to Retainage_Percent.
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						// The incoming value must already be a boxed double before rounding. The
						// rounded result is cast back to double for the property.
						entity.Retainage_Percent = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SITXAMT":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Tax = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    // The field-definition lookup runs on every call to a rounding branch rather
                    // than once per mapper, so each set of SAMT invokes the delegate again.
                    case "SAMT":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Amount = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SRELACT":
						entity.Release_to_Accounting = (bool)value;
						break;
                    case "SCMMTED":
						entity.Committed_to_JC = (bool)value;
						break;
                    case "SHOLD":
						entity.On_Hold = (bool)value;
						break;
                    case "SCLOSED":
						entity.Closed = (bool)value;
						break;
                    case "SPRNTED":
						entity.Printed = (bool)value;
						break;
                    // The approved and pending change-order amounts and taxes, and the invoiced,
                    // retained, paid and cancelled totals that follow, all go through the same
                    // lookup-and-round steps.
                    case "SAPPRCO":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Approved_Commitment_CO_Amount = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SAPRTCO":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Approved_Commitment_CO_Tax_Amount = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SPENDCO":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Pending_Commitment_CO_Amount = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SPENTCO":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Pending_Commitment_CO_Tax_Amount = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SAMTINV":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Amount_Invoiced = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SAMTRET":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Amount_Being_Retained = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SAMTPD":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Amount_Paid = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SCAMTC":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Contract_Amount_Cancelled = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SACOAMC":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Approved_Commitment_CO_Cancelled = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SPCOAMC":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Pending_Commitment_CO_Cancelled = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SLINV":
						entity.Last_Invoice = (string)value;
						break;
                    case "SLBANK":
						entity.Last_Bank_Account = (string)value;
						break;
                    // SLCKNUM is unboxed as a double and stored exactly as received, with no
                    // decimal lookup.
                    case "SLCKNUM":
						entity.Last_Check = (double)value;
						break;
                    case "SLCKDAT":
						entity.Last_Check_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "STADD1":
						entity.To_Address_1 = (string)value;
						break;
                    case "STADD2":
						entity.To_Address_2 = (string)value;
						break;
                    case "STCITY":
						entity.To_City = (string)value;
						break;
                    case "STSTATE":
						entity.To_State = (string)value;
						break;
                    case "STZIP":
						entity.To_ZIP_Code = (string)value;
						break;
                    case "SSTADD1":
						entity.Ship_To_Address_1 = (string)value;
						break;
                    case "SSTADD2":
						entity.Ship_To_Address_2 = (string)value;
						break;
                    case "SSTCITY":
						entity.Ship_To_City = (string)value;
						break;
                    case "SSTSTAT":
						entity.Ship_To_State = (string)value;
						break;
                    case "SSTZIP":
						entity.Ship_To_ZIP_Code = (string)value;
						break;
                    case "SMSALP1":
						entity.Ordered_By = (string)value;
						break;
                    case "SMSALP2":
						entity.Terms = (string)value;
						break;
                    case "SMSALP3":
						entity.Ship_Via = (string)value;
						break;
                    case "SMSALP4":
						entity.Free_on_Board = (string)value;
						break;
                    case "SMSALP5":
						entity.Misc_Alpha_5 = (string)value;
						break;
                    case "SMSDAT1":
						entity.Delivery_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SMSDAT2":
						entity.Misc_Date_2 = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SMSDAT3":
						entity.Misc_Date_3 = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SSCOPE":
						entity.Scope_of_Work = (string)value;
						break;
                    case "SNOTFDT":
						entity.Startup_Notification_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SSCHSD":
						entity.Scheduled_Start_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SACTSD":
						entity.Actual_Start_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SSCHCD":
						entity.Scheduled_Completion_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SACTCD":
						entity.Actual_Completion_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    // The workers' compensation block shows the pattern repeated for each
                    // insurance block: flags unboxed as bool, names and policies cast as string,
                    // and dates converted with the DBNull check.
                    case "SWCPR":
						entity.Workers_Comp_Required = (bool)value;
						break;
                    case "SWCCO":
						entity.Workers_Comp_Company = (string)value;
						break;
                    case "SWCPCY":
						entity.Workers_Comp_Policy = (string)value;
						break;
                    case "SWCEFFD":
						entity.Workers_Comp_Eff_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SWCEXPD":
						entity.Workers_Comp_Exp_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    // Insurance limits are doubles too, but unlike amounts they are stored without
                    // looking up decimal places, so a value like 10.126 stays 10.126.
                    case "SWCLIM":
						entity.Workers_Comp_Limit = (double)value;
						break;
                    case "SWCRCVD":
						entity.Workers_Comp_Received = (bool)value;
						break;
                    case "SWCRECD":
						entity.Workers_Comp_Rec_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SWCRECB":
						entity.Workers_Comp_Received_By = (string)value;
						break;
                    case "SWCOVRD":
						entity.Workers_Comp_Override = (bool)value;
						break;
                    case "SATPR":
						entity.Automobile_Required = (bool)value;
						break;
                    case "SATCO":
						entity.Automobile_Company = (string)value;
						break;
                    case "SATPCY":
						entity.Automobile_Policy = (string)value;
						break;
                    case "SATEFFD":
						entity.Automobile_Effective_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SATEXPD":
						entity.Automobile_Exp_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SATLIM":
						entity.Automobile_Limit = (double)value;
						break;
                    case "SATRCVD":
						entity.Automobile_Received = (bool)value;
						break;
                    case "SATRECD":
						entity.Automobile_Received_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SATRECB":
						entity.Automobile_Received_By = (string)value;
						break;
                    case "SATOVRD":
						entity.Automobile_Override = (bool)value;
						break;
                    case "SGLPR":
						entity.Gen_Liability_Required = (bool)value;
						break;
                    case "SGLCO":
						entity.General_Liability_Company = (string)value;
						break;
                    case "SGLPCY":
						entity.General_Liability_Policy = (string)value;
						break;
                    case "SGLEFFD":
						entity.Gen_Liability_Eff_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SGLEXPD":
						entity.Gen_Liability_Exp_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SGLLIM":
						entity.General_Liability_Limit = (double)value;
						break;
                    case "SGLRCVD":
						entity.Gen_Liability_Received = (bool)value;
						break;
                    case "SGLRECD":
						entity.Gen_Liability_Rec_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SGLRECB":
						entity.Gen_Liability_Received_By = (string)value;
						break;
                    case "SGLOVRD":
						entity.Gen_Liability_Override = (bool)value;
						break;
                    case "SUMPR":
						entity.Umbrella_Required = (bool)value;
						break;
                    case "SUMCO":
						entity.Umbrella_Company = (string)value;
						break;
                    case "SUMPCY":
						entity.Umbrella_Policy = (string)value;
						break;
                    case "SUMEFFD":
						entity.Umbrella_Effective_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SUMEXPD":
						entity.Umbrella_Expiration_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SUMLIM":
						entity.Umbrella_Limit = (double)value;
						break;
                    case "SUMRCVD":
						entity.Umbrella_Received = (bool)value;
						break;
                    case "SUMRECD":
						entity.Umbrella_Received_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SUMRECB":
						entity.Umbrella_Received_By = (string)value;
						break;
                    case "SUMOVRD":
						entity.Umbrella_Override = (bool)value;
						break;
                    case "SM1PR":
						entity.Custom_1_Required = (bool)value;
						break;
                    case "SM1CO":
						entity.Custom_1_Company = (string)value;
						break;
                    case "SM1PCY":
						entity.Custom_1_Policy = (string)value;
						break;
                    case "SM1EFFD":
						entity.Custom_1_Effective_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SM1EXPD":
						entity.Custom_1_Expiration_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SM1LIM":
						entity.Custom_1_Limit = (double)value;
						break;
                    case "SM1RCVD":
						entity.Custom_1_Received = (bool)value;
						break;
                    case "SM1RECD":
						entity.Custom_1_Received_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SM1RECB":
						entity.Custom_1_Received_By = (string)value;
						break;
                    case "SM1OVRD":
						entity.Custom_1_Override = (bool)value;
						break;
                    case "SM2PR":
						entity.Custom_2_Required = (bool)value;
						break;
                    case "SM2CO":
						entity.Custom_2_Company = (string)value;
						break;
                    case "SM2PCY":
						entity.Custom_2_Policy = (string)value;
						break;
                    case "SM2EFFD":
						entity.Custom_2_Effective_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SM2EXPD":
						entity.Custom_2_Expiration_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SM2LIM":
						entity.Custom_2_Limit = (double)value;
						break;
                    case "SM2RCVD":
						entity.Custom_2_Received = (bool)value;
						break;
                    case "SM2RECD":
						entity.Custom_2_Received_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SM2RECB":
						entity.Custom_2_Received_By = (string)value;
						break;
                    case "SM2OVRD":
						entity.Custom_2_Override = (bool)value;
						break;
                    // SCVAP is a string, not a flag, even though the similar vendor column SVVAPRC
                    // further down is a bool.
                    case "SCVAP":
						entity.Company_Verbal_Approval = (string)value;
						break;
                    case "SCISSBY":
						entity.Contract_Issued_By = (string)value;
						break;
                    case "SCSGNBY":
						entity.Contract_Signed_By = (string)value;
						break;
                    case "SCSGNDT":
						entity.Contract_Signed_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SVVAPDT":
						entity.Vend_Verb_Apprvl_Due_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SVVAPRC":
						entity.Vendor_Verbal_Apprvl_Rec = (bool)value;
						break;
                    case "SVVAP":
						entity.Vendor_Verbal_Approval = (string)value;
						break;
                    case "SVVAPSB":
						entity.Vendor_Apprvl_Signed_By = (string)value;
						break;
                    case "SVVAPSD":
						entity.Vendor_Apprvl_Signed_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SCISSDT":
						entity.Cntrct_to_be_Issued_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SCISS":
						entity.Contract_Issued = (bool)value;
						break;
                    case "SSGNCDT":
						entity.Signed_Contract_Due_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SSGNCR":
						entity.Signed_Contract_Received = (bool)value;
						break;
                    case "SINSCDT":
						entity.Ins_Certificate_Due_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SINSCR":
						entity.Ins_Certificate_Received = (bool)value;
						break;
                    case "SMSCCL1":
						entity.Misc_Checklst_1 = (bool)value;
						break;
                    case "SMSCDT1":
						entity.Misc_Checklst_1_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SMSCCL2":
						entity.Misc_Checklst_2 = (bool)value;
						break;
                    case "SMSCDT2":
						entity.Misc_Checklst_2_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SMSCCL3":
						entity.Misc_Checklst_3 = (bool)value;
						break;
                    case "SMSCDT3":
						entity.Misc_Checklst_3_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SMSCCL4":
						entity.Misc_Checklst_4 = (bool)value;
						break;
                    case "SMSCDT4":
						entity.Misc_Checklst_4_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SPRBREQ":
						entity.Performance_Bond_Req = (bool)value;
						break;
                    case "SPRBDDT":
						entity.Performance_Bond_Due_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SPRBREC":
						entity.Performance_Bond_Rec = (bool)value;
						break;
                    // The two bond amounts are the only rounded columns outside the commitment
                    // totals near the top of the switch.
                    case "SPRBAMT":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Performance_Bond_Amount = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SPRBSUR":
						entity.Performance_Bond_Surety = (string)value;
						break;
                    case "SPRBCNT":
						entity.Performance_Bond_Contact = (string)value;
						break;
                    case "SPRBPHN":
						entity.Performance_Bond_Phone = (string)value;
						break;
                    case "SPMBREQ":
						entity.Payment_Bond_Required = (bool)value;
						break;
                    case "SPMBDDT":
						entity.Payment_Bond_Due_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SPMBREC":
						entity.Payment_Bond_Received = (bool)value;
						break;
                    case "SPMBAMT":
                        numericDecimalPlaces = _getFieldDefDelegate(ReverseFieldMappings[fieldName]).NumericDecimalPlaces;
						entity.Payment_Bond_Amount = (double)AcctgMath.Round((double)value, numericDecimalPlaces);
						break;
                    case "SPMBSUR":
						entity.Payment_Bond_Surety = (string)value;
						break;
                    case "SPMBCNT":
						entity.Payment_Bond_Contact = (string)value;
						break;
                    case "SPMBPHN":
						entity.Payment_Bond_Phone = (string)value;
						break;
                    // SDOCID, the column of key 25, is unboxed as a double with no rounding.
                    case "SDOCID":
						entity.Doc_ID = (double)value;
						break;
                    case "SMSTRCA":
						entity.Master_Compliance_Approvl = (bool)value;
						break;
                    case "SCRLGDT":
						entity.Cert_Report_Last_Gen_Date = (value is System.DBNull ? null : (DateTime?)value);
						break;
                    case "SOSTAMP":
						entity.Operator_Stamp = (string)value;
						break;
                    // SDSTAMP carries only the date half of DateTimeStamp. Its year, month and day
                    // replace the stamp's date, while the stamp's current hour, minute and second
                    // stay. With the stamp at 14:05:09 and SDSTAMP holding another day, the result
                    // is that other day at 14:05:09.
                    case "SDSTAMP":
						// Both stamp columns need a boxed DateTime. Unlike the nullable date
						// columns, DBNull is not accepted here and throws InvalidCastException.
						var sDSTAMPTemp = (DateTime)value;
						// Rebuilding the value through the six-part DateTime constructor drops any
						// milliseconds and leaves the Kind as Unspecified.
						entity.DateTimeStamp = new DateTime(sDSTAMPTemp.Year, sDSTAMPTemp.Month, sDSTAMPTemp.Day, entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
						break;
                    // STSTAMP is the mirror case: its hour, minute and second replace the stamp's
                    // time, and the stamp's date stays. Because each branch keeps the other half,
                    // setting both columns in either order gives the date from SDSTAMP and the
                    // time from STSTAMP.
                    case "STSTAMP":
						var sTSTAMPTemp = (DateTime)value;
						entity.DateTimeStamp = new DateTime(entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day, sTSTAMPTemp.Hour, sTSTAMPTemp.Minute, sTSTAMPTemp.Second);
						break;
                    // Row id and row version are cast as strings. They are the columns of keys 77
                    // and 78.
                    case "SRWID":
						entity.Row_ID = (string)value;
						break;
                    case "SRWVR":
						entity.Row_Version = (string)value;
						break;
                }
            }
        }

        /// <summary>
        /// Gets the field on the given data object.  
        ///  - dataObject will be an instance of NPMTYPE
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            // Uses the same type test as SetField. For a null or foreign object the switch is
            // skipped and null is returned.
            JCMCommitment entity = dataObject as JCMCommitment;
            // Starts as null, so an unmatched column name also returns null. A caller cannot tell
            // this apart from a property that really holds null.
            object value = null;
            if (entity != null)
            {
                // Values come back as stored, with no rounding or type conversion. Value types are
                // boxed, so a caller unboxing them must use the exact type, for example short for
                // STYPE and double for SAMT.
                switch (fieldName)
                {
                    case "SUB":
                        value = entity.Commitment;
                        break;
                    // Returned as a boxed short, the same type SetField requires for this column,
                    // so a value read here can be fed straight back.
                    case "STYPE":
                        value = entity.Commitment_Type;
                        break;
                    case "SDESC":
                        value = entity.Description;
                        break;
                    case "SVENDOR":
                        value = entity.Vendor;
                        break;
                    // A nullable date with no value boxes to a plain null, not DBNull. If passed
                    // back to SetField it still clears the date, because SetField's nullable cast
                    // also accepts null.
                    case "SDATE":
                        value = entity.Date;
                        break;
                    case "SUPRICE":
                        value = entity.Unit_Price_Commitment;
                        break;
                    case "SJOB":
                        value = entity.Job;
                        break;
                    case "SEXTRA":
                        value = entity.Extra;
                        break;
                    // GetField does not round. An amount placed on the entity other than through
                    // SetField comes back with whatever decimals it has.
                    case "SRETPCT":
                        value = entity.Retainage_Percent;
                        break;
                    case "SITXAMT":
                        value = entity.Tax;
                        break;
                    case "SAMT":
                        value = entity.Amount;
                        break;
                    case "SRELACT":
                        value = entity.Release_to_Accounting;
                        break;
                    case "SCMMTED":
                        value = entity.Committed_to_JC;
                        break;
                    case "SHOLD":
                        value = entity.On_Hold;
                        break;
                    case "SCLOSED":
                        value = entity.Closed;
                        break;
                    case "SPRNTED":
                        value = entity.Printed;
                        break;
                    case "SAPPRCO":
                        value = entity.Approved_Commitment_CO_Amount;
                        break;
                    case "SAPRTCO":
                        value = entity.Approved_Commitment_CO_Tax_Amount;
                        break;
                    case "SPENDCO":
                        value = entity.Pending_Commitment_CO_Amount;
                        break;
                    case "SPENTCO":
                        value = entity.Pending_Commitment_CO_Tax_Amount;
                        break;
                    case "SAMTINV":
                        value = entity.Amount_Invoiced;
                        break;
                    case "SAMTRET":
                        value = entity.Amount_Being_Retained;
                        break;
                    case "SAMTPD":
                        value = entity.Amount_Paid;
                        break;
                    case "SCAMTC":
                        value = entity.Contract_Amount_Cancelled;
                        break;
                    case "SACOAMC":
                        value = entity.Approved_Commitment_CO_Cancelled;
                        break;
                    case "SPCOAMC":
                        value = entity.Pending_Commitment_CO_Cancelled;
                        break;
                    case "SLINV":
                        value = entity.Last_Invoice;
                        break;
                    case "SLBANK":
                        value = entity.Last_Bank_Account;
                        break;
                    // SLCKNUM comes back as a boxed double, matching the cast SetField uses for
                    // it.
                    case "SLCKNUM":
                        value = entity.Last_Check;
                        break;
                    case "SLCKDAT":
                        value = entity.Last_Check_Date;
                        break;
                    case "STADD1":
                        value = entity.To_Address_1;
                        break;
                    case "STADD2":
                        value = entity.To_Address_2;
                        break;
                    case "STCITY":
                        value = entity.To_City;
                        break;
                    case "STSTATE":
                        value = entity.To_State;
                        break;
                    case "STZIP":
                        value = entity.To_ZIP_Code;
                        break;
                    case "SSTADD1":
                        value = entity.Ship_To_Address_1;
                        break;
                    case "SSTADD2":
                        value = entity.Ship_To_Address_2;
                        break;
                    case "SSTCITY":
                        value = entity.Ship_To_City;
                        break;
                    case "SSTSTAT":
                        value = entity.Ship_To_State;
                        break;
                    case "SSTZIP":
                        value = entity.Ship_To_ZIP_Code;
                        break;
                    case "SMSALP1":
                        value = entity.Ordered_By;
                        break;
                    case "SMSALP2":
                        value = entity.Terms;
                        break;
                    case "SMSALP3":
                        value = entity.Ship_Via;
                        break;
                    case "SMSALP4":
                        value = entity.Free_on_Board;
                        break;
                    case "SMSALP5":
                        value = entity.Misc_Alpha_5;
                        break;
                    case "SMSDAT1":
                        value = entity.Delivery_Date;
                        break;
                    case "SMSDAT2":
                        value = entity.Misc_Date_2;
                        break;
                    case "SMSDAT3":
                        value = entity.Misc_Date_3;
                        break;
                    case "SSCOPE":
                        value = entity.Scope_of_Work;
                        break;
                    case "SNOTFDT":
                        value = entity.Startup_Notification_Date;
                        break;
                    case "SSCHSD":
                        value = entity.Scheduled_Start_Date;
                        break;
                    case "SACTSD":
                        value = entity.Actual_Start_Date;
                        break;
                    case "SSCHCD":
                        value = entity.Scheduled_Completion_Date;
                        break;
                    case "SACTCD":
                        value = entity.Actual_Completion_Date;
                        break;
                    case "SWCPR":
                        value = entity.Workers_Comp_Required;
                        break;
                    case "SWCCO":
                        value = entity.Workers_Comp_Company;
                        break;
                    case "SWCPCY":
                        value = entity.Workers_Comp_Policy;
                        break;
                    case "SWCEFFD":
                        value = entity.Workers_Comp_Eff_Date;
                        break;
                    case "SWCEXPD":
                        value = entity.Workers_Comp_Exp_Date;
                        break;
                    // Limits come back as boxed doubles, matching the unboxing SetField performs
                    // for them.
                    case "SWCLIM":
                        value = entity.Workers_Comp_Limit;
                        break;
                    case "SWCRCVD":
                        value = entity.Workers_Comp_Received;
                        break;
                    case "SWCRECD":
                        value = entity.Workers_Comp_Rec_Date;
                        break;
                    case "SWCRECB":
                        value = entity.Workers_Comp_Received_By;
                        break;
                    case "SWCOVRD":
                        value = entity.Workers_Comp_Override;
                        break;
                    case "SATPR":
                        value = entity.Automobile_Required;
                        break;
                    case "SATCO":
                        value = entity.Automobile_Company;
                        break;
                    case "SATPCY":
                        value = entity.Automobile_Policy;
                        break;
                    case "SATEFFD":
                        value = entity.Automobile_Effective_Date;
                        break;
                    case "SATEXPD":
                        value = entity.Automobile_Exp_Date;
                        break;
                    case "SATLIM":
                        value = entity.Automobile_Limit;
                        break;
                    case "SATRCVD":
                        value = entity.Automobile_Received;
                        break;
                    case "SATRECD":
                        value = entity.Automobile_Received_Date;
                        break;
                    case "SATRECB":
                        value = entity.Automobile_Received_By;
                        break;
                    case "SATOVRD":
                        value = entity.Automobile_Override;
                        break;
                    case "SGLPR":
                        value = entity.Gen_Liability_Required;
                        break;
                    case "SGLCO":
                        value = entity.General_Liability_Company;
                        break;
                    case "SGLPCY":
                        value = entity.General_Liability_Policy;
                        break;
                    case "SGLEFFD":
                        value = entity.Gen_Liability_Eff_Date;
                        break;
                    case "SGLEXPD":
                        value = entity.Gen_Liability_Exp_Date;
                        break;
                    case "SGLLIM":
                        value = entity.General_Liability_Limit;
                        break;
                    case "SGLRCVD":
                        value = entity.Gen_Liability_Received;
                        break;
                    case "SGLRECD":
                        value = entity.Gen_Liability_Rec_Date;
                        break;
                    case "SGLRECB":
                        value = entity.Gen_Liability_Received_By;
                        break;
                    case "SGLOVRD":
                        value = entity.Gen_Liability_Override;
                        break;
                    case "SUMPR":
                        value = entity.Umbrella_Required;
                        break;
                    case "SUMCO":
                        value = entity.Umbrella_Company;
                        break;
                    case "SUMPCY":
                        value = entity.Umbrella_Policy;
                        break;
                    case "SUMEFFD":
                        value = entity.Umbrella_Effective_Date;
                        break;
                    case "SUMEXPD":
                        value = entity.Umbrella_Expiration_Date;
                        break;
                    case "SUMLIM":
                        value = entity.Umbrella_Limit;
                        break;
                    case "SUMRCVD":
                        value = entity.Umbrella_Received;
                        break;
                    case "SUMRECD":
                        value = entity.Umbrella_Received_Date;
                        break;
                    case "SUMRECB":
                        value = entity.Umbrella_Received_By;
                        break;
                    case "SUMOVRD":
                        value = entity.Umbrella_Override;
                        break;
                    case "SM1PR":
                        value = entity.Custom_1_Required;
                        break;
                    case "SM1CO":
                        value = entity.Custom_1_Company;
                        break;
                    case "SM1PCY":
                        value = entity.Custom_1_Policy;
                        break;
                    case "SM1EFFD":
                        value = entity.Custom_1_Effective_Date;
                        break;
                    case "SM1EXPD":
                        value = entity.Custom_1_Expiration_Date;
                        break;
                    case "SM1LIM":
                        value = entity.Custom_1_Limit;
                        break;
                    case "SM1RCVD":
                        value = entity.Custom_1_Received;
                        break;
                    case "SM1RECD":
                        value = entity.Custom_1_Received_Date;
                        break;
                    case "SM1RECB":
                        value = entity.Custom_1_Received_By;
                        break;
                    case "SM1OVRD":
                        value = entity.Custom_1_Override;
                        break;
                    case "SM2PR":
                        value = entity.Custom_2_Required;
                        break;
                    case "SM2CO":
                        value = entity.Custom_2_Company;
                        break;
                    case "SM2PCY":
                        value = entity.Custom_2_Policy;
                        break;
                    case "SM2EFFD":
                        value = entity.Custom_2_Effective_Date;
                        break;
                    case "SM2EXPD":
                        value = entity.Custom_2_Expiration_Date;
                        break;
                    case "SM2LIM":
                        value = entity.Custom_2_Limit;
                        break;
                    case "SM2RCVD":
                        value = entity.Custom_2_Received;
                        break;
                    case "SM2RECD":
                        value = entity.Custom_2_Received_Date;
                        break;
                    case "SM2RECB":
                        value = entity.Custom_2_Received_By;
                        break;
                    case "SM2OVRD":
                        value = entity.Custom_2_Override;
                        break;
                    case "SCVAP":
                        value = entity.Company_Verbal_Approval;
                        break;
                    case "SCISSBY":
                        value = entity.Contract_Issued_By;
                        break;
                    case "SCSGNBY":
                        value = entity.Contract_Signed_By;
                        break;
                    case "SCSGNDT":
                        value = entity.Contract_Signed_Date;
                        break;
                    case "SVVAPDT":
                        value = entity.Vend_Verb_Apprvl_Due_Date;
                        break;
                    case "SVVAPRC":
                        value = entity.Vendor_Verbal_Apprvl_Rec;
                        break;
                    case "SVVAP":
                        value = entity.Vendor_Verbal_Approval;
                        break;
                    case "SVVAPSB":
                        value = entity.Vendor_Apprvl_Signed_By;
                        break;
                    case "SVVAPSD":
                        value = entity.Vendor_Apprvl_Signed_Date;
                        break;
                    case "SCISSDT":
                        value = entity.Cntrct_to_be_Issued_Date;
                        break;
                    case "SCISS":
                        value = entity.Contract_Issued;
                        break;
                    case "SSGNCDT":
                        value = entity.Signed_Contract_Due_Date;
                        break;
                    case "SSGNCR":
                        value = entity.Signed_Contract_Received;
                        break;
                    case "SINSCDT":
                        value = entity.Ins_Certificate_Due_Date;
                        break;
                    case "SINSCR":
                        value = entity.Ins_Certificate_Received;
                        break;
                    case "SMSCCL1":
                        value = entity.Misc_Checklst_1;
                        break;
                    case "SMSCDT1":
                        value = entity.Misc_Checklst_1_Date;
                        break;
                    case "SMSCCL2":
                        value = entity.Misc_Checklst_2;
                        break;
                    case "SMSCDT2":
                        value = entity.Misc_Checklst_2_Date;
                        break;
                    case "SMSCCL3":
                        value = entity.Misc_Checklst_3;
                        break;
                    case "SMSCDT3":
                        value = entity.Misc_Checklst_3_Date;
                        break;
                    case "SMSCCL4":
                        value = entity.Misc_Checklst_4;
                        break;
                    case "SMSCDT4":
                        value = entity.Misc_Checklst_4_Date;
                        break;
                    case "SPRBREQ":
                        value = entity.Performance_Bond_Req;
                        break;
                    case "SPRBDDT":
                        value = entity.Performance_Bond_Due_Date;
                        break;
                    case "SPRBREC":
                        value = entity.Performance_Bond_Rec;
                        break;
                    case "SPRBAMT":
                        value = entity.Performance_Bond_Amount;
                        break;
                    case "SPRBSUR":
                        value = entity.Performance_Bond_Surety;
                        break;
                    case "SPRBCNT":
                        value = entity.Performance_Bond_Contact;
                        break;
                    case "SPRBPHN":
                        value = entity.Performance_Bond_Phone;
                        break;
                    case "SPMBREQ":
                        value = entity.Payment_Bond_Required;
                        break;
                    case "SPMBDDT":
                        value = entity.Payment_Bond_Due_Date;
                        break;
                    case "SPMBREC":
                        value = entity.Payment_Bond_Received;
                        break;
                    case "SPMBAMT":
                        value = entity.Payment_Bond_Amount;
                        break;
                    case "SPMBSUR":
                        value = entity.Payment_Bond_Surety;
                        break;
                    case "SPMBCNT":
                        value = entity.Payment_Bond_Contact;
                        break;
                    case "SPMBPHN":
                        value = entity.Payment_Bond_Phone;
                        break;
                    // SDOCID comes back as a boxed double, the type SetField expects for key 25's
                    // column.
                    case "SDOCID":
                        value = entity.Doc_ID;
                        break;
                    case "SMSTRCA":
                        value = entity.Master_Compliance_Approvl;
                        break;
                    case "SCRLGDT":
                        value = entity.Cert_Report_Last_Gen_Date;
                        break;
                    case "SOSTAMP":
                        value = entity.Operator_Stamp;
                        break;
                    // SDSTAMP and STSTAMP both return the full DateTimeStamp. Neither strips the
                    // other half, so any split into date and time happens outside this method.
                    case "SDSTAMP":
                        value = entity.DateTimeStamp;
                        break;
                    case "STSTAMP":
                        value = entity.DateTimeStamp;
                        break;
                    // Row id and row version are returned as strings, matching what SetField
                    // accepts.
                    case "SRWID":
                        value = entity.Row_ID;
                        break;
                    case "SRWVR":
                        value = entity.Row_Version;
                        break;
                }
            }
            // Either the property's boxed value, or null when the object or column name was not
            // recognised or the property itself is null.
            return value;
        }

        /// <summary>
        /// Reverse mapping - CRE300 to CRE200
        /// gets called when filtering with FilterRequest, InitialQuery with filter array
        /// when using FilterRequest SortNames contain the new cre300 name to sortnames converted to old names
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        public string GetFieldMapping(string propertyName)
        {
            // Without this check TryGetValue would throw for a null key anyway. Checking here
            // names propertyName in the exception.
            if (propertyName == null)
                throw new ArgumentNullException(nameof(propertyName));

            string mapped;
            // The Boolean result of TryGetValue is ignored. For an unknown name it leaves mapped
            // null, so the method returns null instead of throwing. For example, "Amount" gives
            // "SAMT", "amount" gives null because keys compare case-sensitively, and
            // "DateTimeStamp" gives null because it has no entry.
            FieldMappings.TryGetValue(propertyName, out mapped);
            return mapped;
        }
    }
}
