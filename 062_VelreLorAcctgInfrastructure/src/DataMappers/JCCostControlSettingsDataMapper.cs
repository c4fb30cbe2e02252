/*
 * Translates between named columns of a job cost control settings record and the properties of a
 * JCCostControlSettings object, so generic load and save code can move values without knowing the
 * entity's shape. GetFields supplies the column names, SetField writes one incoming value into the
 * matching property, and GetField reads one property back out; both switch on the same names.
 * BeginLoadData and EndLoadData bracket a load by notifying the entity when it supports that. The
 * mapper keeps no state of its own, so each call works only on the object passed to it and one
 * instance can serve many objects.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps JCCostControlSettings objects only; any other object handed to SetField or GetField is
    /// ignored rather than rejected, so a mismatched entity yields no error and no data.
    /// </summary>
    public class JCCostControlSettingsDataMapper : IDataMapper
    {
        /// <summary>
        /// Tells the entity that a batch of SetField calls is starting. Because of the as-cast and
        /// the null-conditional call, a null argument or an object that does not implement
        /// INotifyLoadData turns this into a no-op instead of an exception.
        /// </summary>
        public void BeginLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.BeginLoadData();
        }
    
        /// <summary>
        /// Counterpart of BeginLoadData, marking the end of the batch; the same cast lets null and
        /// objects without INotifyLoadData pass through silently.
        /// </summary>
        public void EndLoadData(object dataObject)
        {
            (dataObject as INotifyLoadData)?.EndLoadData();
        }
    
        /// <summary>
        /// Lists the column names this mapper handles, in the same order as the cases in SetField
        /// and GetField. A new list is built on every call, so a caller that changes the returned
        /// collection does not affect later calls.
        /// </summary>
        public IEnumerable<string> GetFields()
        {
            // Each name here needs a matching case in both SetField and GetField. A name added
            // only here would be offered to callers, then silently dropped on write and read back
            // as null.
            return new List<string>
            {
                "CPERSIZ", "CCURMTH", "CPEDATE", "CFYDATE", "CCATUSG",
                "PTRACKX", "PTLUNIT", "PTMUNIT", "PTSUNIT", "PTEUNIT", "PTBUNIT", "PTOUNIT", "CUSEK1", 
                "CUSEK2", "PENTCC", "PUSREF1", "PUSREF2", "PBLEVEL", "PBMETHD", "PDEFCAT", "PDEFRET", 
                "PAUTOCM", "PCLINS", "PCLPMTB", "PCLPERB", "PCLVAPP", "PCLCISS", "PCLCSGN", "PCLMSC1", 
                "PCLMSC2", "PCLMSC3", "PCLMSC4", "CGLCJRN", "CGLBJRN", "CGLPJRN", "CGLFJRN", "CREVACC", 
                "CARACC", "CRETACC", "CDCSTAC", "CGLRETM", "CGLPRFX", "CGLAUTO", "CBNKACC", "FPAMT1L", 
                "FPAMT2L", "FPAMT3L", "FPAMT4L", "FPAMT5L", "FPAMT6L", "MMSFRM1", "MACFRM1", "MMSFRM2", 
                "MACFRM2", "MMSFRM3", "MACFRM3", "MMSFRM4", "MACFRM4", "MMSFRM5", "MACFRM5", "MMSFRM6", 
                "MACFRM6", "PSUBDSN", "PSUBDT", "PPODSN", "PPODT", "PSCODSN", "PSCODT", "PPCODSN", "PPCODT", 
                "PCODSN", "PCODT", "IMPEDIT", "IMPCM", "IMPWARN", "CIFEDIT", "CPROHIB", "IMPZPRF", "RLSON", "IMPCUD"
            };
        }

        public IEnumerable<string> GetKeyFields(int keyNum)
        {
      	    throw new NotImplementedException();
        }
    
        /// <summary>
        /// Writes one column value into the matching property. The value arrives as object and is
        /// converted with a direct cast, which for value types is an unboxing that needs the boxed
        /// type to match exactly. For example, (object)(short)4 for CPERSIZ sets Period_Size to 4,
        /// but a boxed int 4 throws InvalidCastException. Only the two date columns translate
        /// DBNull. A DBNull reaching any other cast throws, and so does null for a value type,
        /// while a null string passes through as null.
        /// </summary>
        public void SetField(object dataObject, string fieldName, object value)
        {
            // The as-cast yields null for a null argument or any other type. The guard below then
            // skips the whole switch, so nothing is written and no error is raised.
            var jcCostControlSettings = dataObject as JCCostControlSettings;
            if (jcCostControlSettings != null)
            {
                // Names are matched exactly and case-sensitively. An unknown or differently cased
                // name such as "cpersiz" matches no case and is ignored without any signal.
                switch (fieldName)
                {
                    // First of the columns read as short. Like every short case below, it throws
                    // InvalidCastException if the source delivers the number as an int or another
                    // integer type.
                    case "CPERSIZ":
                        jcCostControlSettings.Period_Size = (short)value;
                        break;

                    case "CCURMTH":
                        jcCostControlSettings.Current_Month = (short)value;
                        break;

                    // The only columns that accept a database null. DBNull becomes a null date,
                    // and any other value must be a boxed DateTime or null, which unboxes into
                    // DateTime?.
                    case "CPEDATE":
                        jcCostControlSettings.Week_End_Date = (value is DBNull) ? null : (DateTime?)value;
                        break;

                    // Same DBNull-to-null rule as CPEDATE, applied to the fiscal year end date.
                    case "CFYDATE":
                        jcCostControlSettings.Fiscal_Year_End_Date = (value is DBNull) ? null : (DateTime?)value;
                        break;

                    // Category usage is a short, not a flag, even though nearby columns are
                    // booleans, so the source must supply a short here.
                    case "CCATUSG":
                        jcCostControlSettings.Category_Usage = (short)value;
                        break;
            
                    case "PTRACKX":
                        jcCostControlSettings.Track_Extras = (short)value;
                        break;
            
                    // Flag columns from here on unbox to bool. A boxed integer 0 or 1 is not
                    // converted and throws InvalidCastException, so the source must already
                    // deliver booleans.
                    case "PTLUNIT":
                        jcCostControlSettings.Track_Labor_Units = (bool)value;
                        break;
            
                    case "PTMUNIT":
                        jcCostControlSettings.Track_Material_Units = (bool)value;
                        break;

                    case "PTSUNIT":
                        jcCostControlSettings.Track_Subcontract_Units = (bool)value;
                        break;

                    case "PTEUNIT":
                        jcCostControlSettings.Track_Equipment_Units = (bool)value;
                        break;

                    case "PTBUNIT":
                        jcCostControlSettings.Track_Overhead_Units = (bool)value;
                        break;

                    case "PTOUNIT":
                        jcCostControlSettings.Track_Other_Units = (bool)value;
                        break;

                    case "CUSEK1":
                        jcCostControlSettings.Use_Alternate_Key_1 = (bool)value;
                        break;

                    case "CUSEK2":
                        jcCostControlSettings.Use_Alternate_Key_2 = (bool)value;
                        break;

                    case "PENTCC":
                        jcCostControlSettings.Enter_Cost_Codes = (bool)value;
                        break;

                    case "PUSREF1":
                        jcCostControlSettings.Ref_1 = (bool)value;
                        break;

                    case "PUSREF2":
                        jcCostControlSettings.Ref_2 = (bool)value;
                        break;

                    // The billing level and method switch back to short after the run of flags;
                    // the expected type has to be checked name by name.
                    case "PBLEVEL":
                        jcCostControlSettings.Draw_Entry_Level = (short)value;
                        break;

                    case "PBMETHD":
                        jcCostControlSettings.Default_Billing_Method = (short)value;
                        break;

                    // String columns use a reference cast. Null is stored as null, but a DBNull
                    // value throws InvalidCastException rather than becoming null or an empty
                    // string.
                    case "PDEFCAT":
                        jcCostControlSettings.Default_Commitment_Category = (string)value;
                        break;

                    // The retainage value must arrive as a boxed double; a decimal or float would
                    // throw here instead of being converted. No range is checked, so any double
                    // that arrives is stored as it is.
                    case "PDEFRET":
                        jcCostControlSettings.Default_Retainage_Percent = (double)value;
                        break;

                    case "PAUTOCM":
                        jcCostControlSettings.Auto_Commit_Commitment = (bool)value;
                        break;

                    // Checklist options are booleans. Like the other flags, each unboxes directly
                    // and throws on null or DBNull.
                    case "PCLINS":
                        jcCostControlSettings.Chklst_Opt_Insurance_Recv = (bool)value;
                        break;

                    case "PCLPMTB":
                        jcCostControlSettings.Chklst_Opt_Payment_Bond = (bool)value;
                        break;

                    case "PCLPERB":
                        jcCostControlSettings.Chklst_Opt_Perfmnce_Bond = (bool)value;
                        break;

                    case "PCLVAPP":
                        jcCostControlSettings.Chklst_Opt_Verbal_Approvl = (bool)value;
                        break;

                    case "PCLCISS":
                        jcCostControlSettings.Chklst_Opt_Contrct_Issued = (bool)value;
                        break;

                    case "PCLCSGN":
                        jcCostControlSettings.Chklst_Opt_Contrct_Signed = (bool)value;
                        break;

                    case "PCLMSC1":
                        jcCostControlSettings.Misc_Checklst_1 = (bool)value;
                        break;

                    case "PCLMSC2":
                        jcCostControlSettings.Misc_Checklst_2 = (bool)value;
                        break;

                    case "PCLMSC3":
                        jcCostControlSettings.Misc_Checklst_3 = (bool)value;
                        break;

                    case "PCLMSC4":
                        jcCostControlSettings.Misc_Checklst_4 = (bool)value;
                        break;

                    // The four GL journal columns unbox to byte, the narrowest numeric cast in
                    // this mapper. A journal number delivered as a short or int throws
                    // InvalidCastException.
                    case "CGLCJRN":
                        jcCostControlSettings.GL_Cost_Journal = (byte)value;
                        break;

                    case "CGLBJRN":
                        jcCostControlSettings.GL_Draw_Journal = (byte)value;
                        break;

                    case "CGLPJRN":
                        jcCostControlSettings.GL_Cash_Receipts_Journal = (byte)value;
                        break;

                    case "CGLFJRN":
                        jcCostControlSettings.GL_Misc_Worksheet_Journal = (byte)value;
                        break;

                    // Account columns are stored as strings; this mapper does no trimming, padding
                    // or validation of them.
                    case "CREVACC":
                        jcCostControlSettings.Revenue_Account = (string)value;
                        break;

                    case "CARACC":
                        jcCostControlSettings.AR_Account = (string)value;
                        break;

                    case "CRETACC":
                        jcCostControlSettings.Retainage_Account = (string)value;
                        break;

                    case "CDCSTAC":
                        jcCostControlSettings.Cost_Account = (string)value;
                        break;

                    // A short sits among the account strings here, so code that writes this group
                    // cannot treat the whole GL section as text.
                    case "CGLRETM":
                        jcCostControlSettings.GL_Retrieval_Method = (short)value;
                        break;

                    case "CGLPRFX":
                        jcCostControlSettings.Use_Prefix = (bool)value;
                        break;

                    case "CGLAUTO":
                        jcCostControlSettings.Automatic_GL = (bool)value;
                        break;

                    case "CBNKACC":
                        jcCostControlSettings.Bank_Account = (string)value;
                        break;

                    // The six FPAMTnL columns each map to one short property, with n from 1 to 6
                    // matching the order of the cases.
                    case "FPAMT1L":
                        jcCostControlSettings.Stored_Material_Level = (short)value;
                        break;

                    case "FPAMT2L":
                        jcCostControlSettings.Cost_At_Comp_Level = (short)value;
                        break;

                    case "FPAMT3L":
                        jcCostControlSettings.Cost_To_Comp_Level = (short)value;
                        break;

                    case "FPAMT4L":
                        jcCostControlSettings.Lab_Hrs_To_Comp_Level = (short)value;
                        break;

                    case "FPAMT5L":
                        jcCostControlSettings.Msc_CC_Amt_5_Level = (short)value;
                        break;

                    case "FPAMT6L":
                        jcCostControlSettings.Msc_CC_Amt_6_Level = (short)value;
                        break;

                    // Custom totals come in pairs, a string in MMSFRMn and a bool in MACFRMn for n
                    // from 1 to 6. Each half is set separately, so loading one column of a pair
                    // leaves the other property unchanged.
                    case "MMSFRM1":
                        jcCostControlSettings.Custom_Total_1 = (string)value;
                        break;

                    case "MACFRM1":
                        jcCostControlSettings.Accumulate_Custom_Total_1 = (bool)value;
                        break;

                    case "MMSFRM2":
                        jcCostControlSettings.Custom_Total_2 = (string)value;
                        break;

                    case "MACFRM2":
                        jcCostControlSettings.Accumulate_Custom_Total_2 = (bool)value;
                        break;

                    case "MMSFRM3":
                        jcCostControlSettings.Custom_Total_3 = (string)value;
                        break;

                    case "MACFRM3":
                        jcCostControlSettings.Accumulate_Custom_Total_3 = (bool)value;
                        break;

                    case "MMSFRM4":
                        jcCostControlSettings.Custom_Total_4 = (string)value;
                        break;

                    case "MACFRM4":
                        jcCostControlSettings.Accumulate_Custom_Total_4 = (bool)value;
                        break;

                    case "MMSFRM5":
                        jcCostControlSettings.Custom_Total_5 = (string)value;
                        break;

                    case "MACFRM5":
                        jcCostControlSettings.Accumulate_Custom_Total_5 = (bool)value;
                        break;

                    case "MMSFRM6":
                        jcCostControlSettings.Custom_Total_6 = (string)value;
                        break;

                    case "MACFRM6":
                        jcCostControlSettings.Accumulate_Custom_Total_6 = (bool)value;
                        break;

                    // Design columns likewise pair a string design name (the DSN columns) with a
                    // short type (the DT columns). As elsewhere, only the columns actually passed
                    // in change the entity.
                    case "PSUBDSN":
                        jcCostControlSettings.Subcontract_Design = (string)value;
                        break;

                    case "PSUBDT":
                        jcCostControlSettings.Subcontract_Design_Type = (short)value;
                        break;

                    case "PPODSN":
                        jcCostControlSettings.Purchase_Order_Design = (string)value;
                        break;

                    case "PPODT":
                        jcCostControlSettings.Purchase_Order_Dsn_Type = (short)value;
                        break;

                    case "PSCODSN":
                        jcCostControlSettings.Subcontract_Commitment_CO_Design = (string)value;
                        break;

                    case "PSCODT":
                        jcCostControlSettings.Subcontract_Commitment_CO_Dsn_Type = (short)value;
                        break;

                    case "PPCODSN":
                        jcCostControlSettings.Purchase_Order_Commitment_CO_Design = (string)value;
                        break;

                    case "PPCODT":
                        jcCostControlSettings.P_O_Commitment_CO_Design_Type = (short)value;
                        break;

                    case "PCODSN":
                        jcCostControlSettings.Change_Order_Design = (string)value;
                        break;

                    case "PCODT":
                        jcCostControlSettings.Change_Order_Design_Type = (short)value;
                        break;

                    // The import and interface options mix bool and short columns from case to
                    // case, for example IMPEDIT as bool and IMPCM as short, so each name needs its
                    // own type.
                    case "IMPEDIT":
                        jcCostControlSettings.Edit_Defaults = (bool)value;
                        break;

                    case "IMPCM":
                        jcCostControlSettings.Default_Commit_Method = (short)value;
                        break;

                    case "IMPWARN":
                        jcCostControlSettings.Default_Warning_Response = (short)value;
                        break;

                    case "CIFEDIT":
                        jcCostControlSettings.Interface_tran_edits = (bool)value;
                        break;

                    case "CPROHIB":
                        jcCostControlSettings.Prohibit_closed_job = (bool)value;
                        break;

                    case "IMPZPRF":
                        jcCostControlSettings.Force_Zero_Proof = (short)value;
                        break;

                    case "RLSON":
                        jcCostControlSettings.Job_Cost_RLS_Enabled = (bool)value;
                        break;

                    // Last case. A column added to GetFields needs a case here and a matching case
                    // in GetField, or the round trip loses it.
                    case "IMPCUD":
                        jcCostControlSettings.Override_CUD = (bool)value;
                        break;
                }
            }
        }
    
        /// <summary>
        /// Reads one property back as an object, the reverse of SetField. Value-typed properties
        /// come back boxed, never converted, so a caller that compares or writes the result must
        /// unbox or convert to the type it needs.
        /// </summary>
        public object GetField(object dataObject, string fieldName)
        {
            // Same type test as SetField; a null or foreign object skips the switch and reaches
            // the final return.
            var jcCostControlSettings = dataObject as JCCostControlSettings;
            // Stays null when the object is the wrong type or the name matches no case. A null
            // result therefore cannot tell an unknown column from a string property that is itself
            // null.
            object value = null;
            if (jcCostControlSettings != null)
            {
                // Exact, case-sensitive match as in SetField; an unrecognised name returns null
                // rather than throwing.
                switch (fieldName)
                {
                    case "CPERSIZ":
                        value = jcCostControlSettings.Period_Size;
                        break;

                    case "CCURMTH":
                        value = jcCostControlSettings.Current_Month;
                        break;

                    // If Week_End_Date holds no date, the boxed result is a plain null, not the
                    // DBNull that SetField also accepts for this column. A caller writing to a
                    // database must translate it itself.
                    case "CPEDATE":
                        value = jcCostControlSettings.Week_End_Date;
                        break;

                    case "CFYDATE":
                        // Same null-instead-of-DBNull result as the week end date when no fiscal
                        // year end is set.
                        value = jcCostControlSettings.Fiscal_Year_End_Date;
                        break;

                    case "CCATUSG":
                        value = jcCostControlSettings.Category_Usage;
                        break;
            
                    case "PTRACKX":
                        value = jcCostControlSettings.Track_Extras;
                        break;
            
                    case "PTLUNIT":
                        value = jcCostControlSettings.Track_Labor_Units;
                        break;
            
                    case "PTMUNIT":
                        value = jcCostControlSettings.Track_Material_Units;
                        break;

                    case "PTSUNIT":
                        value = jcCostControlSettings.Track_Subcontract_Units;
                        break;

                    case "PTEUNIT":
                        value = jcCostControlSettings.Track_Equipment_Units;
                        break;

                    case "PTBUNIT":
                        value = jcCostControlSettings.Track_Overhead_Units;
                        break;

                    case "PTOUNIT":
                        value = jcCostControlSettings.Track_Other_Units;
                        break;

                    case "CUSEK1":
                        value = jcCostControlSettings.Use_Alternate_Key_1;
                        break;

                    case "CUSEK2":
                        value = jcCostControlSettings.Use_Alternate_Key_2;
                        break;

                    case "PENTCC":
                        value = jcCostControlSettings.Enter_Cost_Codes;
                        break;

                    case "PUSREF1":
                        value = jcCostControlSettings.Ref_1;
                        break;

                    case "PUSREF2":
                        value = jcCostControlSettings.Ref_2;
                        break;

                    case "PBLEVEL":
                        value = jcCostControlSettings.Draw_Entry_Level;
                        break;

                    case "PBMETHD":
                        value = jcCostControlSettings.Default_Billing_Method;
                        break;

                    case "PDEFCAT":
                        value = jcCostControlSettings.Default_Commitment_Category;
                        break;

                    // Returned as stored, with no rounding or scaling.
                    case "PDEFRET":
                        value = jcCostControlSettings.Default_Retainage_Percent;
                        break;

                    case "PAUTOCM":
                        value = jcCostControlSettings.Auto_Commit_Commitment;
                        break;

                    case "PCLINS":
                        value = jcCostControlSettings.Chklst_Opt_Insurance_Recv;
                        break;

                    case "PCLPMTB":
                        value = jcCostControlSettings.Chklst_Opt_Payment_Bond;
                        break;

                    case "PCLPERB":
                        value = jcCostControlSettings.Chklst_Opt_Perfmnce_Bond;
                        break;

                    case "PCLVAPP":
                        value = jcCostControlSettings.Chklst_Opt_Verbal_Approvl;
                        break;

                    case "PCLCISS":
                        value = jcCostControlSettings.Chklst_Opt_Contrct_Issued;
                        break;

                    case "PCLCSGN":
                        value = jcCostControlSettings.Chklst_Opt_Contrct_Signed;
                        break;

                    case "PCLMSC1":
                        value = jcCostControlSettings.Misc_Checklst_1;
                        break;

                    case "PCLMSC2":
                        value = jcCostControlSettings.Misc_Checklst_2;
                        break;

                    case "PCLMSC3":
                        value = jcCostControlSettings.Misc_Checklst_3;
                        break;

                    case "PCLMSC4":
                        value = jcCostControlSettings.Misc_Checklst_4;
                        break;

                    // The journal numbers come back in whatever type the properties declare.
                    // Because SetField unboxes these columns as byte, feeding the result straight
                    // back only works if that type is byte.
                    case "CGLCJRN":
                        value = jcCostControlSettings.GL_Cost_Journal;
                        break;

                    case "CGLBJRN":
                        value = jcCostControlSettings.GL_Draw_Journal;
                        break;

                    case "CGLPJRN":
                        value = jcCostControlSettings.GL_Cash_Receipts_Journal;
                        break;

                    case "CGLFJRN":
                        value = jcCostControlSettings.GL_Misc_Worksheet_Journal;
                        break;

                    // Account strings, including null, are returned exactly as stored.
                    case "CREVACC":
                        value = jcCostControlSettings.Revenue_Account;
                        break;

                    case "CARACC":
                        value = jcCostControlSettings.AR_Account;
                        break;

                    case "CRETACC":
                        value = jcCostControlSettings.Retainage_Account;
                        break;

                    case "CDCSTAC":
                        value = jcCostControlSettings.Cost_Account;
                        break;

                    case "CGLRETM":
                        value = jcCostControlSettings.GL_Retrieval_Method;
                        break;

                    case "CGLPRFX":
                        value = jcCostControlSettings.Use_Prefix;
                        break;

                    case "CGLAUTO":
                        value = jcCostControlSettings.Automatic_GL;
                        break;

                    case "CBNKACC":
                        value = jcCostControlSettings.Bank_Account;
                        break;

                    case "FPAMT1L":
                        value = jcCostControlSettings.Stored_Material_Level;
                        break;

                    case "FPAMT2L":
                        value = jcCostControlSettings.Cost_At_Comp_Level;
                        break;

                    case "FPAMT3L":
                        value = jcCostControlSettings.Cost_To_Comp_Level;
                        break;

                    case "FPAMT4L":
                        value = jcCostControlSettings.Lab_Hrs_To_Comp_Level;
                        break;

                    case "FPAMT5L":
                        value = jcCostControlSettings.Msc_CC_Amt_5_Level;
                        break;

                    case "FPAMT6L":
                        value = jcCostControlSettings.Msc_CC_Amt_6_Level;
                        break;

                    // Each half of a custom total pair is read separately, mirroring SetField.
                    case "MMSFRM1":
                        value = jcCostControlSettings.Custom_Total_1;
                        break;

                    case "MACFRM1":
                        value = jcCostControlSettings.Accumulate_Custom_Total_1;
                        break;

                    case "MMSFRM2":
                        value = jcCostControlSettings.Custom_Total_2;
                        break;

                    case "MACFRM2":
                        value = jcCostControlSettings.Accumulate_Custom_Total_2;
                        break;

                    case "MMSFRM3":
                        value = jcCostControlSettings.Custom_Total_3;
                        break;

                    case "MACFRM3":
                        value = jcCostControlSettings.Accumulate_Custom_Total_3;
                        break;

                    case "MMSFRM4":
                        value = jcCostControlSettings.Custom_Total_4;
                        break;

                    case "MACFRM4":
                        value = jcCostControlSettings.Accumulate_Custom_Total_4;
                        break;

                    case "MMSFRM5":
                        value = jcCostControlSettings.Custom_Total_5;
                        break;

                    case "MACFRM5":
                        value = jcCostControlSettings.Accumulate_Custom_Total_5;
                        break;

                    case "MMSFRM6":
                        value = jcCostControlSettings.Custom_Total_6;
                        break;

                    case "MACFRM6":
                        value = jcCostControlSettings.Accumulate_Custom_Total_6;
                        break;

                    // The design name and its type are read separately, so a caller sees whatever
                    // combination the entity currently holds.
                    case "PSUBDSN":
                        value = jcCostControlSettings.Subcontract_Design;
                        break;

                    case "PSUBDT":
                        value = jcCostControlSettings.Subcontract_Design_Type;
                        break;

                    case "PPODSN":
                        value = jcCostControlSettings.Purchase_Order_Design;
                        break;

                    case "PPODT":
                        value = jcCostControlSettings.Purchase_Order_Dsn_Type;
                        break;

                    case "PSCODSN":
                        value = jcCostControlSettings.Subcontract_Commitment_CO_Design;
                        break;

                    case "PSCODT":
                        value = jcCostControlSettings.Subcontract_Commitment_CO_Dsn_Type;
                        break;

                    case "PPCODSN":
                        value = jcCostControlSettings.Purchase_Order_Commitment_CO_Design;
                        break;

                    case "PPCODT":
                        value = jcCostControlSettings.P_O_Commitment_CO_Design_Type;
                        break;

                    case "PCODSN":
                        value = jcCostControlSettings.Change_Order_Design;
                        break;

                    case "PCODT":
                        value = jcCostControlSettings.Change_Order_Design_Type;
                        break;

                    case "IMPEDIT":
                        value = jcCostControlSettings.Edit_Defaults;
                        break;

                    case "IMPCM":
                        value = jcCostControlSettings.Default_Commit_Method;
                        break;

                    case "IMPWARN":
                        value = jcCostControlSettings.Default_Warning_Response;
                        break;

                    case "CIFEDIT":
                        value = jcCostControlSettings.Interface_tran_edits;
                        break;

                    case "CPROHIB":
                        value = jcCostControlSettings.Prohibit_closed_job;
                        break;

                    case "IMPZPRF":
                        value = jcCostControlSettings.Force_Zero_Proof;
                        break;

                    case "RLSON":
                        value = jcCostControlSettings.Job_Cost_RLS_Enabled;
                        break;

                    // Last case; this switch, the one in SetField and the GetFields list must
                    // change together when columns are added or renamed.
                    case "IMPCUD":
                        value = jcCostControlSettings.Override_CUD;
                        break;
                }
            }
            // Single exit: matched, unmatched and wrong-type calls all return through here, the
            // last two with null.
            return value;
        }
    }
}
