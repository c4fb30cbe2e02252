/*
 * Reads one named value from a job record. GetField takes an untyped object and a text key, casts
 * the object to JCMJob, and returns the single property that a long switch on the key selects. The
 * method keeps no state of its own, so calls need no set-up and can come in any order. When the
 * object is null or not a JCMJob, or the key matches no case, the result is null rather than an
 * exception. Keys are matched exactly and are all written in upper case; each case reads one
 * property, though two keys can lead to the same property.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    public partial class JCMJobDataMapper : IEnhancedDataMapper
    {
        #region Implementation of IDataMapper
        ///<summary>
        ///The specified field in data object
        ///</summary>
        ///<param name="dataObject">the back-end data object to pull the value</param>
        ///<param name="fieldName">field name</param>
        ///<returns>The value of the object's property.</returns>
        public object GetField(object dataObject, string fieldName)
        {
            // The as operator yields null instead of throwing when dataObject is null or is of any
            // type that is not JCMJob or derived from it. A wrong object type therefore reaches
            // the caller only as a null result, never as an InvalidCastException. For example,
            // passing a string together with the key "JOB" returns null, exactly as passing null
            // would.
            JCMJob dataObjectToUse = dataObject as JCMJob;
            // Starts as null so that every path that assigns nothing falls through to the single
            // return with null: a null object, a foreign object type, or an unrecognised key. A
            // property that itself holds null also produces null, so a null result cannot tell the
            // caller which of these cases happened. A caller that needs to know must check the key
            // against the labels below itself.
            object retVal = null;

            // Guard for the failed cast above. Without it, every case body would dereference a
            // null reference and throw NullReferenceException for a foreign object instead of
            // returning null. The whole lookup sits inside this block, so no property is read
            // unless the cast succeeded.
            if (dataObjectToUse != null)
            {
                // A switch on a string uses ordinal, case-sensitive equality, so "job", "Job" or
                // "JOB " with a trailing space match nothing and return null; callers must pass
                // the keys exactly as written here. A null fieldName matches no label, and because
                // there is no default branch it also falls through to a null result without
                // throwing. Every label must be unique, since a second case with an existing key
                // is a compile error. Because the labels are distinct constants, the order of the
                // cases never changes which one is taken.
                switch (fieldName)
                {
                    // The first group reads the Job, Description and site address properties.
                    // Trace for a JCMJob whose City is set: GetField(job, "JCITY") passes the null
                    // guard, the switch matches the JCITY label, the City value is stored in
                    // retVal, break leaves the switch, and the method returns that value. The same
                    // assign-then-break shape repeats in every case below, and no case falls
                    // through into the next.
                    case "JOB":
                        retVal = dataObjectToUse.Job;
                        break;
                    case "JDESC":
                        retVal = dataObjectToUse.Description;
                        break;
                    case "JADDR1":
                        retVal = dataObjectToUse.Address_1;
                        break;
                    case "JADDR2":
                        retVal = dataObjectToUse.Address_2;
                        break;
                    case "JCITY":
                        retVal = dataObjectToUse.City;
                        break;
                    case "JSTATE":
                        retVal = dataObjectToUse.State;
                        break;
                    case "JZIP":
                        retVal = dataObjectToUse.ZIP_Code;
                        break;
                    // Type, Size, Unit_Description and Security_ID follow the address block. The
                    // mapper caches nothing, so each call invokes the property getter again at the
                    // moment of the call. Two calls with the same key therefore read the object
                    // twice rather than reusing an earlier result.
                    case "JTYPE":
                        retVal = dataObjectToUse.Type;
                        break;
                    case "JSIZE":
                        retVal = dataObjectToUse.Size;
                        break;
                    case "JUDESC":
                        retVal = dataObjectToUse.Unit_Description;
                        break;
                    case "JSECID":
                        retVal = dataObjectToUse.Security_ID;
                        break;
                    // The three phone keys do not line up with their properties by spelling: JSPHN
                    // returns Site_Phone, JFPHN returns Fax_Phone, and the bare JPHN returns
                    // Misc_Phone. A key cannot be built from a property name by pattern, so look
                    // it up in this switch.
                    case "JSPHN":
                        retVal = dataObjectToUse.Site_Phone;
                        break;
                    case "JFPHN":
                        retVal = dataObjectToUse.Fax_Phone;
                        break;
                    case "JPHN":
                        retVal = dataObjectToUse.Misc_Phone;
                        break;
                    // The title keys run from 1 to 4 and each returns the matching Misc_Title_n,
                    // so JTITL3 returns Misc_Title_3. No JTITL5 label exists, so that key would
                    // return null. The two email keys that follow, JPMEML and JSPEML, return
                    // Project_Manager_Email and Superintendent_Email.
                    case "JPRJMGR":
                        retVal = dataObjectToUse.Project_Manager;
                        break;
                    case "JTITL1":
                        retVal = dataObjectToUse.Misc_Title_1;
                        break;
                    case "JTITL2":
                        retVal = dataObjectToUse.Misc_Title_2;
                        break;
                    case "JTITL3":
                        retVal = dataObjectToUse.Misc_Title_3;
                        break;
                    case "JTITL4":
                        retVal = dataObjectToUse.Misc_Title_4;
                        break;
                    case "JPMEML":
                        retVal = dataObjectToUse.Project_Manager_Email;
                        break;
                    case "JSPEML":
                        retVal = dataObjectToUse.Superintendent_Email;
                        break;
                    // JORDER1 and JORDER2 return User_Def_Key_1 and User_Def_Key_2, and JCOMETH
                    // below returns Use_PJ_Change_Management. In these cases too the key spelling
                    // does not follow the property name. Nothing ties a key to its property except
                    // this switch, so renaming either one means editing this mapping by hand.
                    case "JORDER1":
                        retVal = dataObjectToUse.User_Def_Key_1;
                        break;
                    case "JORDER2":
                        retVal = dataObjectToUse.User_Def_Key_2;
                        break;
                    case "JSTATUS":
                        retVal = dataObjectToUse.Status;
                        break;
                    case "JCOMETH":
                        retVal = dataObjectToUse.Use_PJ_Change_Management;
                        break;
                    case "JEXTRAS":
                        retVal = dataObjectToUse.Extras;
                        break;
                    // Six schedule dates come in estimated, revised and actual pairs, and the key
                    // endings SD and CD pick the start and completion member of each pair. JESTSD
                    // and JESTCD give the estimated pair, JREVSD and JREVCD the revised pair, and
                    // JACTSD and JACTCD the actual pair. If these properties are nullable value
                    // types, an unset date boxes to null, and the caller sees the same result as
                    // for an unknown key.
                    case "JESTSD":
                        retVal = dataObjectToUse.Estimated_Start_Date;
                        break;
                    case "JESTCD":
                        retVal = dataObjectToUse.Estimated_Comp_Date;
                        break;
                    case "JREVSD":
                        retVal = dataObjectToUse.Revised_Start_Date;
                        break;
                    case "JREVCD":
                        retVal = dataObjectToUse.Revised_Comp_Date;
                        break;
                    case "JACTSD":
                        retVal = dataObjectToUse.Actual_Start_Date;
                        break;
                    case "JACTCD":
                        retVal = dataObjectToUse.Actual_Complete_Date;
                        break;
                    // JLCUPD returns Last_Cost_Update, which sits on its own between the schedule
                    // dates and the checklist block. It has no per-period or extras counterpart
                    // anywhere in this switch.
                    case "JLCUPD":
                        retVal = dataObjectToUse.Last_Cost_Update;
                        break;
                    // Twelve checklist keys, JCLST1 through JCLST12, map one-to-one onto
                    // Checklist_1 through Checklist_12. Matching is by whole string, so "JCLST1"
                    // never matches "JCLST10" by prefix. A key such as JCLST13 has no label and
                    // returns null.
                    case "JCLST1":
                        retVal = dataObjectToUse.Checklist_1;
                        break;
                    case "JCLST2":
                        retVal = dataObjectToUse.Checklist_2;
                        break;
                    case "JCLST3":
                        retVal = dataObjectToUse.Checklist_3;
                        break;
                    case "JCLST4":
                        retVal = dataObjectToUse.Checklist_4;
                        break;
                    case "JCLST5":
                        retVal = dataObjectToUse.Checklist_5;
                        break;
                    case "JCLST6":
                        retVal = dataObjectToUse.Checklist_6;
                        break;
                    case "JCLST7":
                        retVal = dataObjectToUse.Checklist_7;
                        break;
                    case "JCLST8":
                        retVal = dataObjectToUse.Checklist_8;
                        break;
                    case "JCLST9":
                        retVal = dataObjectToUse.Checklist_9;
                        break;
                    case "JCLST10":
                        retVal = dataObjectToUse.Checklist_10;
                        break;
                    case "JCLST11":
                        retVal = dataObjectToUse.Checklist_11;
                        break;
                    case "JCLST12":
                        retVal = dataObjectToUse.Checklist_12;
                        break;
                    // Customer and billing settings for the job. JARCUST returns AR_Customer and
                    // JARTGRP returns Job_Tax_Group, followed by the billing method and level and
                    // the revenue account. JREVACT here returns Revenue_Account, while JREVACC
                    // further down returns Full_Revenue_Account. The two keys differ only in their
                    // last letter, so swapping them returns the other account silently instead of
                    // null.
                    case "JARCUST":
                        retVal = dataObjectToUse.AR_Customer;
                        break;
                    case "JARTGRP":
                        retVal = dataObjectToUse.Job_Tax_Group;
                        break;
                    case "JBMETH":
                        retVal = dataObjectToUse.Billing_Method;
                        break;
                    case "JBLEVEL":
                        retVal = dataObjectToUse.Billing_Level;
                        break;
                    case "JREVACT":
                        retVal = dataObjectToUse.Revenue_Account;
                        break;
                    // JRTNPCT returns Retainage_Percent. The contract block further down has
                    // JRETPCT, which returns Contract_Retainage_Percent, a separate property with
                    // a nearly identical key. A caller that mixes up the two keys gets the other
                    // percentage without any error.
                    case "JRTNPCT":
                        retVal = dataObjectToUse.Retainage_Percent;
                        break;
                    // The finance-charge settings come from four separate properties: the
                    // exemption flag, the type, a percentage and a flat rate. If a property has a
                    // value type, the assignment to retVal boxes it, and a caller must unbox with
                    // the exact declared type. For example, unboxing a boxed decimal as double
                    // throws InvalidCastException.
                    case "JEXFC":
                        retVal = dataObjectToUse.Exempt_from_Finance_Charge;
                        break;
                    case "JFCTYPE":
                        retVal = dataObjectToUse.Finance_Charge_Type;
                        break;
                    case "JFCPCNT":
                        retVal = dataObjectToUse.Finance_Charge_Percentage;
                        break;
                    case "JFCFLAT":
                        retVal = dataObjectToUse.Finance_Charge_Flat_Rate;
                        break;
                    // JCERT returns Daily_Entry_Control, a property whose name does not echo the
                    // key. Someone searching the entity for a member named after this key will not
                    // find one.
                    case "JSCOPE":
                        retVal = dataObjectToUse.Scope_of_Work;
                        break;
                    case "JCERT":
                        retVal = dataObjectToUse.Daily_Entry_Control;
                        break;
                    // Payroll-side settings: the workers comp group, the bank account, the burden
                    // percent, and the work state and locality. JWRKCTY returns Work_Local, not a
                    // property named after a city, so the key and the member name again diverge.
                    case "JWCGRP":
                        retVal = dataObjectToUse.Workers_Comp_Group;
                        break;
                    // JPRBANK returns Bank_Account, and JAPBANK further down returns
                    // Bank_Account_154. The two bank keys read different properties, so a caller
                    // must pick the key for the property it wants, not by a generic bank name.
                    case "JPRBANK":
                        retVal = dataObjectToUse.Bank_Account;
                        break;
                    case "JBURPCT":
                        retVal = dataObjectToUse.Burden_Percent;
                        break;
                    case "JWRKST":
                        retVal = dataObjectToUse.Work_State;
                        break;
                    case "JWRKCTY":
                        retVal = dataObjectToUse.Work_Local;
                        break;
                    // JERCODE returns Default_Revenue_Code. JCRTPRJ, JHOLD and JAUTH that follow
                    // read the Certified_Project, On_Hold and Authorization properties; each is a
                    // single read with no conversion inside the mapper.
                    case "JERCODE":
                        retVal = dataObjectToUse.Default_Revenue_Code;
                        break;
                    case "JCRTPRJ":
                        retVal = dataObjectToUse.Certified_Project;
                        break;
                    case "JHOLD":
                        retVal = dataObjectToUse.On_Hold;
                        break;
                    case "JAUTH":
                        retVal = dataObjectToUse.Authorization;
                        break;
                    case "JAPBANK":
                        retVal = dataObjectToUse.Bank_Account_154;
                        break;
                    // Six per-category tax groups, one case each: L returns Labor, M Material, S
                    // Subcontract, E Equipment, B Overhead and O Other, as the case bodies show.
                    // The same letter-to-category pairing recurs in the estimate, commitment,
                    // commitment-invoiced, cost and dollars-paid keys below. For example, JTBEST
                    // returns Total_Overhead_Estimate and JJTDBC returns JTD_Overhead_Cost, so
                    // throughout this switch B, not O, selects overhead.
                    case "JLTXGRP":
                        retVal = dataObjectToUse.Labor_Tax_Group;
                        break;
                    case "JMTXGRP":
                        retVal = dataObjectToUse.Material_Tax_Group;
                        break;
                    case "JSTXGRP":
                        retVal = dataObjectToUse.Subcontract_Tax_Group;
                        break;
                    case "JETXGRP":
                        retVal = dataObjectToUse.Equipment_Tax_Group;
                        break;
                    case "JBTXGRP":
                        retVal = dataObjectToUse.Overhead_Tax_Group;
                        break;
                    case "JOTXGRP":
                        retVal = dataObjectToUse.Other_Tax_Group;
                        break;
                    // Cost-account settings: the cost account group and prefix, the cost account,
                    // the cost of sales account, the full revenue account and the revenue
                    // recognition method. JREVACC here is distinct from JREVACT above, which
                    // returns Revenue_Account.
                    case "JCAGRP":
                        retVal = dataObjectToUse.Cost_Account_Group;
                        break;
                    case "JPREFIX":
                        retVal = dataObjectToUse.Cost_Account_Prefix;
                        break;
                    case "JCSTACC":
                        retVal = dataObjectToUse.Cost_Account;
                        break;
                    case "JCOSACC":
                        retVal = dataObjectToUse.Cost_of_Sales_Account;
                        break;
                    case "JREVACC":
                        retVal = dataObjectToUse.Full_Revenue_Account;
                        break;
                    case "JRVRMTH":
                        retVal = dataObjectToUse.Revenue_Recog_Method;
                        break;
                    // Four parallel blocks of six keys follow, one for each vendor type 1 to 4.
                    // Each block returns the lien-waiver production flag, two commitment
                    // lien-waiver amount settings, a minimum lien-waiver amount, and the
                    // certified-report and master-approval requirements. One middle letter of the
                    // key carries the type: S for type 1, P for type 2, O for type 3 and E for
                    // type 4. So JCPSLW reads the type 1 flag and JCPPLW the type 2 flag.
                    case "JCPSLW":
                        retVal = dataObjectToUse.Produce_Vendor_Type_1_Lien_Waiver;
                        break;
                    case "JCUSCLA":
                        retVal = dataObjectToUse.Use_Vendor_Type_1_Commitment_LW_Amount;
                        break;
                    case "JCMLSCA":
                        retVal = dataObjectToUse.Min_Vendor_Type_1_Commitment_LW_Amount;
                        break;
                    // JCMLWSA returns Min_Vendor_Type_1_LW_Amount, while JCMLSCA just above
                    // returns Min_Vendor_Type_1_Commitment_LW_Amount. The two keys differ only in
                    // letter order, and the same pair of near-anagrams recurs in every vendor-type
                    // block. A transposed key therefore returns the other minimum rather than
                    // null.
                    case "JCMLWSA":
                        retVal = dataObjectToUse.Min_Vendor_Type_1_LW_Amount;
                        break;
                    case "JCRSCR":
                        retVal = dataObjectToUse.Req_Vendor_Type_1_Certified_Rpts;
                        break;
                    case "JCRSMA":
                        retVal = dataObjectToUse.Req_Vendor_Type_1_Master_Approval;
                        break;
                    // The vendor type 2 block uses P where type 1 uses S, and it keeps the same
                    // order of six properties. JCMLPCA and JCMLWPA form the same close pair as the
                    // type 1 keys above.
                    case "JCPPLW":
                        retVal = dataObjectToUse.Produce_Vendor_Type_2_Lien_Waiver;
                        break;
                    case "JCUPCLA":
                        retVal = dataObjectToUse.Use_Vendor_Type_2_Commitment_LW_Amount;
                        break;
                    case "JCMLPCA":
                        retVal = dataObjectToUse.Min_Vendor_Type_2_Commitment_LW_Amount;
                        break;
                    case "JCMLWPA":
                        retVal = dataObjectToUse.Min_Vendor_Type_2_LW_Amount;
                        break;
                    case "JCRPCR":
                        retVal = dataObjectToUse.Req_Vendor_Type_2_Certified_Rpts;
                        break;
                    case "JCRPMA":
                        retVal = dataObjectToUse.Req_Vendor_Type_2_Master_Approval;
                        break;
                    // The vendor type 3 block uses O in the positions where type 1 uses S. Its six
                    // cases read the Vendor_Type_3 properties in the same order as the blocks
                    // before it.
                    case "JCPOLW":
                        retVal = dataObjectToUse.Produce_Vendor_Type_3_Lien_Waiver;
                        break;
                    case "JCUOCLA":
                        retVal = dataObjectToUse.Use_Vendor_Type_3_Commitment_LW_Amount;
                        break;
                    case "JCMLOCA":
                        retVal = dataObjectToUse.Min_Vendor_Type_3_Commitment_LW_Amount;
                        break;
                    case "JCMLWOA":
                        retVal = dataObjectToUse.Min_Vendor_Type_3_LW_Amount;
                        break;
                    case "JCROCR":
                        retVal = dataObjectToUse.Req_Vendor_Type_3_Certified_Rpts;
                        break;
                    case "JCROMA":
                        retVal = dataObjectToUse.Req_Vendor_Type_3_Master_Approval;
                        break;
                    // The vendor type 4 block uses E. With it, each of the four types has exactly
                    // six cases here, 24 in all, and each property name differs from its
                    // neighbours only in the type number.
                    case "JCPELW":
                        retVal = dataObjectToUse.Produce_Vendor_Type_4_Lien_Waiver;
                        break;
                    case "JCUECLA":
                        retVal = dataObjectToUse.Use_Vendor_Type_4_Commitment_LW_Amount;
                        break;
                    case "JCMLECA":
                        retVal = dataObjectToUse.Min_Vendor_Type_4_Commitment_LW_Amount;
                        break;
                    case "JCMLWEA":
                        retVal = dataObjectToUse.Min_Vendor_Type_4_LW_Amount;
                        break;
                    case "JCRECR":
                        retVal = dataObjectToUse.Req_Vendor_Type_4_Certified_Rpts;
                        break;
                    case "JCREMA":
                        retVal = dataObjectToUse.Req_Vendor_Type_4_Master_Approval;
                        break;
                    // Lien-waiver period and compliance settings follow: the last-day-of-month
                    // property, the conditional and unconditional through-dates, the jurisdiction,
                    // the week-ending day for certified reports, and the master compliance
                    // tolerance. Each comes from its own property on the same object.
                    case "JCLDOM":
                        retVal = dataObjectToUse.Last_Day_of_Month;
                        break;
                    case "JCLWCTD":
                        retVal = dataObjectToUse.LW_Conditional_Thru_Date;
                        break;
                    case "JCLWUTD":
                        retVal = dataObjectToUse.LW_Uncond_Thru_Date;
                        break;
                    case "JCJUR":
                        retVal = dataObjectToUse.Jurisdiction;
                        break;
                    case "JCDWEND":
                        retVal = dataObjectToUse.Cert_Rpt_Week_Ending_Day;
                        break;
                    case "JCMCTOL":
                        retVal = dataObjectToUse.Master_Cmplnc_Tolerance;
                        break;
                    // Customer details held on the job: the customer id and name, the address, a
                    // first contact and phone, and a fax. All are properties of the same JCMJob
                    // object, so the mapper makes no second lookup and needs no extra input beyond
                    // the object and key it was given.
                    case "JCUST":
                        retVal = dataObjectToUse.Customer;
                        break;
                    case "JCNAME":
                        retVal = dataObjectToUse.Customer_Name;
                        break;
                    case "JCADDR1":
                        retVal = dataObjectToUse.Customer_Address_1;
                        break;
                    case "JCADDR2":
                        retVal = dataObjectToUse.Customer_Address_2;
                        break;
                    case "JCCITY":
                        retVal = dataObjectToUse.Customer_City;
                        break;
                    case "JCSTATE":
                        retVal = dataObjectToUse.Customer_State;
                        break;
                    case "JCZIP":
                        retVal = dataObjectToUse.Customer_ZIP_Code;
                        break;
                    case "JCCONT1":
                        retVal = dataObjectToUse.Customer_Contact_1;
                        break;
                    case "JCPHN1":
                        retVal = dataObjectToUse.Customer_Phone_1;
                        break;
                    case "JCFAX":
                        retVal = dataObjectToUse.Customer_FAX;
                        break;
                    // The bill-to address keys JBADDR1 to JBZIP mirror the customer address keys
                    // JCADDR1 to JCZIP, with B in place of C. The properties Bill_to_city and
                    // Bill_to_state are spelled with lower-case words, so any code that names
                    // these members must match that exact casing or it will not compile.
                    case "JBADDR1":
                        retVal = dataObjectToUse.Bill_to_Address_1;
                        break;
                    case "JBADDR2":
                        retVal = dataObjectToUse.Bill_to_Address_2;
                        break;
                    case "JBCITY":
                        retVal = dataObjectToUse.Bill_to_city;
                        break;
                    case "JBSTATE":
                        retVal = dataObjectToUse.Bill_to_state;
                        break;
                    case "JBZIP":
                        retVal = dataObjectToUse.Bill_to_ZIP_Code;
                        break;
                    // The second customer contact and phone come after the bill-to block, not next
                    // to the first contact. Because every label is a distinct constant, this
                    // placement has no effect on matching.
                    case "JCCONT2":
                        retVal = dataObjectToUse.Customer_Contact_2;
                        break;
                    case "JCPHN2":
                        retVal = dataObjectToUse.Customer_Phone_2;
                        break;
                    // The contract header: the owner contract id, contract date, contract
                    // retainage percent, contract type and contract. JRETPCT here returns
                    // Contract_Retainage_Percent, which is a separate property from the
                    // Retainage_Percent behind JRTNPCT.
                    case "JOWNCNT":
                        retVal = dataObjectToUse.Owner_Contract_ID;
                        break;
                    case "JCDATE":
                        retVal = dataObjectToUse.Contract_Date;
                        break;
                    case "JRETPCT":
                        retVal = dataObjectToUse.Contract_Retainage_Percent;
                        break;
                    case "JCTYPE":
                        retVal = dataObjectToUse.Contract_Type;
                        break;
                    case "JCNT":
                        retVal = dataObjectToUse.Contract;
                        break;
                    // JCNI returns the property named Item, a short name that is easy to miss when
                    // searching the entity for contract-related members.
                    case "JCNI":
                        retVal = dataObjectToUse.Item;
                        break;
                    // The contract amounts follow. Three pending-change keys share the JPCNTC
                    // stem: the bare key returns Potential_CO_Contract_Changes, JPCNTC2 returns
                    // CO_Request_Contract_Changes, and JPCNTC3 returns
                    // Verbal_Okay_Contract_Changes. JACNTC and JRVCNT then read the approved
                    // changes with the JTD prefix and the revised contract amount.
                    case "JOCNT":
                        retVal = dataObjectToUse.Original_Contract_Amount;
                        break;
                    case "JPCNTC":
                        retVal = dataObjectToUse.Potential_CO_Contract_Changes;
                        break;
                    case "JPCNTC2":
                        retVal = dataObjectToUse.CO_Request_Contract_Changes;
                        break;
                    case "JPCNTC3":
                        retVal = dataObjectToUse.Verbal_Okay_Contract_Changes;
                        break;
                    case "JACNTC":
                        retVal = dataObjectToUse.JTD_Aprvd_Contract_Chgs;
                        break;
                    case "JRVCNT":
                        retVal = dataObjectToUse.Revised_Contract_Amount;
                        break;
                    // From here the keys run in period series. Each series has YTD, QTD and MTD
                    // keys, then LM and NM keys without the TD letters, and each returns the
                    // property with the matching prefix. For approved contract changes, the JTD
                    // key JACNTC sits above with the contract amounts, and the other five periods
                    // follow here. For example, JLMACN returns LM_Aprvd_Contract_Chgs.
                    case "JYTDACN":
                        retVal = dataObjectToUse.YTD_Aprvd_Contract_Chgs;
                        break;
                    case "JQTDACN":
                        retVal = dataObjectToUse.QTD_Aprvd_Contract_Chgs;
                        break;
                    case "JMTDACN":
                        retVal = dataObjectToUse.MTD_Aprvd_Contract_Chgs;
                        break;
                    case "JLMACN":
                        retVal = dataObjectToUse.LM_Aprvd_Contract_Chgs;
                        break;
                    case "JNMACN":
                        retVal = dataObjectToUse.NM_Aprvd_Contract_Chgs;
                        break;
                    // The work-billed series has all six periods together, in the order JTD, YTD,
                    // QTD, MTD, LM, NM. The key is J, then the period, then WB, so JQTDWB returns
                    // QTD_Work_Billed. The retainage, payment and adjustment series below follow
                    // the same layout.
                    case "JJTDWB":
                        retVal = dataObjectToUse.JTD_Work_Billed;
                        break;
                    case "JYTDWB":
                        retVal = dataObjectToUse.YTD_Work_Billed;
                        break;
                    case "JQTDWB":
                        retVal = dataObjectToUse.QTD_Work_Billed;
                        break;
                    case "JMTDWB":
                        retVal = dataObjectToUse.MTD_Work_Billed;
                        break;
                    case "JLMWB":
                        retVal = dataObjectToUse.LM_Work_Billed;
                        break;
                    case "JNMWB":
                        retVal = dataObjectToUse.NM_Work_Billed;
                        break;
                    // The retainage-held series uses the RH suffix with the same six periods.
                    // JJTDRH returns JTD_Retainage_Held, and the doubled J comes from the J that
                    // starts every key followed by the JTD period letters.
                    case "JJTDRH":
                        retVal = dataObjectToUse.JTD_Retainage_Held;
                        break;
                    case "JYTDRH":
                        retVal = dataObjectToUse.YTD_Retainage_Held;
                        break;
                    case "JQTDRH":
                        retVal = dataObjectToUse.QTD_Retainage_Held;
                        break;
                    case "JMTDRH":
                        retVal = dataObjectToUse.MTD_Retainage_Held;
                        break;
                    case "JLMRH":
                        retVal = dataObjectToUse.LM_Retainage_Held;
                        break;
                    case "JNMRH":
                        retVal = dataObjectToUse.NM_Retainage_Held;
                        break;
                    // The payments series uses the PY suffix. JNMPY returns NM_Payments, and a
                    // period with no label here, such as a PTD payment key, returns null.
                    case "JJTDPY":
                        retVal = dataObjectToUse.JTD_Payments;
                        break;
                    case "JYTDPY":
                        retVal = dataObjectToUse.YTD_Payments;
                        break;
                    case "JQTDPY":
                        retVal = dataObjectToUse.QTD_Payments;
                        break;
                    case "JMTDPY":
                        retVal = dataObjectToUse.MTD_Payments;
                        break;
                    case "JLMPY":
                        retVal = dataObjectToUse.LM_Payments;
                        break;
                    case "JNMPY":
                        retVal = dataObjectToUse.NM_Payments;
                        break;
                    // The adjustment series uses ADJ, so its JTD to MTD keys are seven characters
                    // long, for example JJTDADJ. The LM and NM keys are JLMADJ and JNMADJ.
                    case "JJTDADJ":
                        retVal = dataObjectToUse.JTD_Adjustment;
                        break;
                    case "JYTDADJ":
                        retVal = dataObjectToUse.YTD_Adjustment;
                        break;
                    case "JQTDADJ":
                        retVal = dataObjectToUse.QTD_Adjustment;
                        break;
                    case "JMTDADJ":
                        retVal = dataObjectToUse.MTD_Adjustment;
                        break;
                    case "JLMADJ":
                        retVal = dataObjectToUse.LM_Adjustment;
                        break;
                    case "JNMADJ":
                        retVal = dataObjectToUse.NM_Adjustment;
                        break;
                    // JBLBAL returns Receivable_Balance, and JLSTDRR returns Last_Draw. The extras
                    // counterpart JXBLBAL further down returns Extras_Billing_Balance, so the base
                    // and extras property names differ more than by prefix.
                    case "JBLBAL":
                        retVal = dataObjectToUse.Receivable_Balance;
                        break;
                    case "JLSTDRR":
                        retVal = dataObjectToUse.Last_Draw;
                        break;
                    // The estimate block: the finalized flag and original estimate, then pending
                    // and JTD approved changes, the total, and the YTD to NM approved-change
                    // series. JOESTFN and JOEST differ only by the trailing FN, and they return
                    // Orig_Estimate_Finalized and Original_Estimate.
                    case "JOESTFN":
                        retVal = dataObjectToUse.Orig_Estimate_Finalized;
                        break;
                    case "JOEST":
                        retVal = dataObjectToUse.Original_Estimate;
                        break;
                    case "JPESTC":
                        retVal = dataObjectToUse.Pending_Estimate_Changes;
                        break;
                    case "JAESTC":
                        retVal = dataObjectToUse.JTD_Aprvd_Estimate_Chgs;
                        break;
                    case "JTEST":
                        retVal = dataObjectToUse.Total_Estimate;
                        break;
                    case "JYTDAES":
                        retVal = dataObjectToUse.YTD_Aprvd_Estimate_Chgs;
                        break;
                    case "JQTDAES":
                        retVal = dataObjectToUse.QTD_Aprvd_Estimate_Chgs;
                        break;
                    case "JMTDAES":
                        retVal = dataObjectToUse.MTD_Aprvd_Estimate_Chgs;
                        break;
                    case "JLMAES":
                        retVal = dataObjectToUse.LM_Aprvd_Estimate_Chgs;
                        break;
                    case "JNMAES":
                        retVal = dataObjectToUse.NM_Aprvd_Estimate_Chgs;
                        break;
                    // The commitment block reads the original, pending changes, approved changes,
                    // revised and invoiced commitment. These are single values with no period
                    // series, unlike the estimate block just before.
                    case "JOCOM":
                        retVal = dataObjectToUse.Original_Commitment;
                        break;
                    case "JPCOMC":
                        retVal = dataObjectToUse.Pending_Commitment_Changes;
                        break;
                    case "JACOMC":
                        retVal = dataObjectToUse.Approved_Commitment_Changes;
                        break;
                    case "JRVCOM":
                        retVal = dataObjectToUse.Revised_Commitment;
                        break;
                    case "JCOMI":
                        retVal = dataObjectToUse.Commitment_Invoiced;
                        break;
                    // The cost series adds two periods that the contract series lacks. Keys with
                    // PTD return WTD_ properties and keys with LP return LW_ properties, so JPTDC
                    // returns WTD_Cost and JLPC returns LW_Cost. The same PTD-to-WTD and LP-to-LW
                    // rule holds for tax on cost, dollars paid, their tax, the per-category costs,
                    // and every extras counterpart below.
                    case "JJTDC":
                        retVal = dataObjectToUse.JTD_Cost;
                        break;
                    case "JYTDC":
                        retVal = dataObjectToUse.YTD_Cost;
                        break;
                    case "JQTDC":
                        retVal = dataObjectToUse.QTD_Cost;
                        break;
                    case "JMTDC":
                        retVal = dataObjectToUse.MTD_Cost;
                        break;
                    case "JLMC":
                        retVal = dataObjectToUse.LM_Cost;
                        break;
                    case "JNMC":
                        retVal = dataObjectToUse.NM_Cost;
                        break;
                    case "JPTDC":
                        retVal = dataObjectToUse.WTD_Cost;
                        break;
                    case "JLPC":
                        retVal = dataObjectToUse.LW_Cost;
                        break;
                    // A trailing T on a cost key selects the tax on that cost: JJTDC returns
                    // JTD_Cost, and JJTDCT returns Tax_on_JTD_Cost. All eight periods of the cost
                    // series have a tax key here, including JPTDCT for Tax_on_WTD_Cost and JLPCT
                    // for Tax_on_LW_Cost.
                    case "JJTDCT":
                        retVal = dataObjectToUse.Tax_on_JTD_Cost;
                        break;
                    case "JYTDCT":
                        retVal = dataObjectToUse.Tax_on_YTD_Cost;
                        break;
                    case "JQTDCT":
                        retVal = dataObjectToUse.Tax_on_QTD_Cost;
                        break;
                    case "JMTDCT":
                        retVal = dataObjectToUse.Tax_on_MTD_Cost;
                        break;
                    case "JLMCT":
                        retVal = dataObjectToUse.Tax_on_LM_Cost;
                        break;
                    case "JNMCT":
                        retVal = dataObjectToUse.Tax_on_NM_Cost;
                        break;
                    case "JPTDCT":
                        retVal = dataObjectToUse.Tax_on_WTD_Cost;
                        break;
                    case "JLPCT":
                        retVal = dataObjectToUse.Tax_on_LW_Cost;
                        break;
                    // The dollars-paid series uses the DP suffix over the same eight periods as
                    // cost. JPTDDP returns WTD_Dollars_Paid, and JLPDP returns LW_Dollars_Paid.
                    case "JJTDDP":
                        retVal = dataObjectToUse.JTD_Dollars_Paid;
                        break;
                    case "JYTDDP":
                        retVal = dataObjectToUse.YTD_Dollars_Paid;
                        break;
                    case "JQTDDP":
                        retVal = dataObjectToUse.QTD_Dollars_Paid;
                        break;
                    case "JMTDDP":
                        retVal = dataObjectToUse.MTD_Dollars_Paid;
                        break;
                    case "JLMDP":
                        retVal = dataObjectToUse.LM_Dollars_Paid;
                        break;
                    case "JNMDP":
                        retVal = dataObjectToUse.NM_Dollars_Paid;
                        break;
                    case "JPTDDP":
                        retVal = dataObjectToUse.WTD_Dollars_Paid;
                        break;
                    case "JLPDP":
                        retVal = dataObjectToUse.LW_Dollars_Paid;
                        break;
                    // The tax on dollars paid adds T after DP. Most properties end in
                    // Dollars_Paid, but JPTDDPT returns Tax_on_WTD_Dollars_Pd, so code that names
                    // these members by pattern has to allow for that spelling.
                    case "JJTDDPT":
                        retVal = dataObjectToUse.Tax_on_JTD_Dollars_Paid;
                        break;
                    case "JYTDDPT":
                        retVal = dataObjectToUse.Tax_on_YTD_Dollars_Paid;
                        break;
                    case "JQTDDPT":
                        retVal = dataObjectToUse.Tax_on_QTD_Dollars_Paid;
                        break;
                    case "JMTDDPT":
                        retVal = dataObjectToUse.Tax_on_MTD_Dollars_Paid;
                        break;
                    case "JLMDPT":
                        retVal = dataObjectToUse.Tax_on_LM_Dollars_Paid;
                        break;
                    case "JNMDPT":
                        retVal = dataObjectToUse.Tax_on_NM_Dollars_Paid;
                        break;
                    case "JPTDDPT":
                        retVal = dataObjectToUse.Tax_on_WTD_Dollars_Pd;
                        break;
                    case "JLPDPT":
                        retVal = dataObjectToUse.Tax_on_LW_Dollars_Paid;
                        break;
                    // JTXAMT returns Total_Tax_Amount for the base job, not an extras value, even
                    // though many keys further down that start with JTX do return extras
                    // properties. Its extras counterpart is JTXXAMT.
                    case "JTXAMT":
                        retVal = dataObjectToUse.Total_Tax_Amount;
                        break;
                    // Per-category estimate totals take JT, then the category letter, then EST, so
                    // JTMEST returns Total_Material_Estimate. The two unit estimates break this
                    // pattern: JLUEST returns Total_Labor_Units_Est and JEUEST returns
                    // Total_Equipment_Units_Est, and neither key has the T.
                    case "JTLEST":
                        retVal = dataObjectToUse.Total_Labor_Estimate;
                        break;
                    case "JLUEST":
                        retVal = dataObjectToUse.Total_Labor_Units_Est;
                        break;
                    case "JTMEST":
                        retVal = dataObjectToUse.Total_Material_Estimate;
                        break;
                    case "JTSEST":
                        retVal = dataObjectToUse.Total_Subcontract_Est;
                        break;
                    case "JTEEST":
                        retVal = dataObjectToUse.Total_Equipment_Estimate;
                        break;
                    case "JEUEST":
                        retVal = dataObjectToUse.Total_Equipment_Units_Est;
                        break;
                    case "JTBEST":
                        retVal = dataObjectToUse.Total_Overhead_Estimate;
                        break;
                    case "JTOEST":
                        retVal = dataObjectToUse.Total_Other_Estimate;
                        break;
                    // Per-category commitment totals use JT, the category letter and COM. JTSCOM
                    // returns Total_Sub_Commitment, whose name uses Sub where the estimate above
                    // uses Subcontract.
                    case "JTLCOM":
                        retVal = dataObjectToUse.Total_Labor_Commitment;
                        break;
                    case "JTMCOM":
                        retVal = dataObjectToUse.Total_Material_Commitment;
                        break;
                    case "JTSCOM":
                        retVal = dataObjectToUse.Total_Sub_Commitment;
                        break;
                    case "JTECOM":
                        retVal = dataObjectToUse.Total_Equipment_Commitment;
                        break;
                    case "JTBCOM":
                        retVal = dataObjectToUse.Total_Overhead_Commitment;
                        break;
                    case "JTOCOM":
                        retVal = dataObjectToUse.Total_Other_Commitment;
                        break;
                    // Commitment invoiced by category: the key is JCOMI followed by the category
                    // letter, and the property names contain a double underscore, for example
                    // Commitment_Invoiced__Labor. The plain JCOMI key above returns the total
                    // Commitment_Invoiced.
                    case "JCOMIL":
                        retVal = dataObjectToUse.Commitment_Invoiced__Labor;
                        break;
                    case "JCOMIM":
                        retVal = dataObjectToUse.Commitment_Invoiced__Material;
                        break;
                    case "JCOMIS":
                        retVal = dataObjectToUse.Commitment_Invoiced__Sub;
                        break;
                    case "JCOMIE":
                        retVal = dataObjectToUse.Commitment_Invoiced__Equipment;
                        break;
                    case "JCOMIB":
                        retVal = dataObjectToUse.Commitment_Invoiced__Overhead;
                        break;
                    case "JCOMIO":
                        retVal = dataObjectToUse.Commitment_Invoiced__Other;
                        break;
                    // Per-category actual cost by period. The key is J, the period (JTD, MTD, LM,
                    // NM or PTD), the category letter, then C for cost or U for units. Only labor
                    // and equipment carry units, so JJTDLU and JJTDEU exist but no JJTDMU does.
                    // These periods have no YTD or QTD category keys, so JYTDLC returns null.
                    case "JJTDLC":
                        retVal = dataObjectToUse.JTD_Labor_Cost;
                        break;
                    case "JJTDLU":
                        retVal = dataObjectToUse.JTD_Labor_Units;
                        break;
                    case "JJTDMC":
                        retVal = dataObjectToUse.JTD_Material_Cost;
                        break;
                    case "JJTDSC":
                        retVal = dataObjectToUse.JTD_Subcontract_Cost;
                        break;
                    case "JJTDEC":
                        retVal = dataObjectToUse.JTD_Equipment_Cost;
                        break;
                    case "JJTDEU":
                        retVal = dataObjectToUse.JTD_Equipment_Units;
                        break;
                    case "JJTDBC":
                        retVal = dataObjectToUse.JTD_Overhead_Cost;
                        break;
                    case "JJTDOC":
                        retVal = dataObjectToUse.JTD_Other_Cost;
                        break;
                    // The MTD category block has the same eight keys as the JTD block: six cost
                    // keys and two unit keys. JMTDBC returns MTD_Overhead_Cost.
                    case "JMTDLC":
                        retVal = dataObjectToUse.MTD_Labor_Cost;
                        break;
                    case "JMTDLU":
                        retVal = dataObjectToUse.MTD_Labor_Units;
                        break;
                    case "JMTDMC":
                        retVal = dataObjectToUse.MTD_Material_Cost;
                        break;
                    case "JMTDSC":
                        retVal = dataObjectToUse.MTD_Subcontract_Cost;
                        break;
                    case "JMTDEC":
                        retVal = dataObjectToUse.MTD_Equipment_Cost;
                        break;
                    case "JMTDEU":
                        retVal = dataObjectToUse.MTD_Equipment_Units;
                        break;
                    case "JMTDBC":
                        retVal = dataObjectToUse.MTD_Overhead_Cost;
                        break;
                    case "JMTDOC":
                        retVal = dataObjectToUse.MTD_Other_Cost;
                        break;
                    // The LM category block drops the TD letters like the other LM keys, so JLMEU
                    // returns LM_Equipment_Units.
                    case "JLMLC":
                        retVal = dataObjectToUse.LM_Labor_Cost;
                        break;
                    case "JLMLU":
                        retVal = dataObjectToUse.LM_Labor_Units;
                        break;
                    case "JLMMC":
                        retVal = dataObjectToUse.LM_Material_Cost;
                        break;
                    case "JLMSC":
                        retVal = dataObjectToUse.LM_Subcontract_Cost;
                        break;
                    case "JLMEC":
                        retVal = dataObjectToUse.LM_Equipment_Cost;
                        break;
                    case "JLMEU":
                        retVal = dataObjectToUse.LM_Equipment_Units;
                        break;
                    case "JLMBC":
                        retVal = dataObjectToUse.LM_Overhead_Cost;
                        break;
                    case "JLMOC":
                        retVal = dataObjectToUse.LM_Other_Cost;
                        break;
                    // The NM category block mirrors the LM one, with eight keys from JNMLC to
                    // JNMOC.
                    case "JNMLC":
                        retVal = dataObjectToUse.NM_Labor_Cost;
                        break;
                    case "JNMLU":
                        retVal = dataObjectToUse.NM_Labor_Units;
                        break;
                    case "JNMMC":
                        retVal = dataObjectToUse.NM_Material_Cost;
                        break;
                    case "JNMSC":
                        retVal = dataObjectToUse.NM_Subcontract_Cost;
                        break;
                    case "JNMEC":
                        retVal = dataObjectToUse.NM_Equipment_Cost;
                        break;
                    case "JNMEU":
                        retVal = dataObjectToUse.NM_Equipment_Units;
                        break;
                    case "JNMBC":
                        retVal = dataObjectToUse.NM_Overhead_Cost;
                        break;
                    case "JNMOC":
                        retVal = dataObjectToUse.NM_Other_Cost;
                        break;
                    // The PTD category block holds only labor and equipment, four keys returning
                    // WTD_Labor_Cost, WTD_Labor_Units, WTD_Equipment_Cost and WTD_Equipment_Units.
                    // Material, subcontract, overhead and other have no PTD key.
                    case "JPTDLC":
                        retVal = dataObjectToUse.WTD_Labor_Cost;
                        break;
                    case "JPTDLU":
                        retVal = dataObjectToUse.WTD_Labor_Units;
                        break;
                    case "JPTDEC":
                        retVal = dataObjectToUse.WTD_Equipment_Cost;
                        break;
                    case "JPTDEU":
                        retVal = dataObjectToUse.WTD_Equipment_Units;
                        break;
                    // Per-category dollars paid exist only for JTD: J, JTD, the category letter,
                    // then DP. JJTDSDP returns JTD_Sub_Dollars_Paid, and no MTD or other period
                    // keys exist for these values.
                    case "JJTDLDP":
                        retVal = dataObjectToUse.JTD_Labor_Dollars_Paid;
                        break;
                    case "JJTDMDP":
                        retVal = dataObjectToUse.JTD_Material_Dollars_Paid;
                        break;
                    case "JJTDSDP":
                        retVal = dataObjectToUse.JTD_Sub_Dollars_Paid;
                        break;
                    case "JJTDEDP":
                        retVal = dataObjectToUse.JTD_Equipment_Dollars_Paid;
                        break;
                    case "JJTDBDP":
                        retVal = dataObjectToUse.JTD_Overhead_Dollars_Paid;
                        break;
                    case "JJTDODP":
                        retVal = dataObjectToUse.JTD_Other_Dollars_Paid;
                        break;
                    // JLRDATE returns Date_of_Last_Report, and JPCTCP returns Percent_Complete.
                    // Both are single values with no period or category breakdown and no extras
                    // counterpart.
                    case "JLRDATE":
                        retVal = dataObjectToUse.Date_of_Last_Report;
                        break;
                    case "JPCTCP":
                        retVal = dataObjectToUse.Percent_Complete;
                        break;
                    // Three groups of miscellaneous amounts follow. JJFAM1 to JJFAM3 return
                    // Msc_Job_Amt_1 to Msc_Job_Amt_3, the JPFAM keys come next, and JCFAM1 to
                    // JCFAM4 return Msc_Cat_Amt_1 to Msc_Cat_Amt_4.
                    case "JJFAM1":
                        retVal = dataObjectToUse.Msc_Job_Amt_1;
                        break;
                    case "JJFAM2":
                        retVal = dataObjectToUse.Msc_Job_Amt_2;
                        break;
                    case "JJFAM3":
                        retVal = dataObjectToUse.Msc_Job_Amt_3;
                        break;
                    // The JPFAM keys are numbered 1 to 6, but only 5 and 6 return generically
                    // named properties, Msc_CC_Amt_5 and Msc_CC_Amt_6. Keys 1 to 4 return
                    // Stored_Material, Cost_At_Comp, Cost_To_Comp and Lab_Hrs_To_Comp, so no case
                    // here reads a Msc_CC_Amt_1 to Msc_CC_Amt_4.
                    case "JPFAM1":
                        retVal = dataObjectToUse.Stored_Material;
                        break;
                    case "JPFAM2":
                        retVal = dataObjectToUse.Cost_At_Comp;
                        break;
                    case "JPFAM3":
                        retVal = dataObjectToUse.Cost_To_Comp;
                        break;
                    case "JPFAM4":
                        retVal = dataObjectToUse.Lab_Hrs_To_Comp;
                        break;
                    case "JPFAM5":
                        retVal = dataObjectToUse.Msc_CC_Amt_5;
                        break;
                    case "JPFAM6":
                        retVal = dataObjectToUse.Msc_CC_Amt_6;
                        break;
                    case "JCFAM1":
                        retVal = dataObjectToUse.Msc_Cat_Amt_1;
                        break;
                    case "JCFAM2":
                        retVal = dataObjectToUse.Msc_Cat_Amt_2;
                        break;
                    case "JCFAM3":
                        retVal = dataObjectToUse.Msc_Cat_Amt_3;
                        break;
                    case "JCFAM4":
                        retVal = dataObjectToUse.Msc_Cat_Amt_4;
                        break;
                    // Six custom totals, JFRMT1 to JFRMT6, return Custom_Total_n_Total. JFRMDTE
                    // returns Last_Custom_Total_Update, and the extras block below has totals
                    // JFRMTX1 to JFRMTX6 but no matching date key.
                    case "JFRMT1":
                        retVal = dataObjectToUse.Custom_Total_1_Total;
                        break;
                    case "JFRMT2":
                        retVal = dataObjectToUse.Custom_Total_2_Total;
                        break;
                    case "JFRMT3":
                        retVal = dataObjectToUse.Custom_Total_3_Total;
                        break;
                    case "JFRMT4":
                        retVal = dataObjectToUse.Custom_Total_4_Total;
                        break;
                    case "JFRMT5":
                        retVal = dataObjectToUse.Custom_Total_5_Total;
                        break;
                    case "JFRMT6":
                        retVal = dataObjectToUse.Custom_Total_6_Total;
                        break;
                    case "JFRMDTE":
                        retVal = dataObjectToUse.Last_Custom_Total_Update;
                        break;
                    // From here to the stamp keys, each case is an extras counterpart of a base
                    // case above. Such a case is usually marked by an X in the key and an Extras_
                    // prefix on the property: JOCNT returns Original_Contract_Amount and JXOCNT
                    // returns Extras_Orig_Contract_Amount. The X does not sit in one fixed
                    // position, as JXOCNT, JOXEST, JJTDXC and JAXLUES show. The extras key for a
                    // field must therefore be looked up here rather than derived from the base
                    // key.
                    case "JXOCNT":
                        retVal = dataObjectToUse.Extras_Orig_Contract_Amount;
                        break;
                    case "JXPCNTC":
                        retVal = dataObjectToUse.Extras_Potential_CO_Contract_Changes;
                        break;
                    // The base keys JPCNTC2 and JPCNTC3 appear here as JXPCNT2 and JXPCNT3,
                    // without the C before the digit. JXPCNTC, for the potential changes, keeps
                    // it.
                    case "JXPCNT2":
                        retVal = dataObjectToUse.Extras_CO_Request_Contract_Changes;
                        break;
                    case "JXPCNT3":
                        retVal = dataObjectToUse.Extras_Verbal_Okay_Contract_Changes;
                        break;
                    // The extras approved contract changes shorten the name to Cntrc in their
                    // properties, for example Extras_JTD_Aprvd_Cntrc_Chgs. The keys run JXACNTC
                    // for JTD, then JXYTDAC to JXNMAC.
                    case "JXACNTC":
                        retVal = dataObjectToUse.Extras_JTD_Aprvd_Cntrc_Chgs;
                        break;
                    case "JXRVCNT":
                        retVal = dataObjectToUse.Extras_Revised_Contract_Amt;
                        break;
                    case "JXYTDAC":
                        retVal = dataObjectToUse.Extras_YTD_Aprvd_Cntrc_Chgs;
                        break;
                    case "JXQTDAC":
                        retVal = dataObjectToUse.Extras_QTD_Aprvd_Cntrc_Chgs;
                        break;
                    case "JXMTDAC":
                        retVal = dataObjectToUse.Extras_MTD_Aprvd_Cntrc_Chgs;
                        break;
                    case "JXLMAC":
                        retVal = dataObjectToUse.Extras_LM_Aprvd_Cntrc_Chgs;
                        break;
                    case "JXNMAC":
                        retVal = dataObjectToUse.Extras_NM_Aprvd_Cntrc_Chgs;
                        break;
                    // The extras work-billed series puts X right after the leading J: JXJTDWB,
                    // JXYTDWB and so on. The matching base keys drop the X, so JJTDWB returns
                    // JTD_Work_Billed.
                    case "JXJTDWB":
                        retVal = dataObjectToUse.Extras_JTD_Work_Billed;
                        break;
                    case "JXYTDWB":
                        retVal = dataObjectToUse.Extras_YTD_Work_Billed;
                        break;
                    case "JXQTDWB":
                        retVal = dataObjectToUse.Extras_QTD_Work_Billed;
                        break;
                    case "JXMTDWB":
                        retVal = dataObjectToUse.Extras_MTD_Work_Billed;
                        break;
                    case "JXLMWB":
                        retVal = dataObjectToUse.Extras_LM_Work_Billed;
                        break;
                    case "JXNMWB":
                        retVal = dataObjectToUse.Extras_NM_Work_Billed;
                        break;
                    // The extras retainage-held series uses the same JX prefix over six periods.
                    // JXNMRH returns Extras_NM_Retainage_Held.
                    case "JXJTDRH":
                        retVal = dataObjectToUse.Extras_JTD_Retainage_Held;
                        break;
                    case "JXYTDRH":
                        retVal = dataObjectToUse.Extras_YTD_Retainage_Held;
                        break;
                    case "JXQTDRH":
                        retVal = dataObjectToUse.Extras_QTD_Retainage_Held;
                        break;
                    case "JXMTDRH":
                        retVal = dataObjectToUse.Extras_MTD_Retainage_Held;
                        break;
                    case "JXLMRH":
                        retVal = dataObjectToUse.Extras_LM_Retainage_Held;
                        break;
                    case "JXNMRH":
                        retVal = dataObjectToUse.Extras_NM_Retainage_Held;
                        break;
                    // The extras payments series, JXJTDPY to JXNMPY, mirrors the base payments
                    // one-for-one.
                    case "JXJTDPY":
                        retVal = dataObjectToUse.Extras_JTD_Payments;
                        break;
                    case "JXYTDPY":
                        retVal = dataObjectToUse.Extras_YTD_Payments;
                        break;
                    case "JXQTDPY":
                        retVal = dataObjectToUse.Extras_QTD_Payments;
                        break;
                    case "JXMTDPY":
                        retVal = dataObjectToUse.Extras_MTD_Payments;
                        break;
                    case "JXLMPY":
                        retVal = dataObjectToUse.Extras_LM_Payments;
                        break;
                    case "JXNMPY":
                        retVal = dataObjectToUse.Extras_NM_Payments;
                        break;
                    // The extras adjustment keys shorten ADJ to AD, so JXJTDAD matches the base
                    // JJTDADJ. A caller who adds an X to JJTDADJ gets no match and a null result.
                    case "JXJTDAD":
                        retVal = dataObjectToUse.Extras_JTD_Adjustment;
                        break;
                    case "JXYTDAD":
                        retVal = dataObjectToUse.Extras_YTD_Adjustment;
                        break;
                    case "JXQTDAD":
                        retVal = dataObjectToUse.Extras_QTD_Adjustment;
                        break;
                    case "JXMTDAD":
                        retVal = dataObjectToUse.Extras_MTD_Adjustment;
                        break;
                    case "JXLMAD":
                        retVal = dataObjectToUse.Extras_LM_Adjustment;
                        break;
                    case "JXNMAD":
                        retVal = dataObjectToUse.Extras_NM_Adjustment;
                        break;
                    // JXBLBAL returns Extras_Billing_Balance, while its base key JBLBAL returns
                    // Receivable_Balance. The two properties are named differently even though the
                    // keys are parallel.
                    case "JXBLBAL":
                        retVal = dataObjectToUse.Extras_Billing_Balance;
                        break;
                    // The extras estimates put X after the first letter of the stem: JOXEST,
                    // JPXEST, JAXEST and JTXEST. The period series use JAX followed by the period
                    // and E, so JAXLME returns Extras_LM_Aprvd_Est_Chgs.
                    case "JOXEST":
                        retVal = dataObjectToUse.Extras_Original_Estimate;
                        break;
                    case "JPXEST":
                        retVal = dataObjectToUse.Extras_Pndng_Estimate_Chgs;
                        break;
                    case "JAXEST":
                        retVal = dataObjectToUse.Extras_JTD_Aprvd_Est_Chgs;
                        break;
                    case "JTXEST":
                        retVal = dataObjectToUse.Extras_Total_Estimate;
                        break;
                    case "JAXYTDE":
                        retVal = dataObjectToUse.Extras_YTD_Aprvd_Est_Chgs;
                        break;
                    case "JAXQTDE":
                        retVal = dataObjectToUse.Extras_QTD_Aprvd_Est_Chgs;
                        break;
                    case "JAXMTDE":
                        retVal = dataObjectToUse.Extras_MTD_Aprvd_Est_Chgs;
                        break;
                    case "JAXLME":
                        retVal = dataObjectToUse.Extras_LM_Aprvd_Est_Chgs;
                        break;
                    case "JAXNME":
                        retVal = dataObjectToUse.Extras_NM_Aprvd_Est_Chgs;
                        break;
                    // The extras commitment properties use the singular Extra_ prefix, for example
                    // Extra_Original_Commitment, while most neighbours use Extras_. C# member
                    // names must match exactly, so naming the wrong prefix in a case fails to
                    // compile rather than returning a wrong value.
                    case "JOXCOM":
                        retVal = dataObjectToUse.Extra_Original_Commitment;
                        break;
                    case "JPXCOM":
                        retVal = dataObjectToUse.Extra_Pending_Commitment_Changes;
                        break;
                    case "JAXCOM":
                        retVal = dataObjectToUse.Extra_Approved_Commitment_Changes;
                        break;
                    case "JRVXCOM":
                        retVal = dataObjectToUse.Extra_Revised_Commitment;
                        break;
                    case "JCOMXI":
                        retVal = dataObjectToUse.Extra_Commitment_Invoiced;
                        break;
                    // The extras cost series puts X before the C: JJTDXC returns Extras_JTD_Cost.
                    // JMTDXC returns the property spelled Extras_MTD_Cst, and the PTD-to-WTD and
                    // LP-to-LW rule applies here too.
                    case "JJTDXC":
                        retVal = dataObjectToUse.Extras_JTD_Cost;
                        break;
                    case "JYTDXC":
                        retVal = dataObjectToUse.Extras_YTD_Cost;
                        break;
                    case "JQTDXC":
                        retVal = dataObjectToUse.Extras_QTD_Cost;
                        break;
                    case "JMTDXC":
                        retVal = dataObjectToUse.Extras_MTD_Cst;
                        break;
                    case "JLMXC":
                        retVal = dataObjectToUse.Extras_LM_Cost;
                        break;
                    case "JNMXC":
                        retVal = dataObjectToUse.Extras_NM_Cost;
                        break;
                    case "JPTDXC":
                        retVal = dataObjectToUse.Extras_WTD_Cost;
                        break;
                    case "JLPXC":
                        retVal = dataObjectToUse.Extras_LW_Cost;
                        break;
                    // Tax on extras cost appends T to the extras cost keys, so JJTDXCT returns
                    // Tax_on_Extras_JTD_Cost. The MTD entry again reads the Cst spelling,
                    // Tax_on_Extras_MTD_Cst.
                    case "JJTDXCT":
                        retVal = dataObjectToUse.Tax_on_Extras_JTD_Cost;
                        break;
                    case "JYTDXCT":
                        retVal = dataObjectToUse.Tax_on_Extras_YTD_Cost;
                        break;
                    case "JQTDXCT":
                        retVal = dataObjectToUse.Tax_on_Extras_QTD_Cost;
                        break;
                    case "JMTDXCT":
                        retVal = dataObjectToUse.Tax_on_Extras_MTD_Cst;
                        break;
                    case "JLMXCT":
                        retVal = dataObjectToUse.Tax_on_Extras_LM_Cost;
                        break;
                    case "JNMXCT":
                        retVal = dataObjectToUse.Tax_on_Extras_NM_Cost;
                        break;
                    case "JPTDXCT":
                        retVal = dataObjectToUse.Tax_on_Extras_WTD_Cost;
                        break;
                    case "JLPXCT":
                        retVal = dataObjectToUse.Tax_on_Extras_LW_Cost;
                        break;
                    // The extras dollars-paid series, JJTDXDP to JLPXDP, covers all eight periods,
                    // like the base dollars-paid series.
                    case "JJTDXDP":
                        retVal = dataObjectToUse.Extras_JTD_Dollars_Paid;
                        break;
                    case "JYTDXDP":
                        retVal = dataObjectToUse.Extras_YTD_Dollars_Paid;
                        break;
                    case "JQTDXDP":
                        retVal = dataObjectToUse.Extras_QTD_Dollars_Paid;
                        break;
                    case "JMTDXDP":
                        retVal = dataObjectToUse.Extras_MTD_Dollars_Paid;
                        break;
                    case "JLMXDP":
                        retVal = dataObjectToUse.Extras_LM_Dollars_Paid;
                        break;
                    case "JNMXDP":
                        retVal = dataObjectToUse.Extras_NM_Dollars_Paid;
                        break;
                    case "JPTDXDP":
                        retVal = dataObjectToUse.Extras_WTD_Dollars_Paid;
                        break;
                    case "JLPXDP":
                        retVal = dataObjectToUse.Extras_LW_Dollars_Paid;
                        break;
                    // Keys for the tax on extras dollars paid end in DT for the JTD, YTD, QTD, MTD
                    // and PTD periods, but in DPT for LM, NM and LP: JJTDXDT, but JLMXDPT. The
                    // properties also shorten differently: Dollrs_Pd for most periods, and only DP
                    // for WTD and LW, as in Tax_on_Extras_WTD_DP.
                    case "JJTDXDT":
                        retVal = dataObjectToUse.Tax_on_Extras_JTD_Dollrs_Pd;
                        break;
                    case "JYTDXDT":
                        retVal = dataObjectToUse.Tax_on_Extras_YTD_Dollrs_Pd;
                        break;
                    case "JQTDXDT":
                        retVal = dataObjectToUse.Tax_on_Extras_QTD_Dollrs_Pd;
                        break;
                    case "JMTDXDT":
                        retVal = dataObjectToUse.Tax_on_Extras_MTD_Dollrs_Pd;
                        break;
                    case "JLMXDPT":
                        retVal = dataObjectToUse.Tax_on_Extras_LM_Dollrs_Pd;
                        break;
                    case "JNMXDPT":
                        retVal = dataObjectToUse.Tax_on_Extras_NM_Dollrs_Pd;
                        break;
                    case "JPTDXDT":
                        retVal = dataObjectToUse.Tax_on_Extras_WTD_DP;
                        break;
                    case "JLPXDPT":
                        retVal = dataObjectToUse.Tax_on_Extras_LW_DP;
                        break;
                    // JTXXAMT returns Extras_Total_Tax_Amount. It is the extras counterpart of
                    // JTXAMT, which despite its JTX start returns a base value.
                    case "JTXXAMT":
                        retVal = dataObjectToUse.Extras_Total_Tax_Amount;
                        break;
                    // The extras category estimates mostly use JTX, the category letter and EST.
                    // The unit estimates use JAXLUES and JAXEUES instead, and these keys start
                    // like the approved-estimate series but return Extras_Total_Labor_Unts_Est and
                    // Extra_Total_Equipment_Units_Est. The properties switch from Extras_ to
                    // Extra_ partway through the group.
                    case "JTXLEST":
                        retVal = dataObjectToUse.Extras_Total_Labor_Estimate;
                        break;
                    case "JAXLUES":
                        retVal = dataObjectToUse.Extras_Total_Labor_Unts_Est;
                        break;
                    case "JTXMEST":
                        retVal = dataObjectToUse.Extras_Total_Material_Est;
                        break;
                    case "JTXSEST":
                        retVal = dataObjectToUse.Extra_Total_Sub_Estimate;
                        break;
                    case "JTXEEST":
                        retVal = dataObjectToUse.Extra_Total_Equipment_Estimate;
                        break;
                    case "JAXEUES":
                        retVal = dataObjectToUse.Extra_Total_Equipment_Units_Est;
                        break;
                    case "JTXBEST":
                        retVal = dataObjectToUse.Extra_Total_Overhead_Est;
                        break;
                    case "JTXOEST":
                        retVal = dataObjectToUse.Extra_Total_Other_Estimate;
                        break;
                    // The extras category commitments, JTXLCOM to JTXOCOM, all read Extra_
                    // properties. The material one shortens to Extra_Total_Mat_Commitment.
                    case "JTXLCOM":
                        retVal = dataObjectToUse.Extra_Total_Labor_Commitment;
                        break;
                    case "JTXMCOM":
                        retVal = dataObjectToUse.Extra_Total_Mat_Commitment;
                        break;
                    case "JTXSCOM":
                        retVal = dataObjectToUse.Extra_Total_Sub_Commitment;
                        break;
                    case "JTXECOM":
                        retVal = dataObjectToUse.Extra_Total_Equipment_Commitment;
                        break;
                    case "JTXBCOM":
                        retVal = dataObjectToUse.Extra_Total_Overhead_Commitment;
                        break;
                    case "JTXOCOM":
                        retVal = dataObjectToUse.Extra_Total_Other_Commitment;
                        break;
                    // Extras commitment invoiced by category: JCOMXI plus the category letter,
                    // returning Extra_Commitment_Inv__ properties with the double underscore of
                    // the base names. The plain JCOMXI above reads the total.
                    case "JCOMXIL":
                        retVal = dataObjectToUse.Extra_Commitment_Inv__Labor;
                        break;
                    case "JCOMXIM":
                        retVal = dataObjectToUse.Extra_Commitment_Inv__Material;
                        break;
                    case "JCOMXIS":
                        retVal = dataObjectToUse.Extra_Commitment_Inv__Sub;
                        break;
                    case "JCOMXIE":
                        retVal = dataObjectToUse.Extra_Commitment_Inv__Equipment;
                        break;
                    case "JCOMXIB":
                        retVal = dataObjectToUse.Extra_Commitment_Inv__Overhead;
                        break;
                    case "JCOMXIO":
                        retVal = dataObjectToUse.Extra_Commitment_Inv__Other;
                        break;
                    // The extras per-category JTD costs and units put X after the period: JJTDXLC
                    // returns Extras_JTD_Labor_Cost. Only labor and equipment have unit keys, as
                    // in the base block.
                    case "JJTDXLC":
                        retVal = dataObjectToUse.Extras_JTD_Labor_Cost;
                        break;
                    case "JJTDXLU":
                        retVal = dataObjectToUse.Extras_JTD_Labor_Units;
                        break;
                    case "JJTDXMC":
                        retVal = dataObjectToUse.Extras_JTD_Material_Cost;
                        break;
                    case "JJTDXSC":
                        retVal = dataObjectToUse.Extras_JTD_Sub_Cost;
                        break;
                    case "JJTDXEC":
                        retVal = dataObjectToUse.Extras_JTD_Equipment_Cost;
                        break;
                    case "JJTDXEU":
                        retVal = dataObjectToUse.Extras_JTD_Equipment_Units;
                        break;
                    case "JJTDXBC":
                        retVal = dataObjectToUse.Extras_JTD_Overhead_Cost;
                        break;
                    case "JJTDXOC":
                        retVal = dataObjectToUse.Extras_JTD_Other_Cost;
                        break;
                    // The extras MTD category block has the same eight keys as the extras JTD
                    // block. JMTDXSC returns Extras_MTD_Sub_Cost.
                    case "JMTDXLC":
                        retVal = dataObjectToUse.Extras_MTD_Labor_Cost;
                        break;
                    case "JMTDXLU":
                        retVal = dataObjectToUse.Extras_MTD_Labor_Units;
                        break;
                    case "JMTDXMC":
                        retVal = dataObjectToUse.Extras_MTD_Material_Cost;
                        break;
                    case "JMTDXSC":
                        retVal = dataObjectToUse.Extras_MTD_Sub_Cost;
                        break;
                    case "JMTDXEC":
                        retVal = dataObjectToUse.Extras_MTD_Equipment_Cost;
                        break;
                    case "JMTDXEU":
                        retVal = dataObjectToUse.Extras_MTD_Equipment_Units;
                        break;
                    case "JMTDXBC":
                        retVal = dataObjectToUse.Extras_MTD_Overhead_Cost;
                        break;
                    case "JMTDXOC":
                        retVal = dataObjectToUse.Extras_MTD_Other_Cost;
                        break;
                    // The extras LM category block runs from JLMXLC to JLMXOC.
                    case "JLMXLC":
                        retVal = dataObjectToUse.Extras_LM_Labor_Cost;
                        break;
                    case "JLMXLU":
                        retVal = dataObjectToUse.Extras_LM_Labor_Units;
                        break;
                    case "JLMXMC":
                        retVal = dataObjectToUse.Extras_LM_Material_Cost;
                        break;
                    case "JLMXSC":
                        retVal = dataObjectToUse.Extras_LM_Sub_Cost;
                        break;
                    case "JLMXEC":
                        retVal = dataObjectToUse.Extras_LM_Equipment_Cost;
                        break;
                    case "JLMXEU":
                        retVal = dataObjectToUse.Extras_LM_Equipment_Units;
                        break;
                    case "JLMXBC":
                        retVal = dataObjectToUse.Extras_LM_Overhead_Cost;
                        break;
                    case "JLMXOC":
                        retVal = dataObjectToUse.Extras_LM_Other_Cost;
                        break;
                    // The extras NM category block runs from JNMXLC to JNMXOC, eight keys as in
                    // the other full-period blocks.
                    case "JNMXLC":
                        retVal = dataObjectToUse.Extras_NM_Labor_Cost;
                        break;
                    case "JNMXLU":
                        retVal = dataObjectToUse.Extras_NM_Labor_Units;
                        break;
                    case "JNMXMC":
                        retVal = dataObjectToUse.Extras_NM_Material_Cost;
                        break;
                    case "JNMXSC":
                        retVal = dataObjectToUse.Extras_NM_Sub_Cost;
                        break;
                    case "JNMXEC":
                        retVal = dataObjectToUse.Extras_NM_Equipment_Cost;
                        break;
                    case "JNMXEU":
                        retVal = dataObjectToUse.Extras_NM_Equipment_Units;
                        break;
                    case "JNMXBC":
                        retVal = dataObjectToUse.Extras_NM_Overhead_Cost;
                        break;
                    case "JNMXOC":
                        retVal = dataObjectToUse.Extras_NM_Other_Cost;
                        break;
                    // The extras PTD block, like the base PTD block, holds only labor and
                    // equipment, and its four keys return Extras_WTD_ properties.
                    case "JPTDXLC":
                        retVal = dataObjectToUse.Extras_WTD_Labor_Cost;
                        break;
                    case "JPTDXLU":
                        retVal = dataObjectToUse.Extras_WTD_Labor_Units;
                        break;
                    case "JPTDXEC":
                        retVal = dataObjectToUse.Extras_WTD_Equipment_Cost;
                        break;
                    case "JPTDXEU":
                        retVal = dataObjectToUse.Extras_WTD_Equipment_Units;
                        break;
                    // Extras per-category dollars paid exist only for JTD. The keys drop the P, as
                    // in JJTDXLD, and the properties abbreviate to Dllrs_Paid, with Mat and Ovrhd
                    // for material and overhead.
                    case "JJTDXLD":
                        retVal = dataObjectToUse.Extras_JTD_Labor_Dllrs_Paid;
                        break;
                    case "JJTDXMD":
                        retVal = dataObjectToUse.Extras_JTD_Mat_Dllrs_Paid;
                        break;
                    case "JJTDXSD":
                        retVal = dataObjectToUse.Extras_JTD_Sub_Dllrs_Paid;
                        break;
                    case "JJTDXED":
                        retVal = dataObjectToUse.Extras_JTD_Equipment_Dllrs_Paid;
                        break;
                    case "JJTDXBD":
                        retVal = dataObjectToUse.Extras_JTD_Ovrhd_Dllrs_Paid;
                        break;
                    case "JJTDXOD":
                        retVal = dataObjectToUse.Extras_JTD_Other_Dllrs_Paid;
                        break;
                    // The extras miscellaneous amounts use JXEFA for the Msc_Extra_Amt properties,
                    // JXPFA for the extras counterparts of the JPFAM set, and JXCFA for the
                    // category amounts. JXPFA1 to JXPFA4 return named properties, and only JXPFA5
                    // and JXPFA6 return Msc_CC_Amt values, as with the base keys.
                    case "JXEFA1":
                        retVal = dataObjectToUse.Msc_Extra_Amt_1;
                        break;
                    case "JXEFA2":
                        retVal = dataObjectToUse.Msc_Extra_Amt_2;
                        break;
                    case "JXEFA3":
                        retVal = dataObjectToUse.Msc_Extra_Amt_3;
                        break;
                    case "JXPFA1":
                        retVal = dataObjectToUse.Extras_Stored_Material;
                        break;
                    case "JXPFA2":
                        retVal = dataObjectToUse.Extras_Cost_At_Comp;
                        break;
                    case "JXPFA3":
                        retVal = dataObjectToUse.Extras_Cost_To_Comp;
                        break;
                    case "JXPFA4":
                        retVal = dataObjectToUse.Extras_Lab_Hrs_To_Comp;
                        break;
                    case "JXPFA5":
                        retVal = dataObjectToUse.Extras_Msc_CC_Amt_5;
                        break;
                    case "JXPFA6":
                        retVal = dataObjectToUse.Extras_Msc_CC_Amt_6;
                        break;
                    case "JXCFA1":
                        retVal = dataObjectToUse.Extras_Msc_Cat_Amt_1;
                        break;
                    case "JXCFA2":
                        retVal = dataObjectToUse.Extras_Msc_Cat_Amt_2;
                        break;
                    case "JXCFA3":
                        retVal = dataObjectToUse.Extras_Msc_Cat_Amt_3;
                        break;
                    case "JXCFA4":
                        retVal = dataObjectToUse.Extras_Msc_Cat_Amt_4;
                        break;
                    // Six extras custom totals, JFRMTX1 to JFRMTX6, return
                    // Extras_Custom_Total_n_Total. No extras key reads a last-update date for
                    // them.
                    case "JFRMTX1":
                        retVal = dataObjectToUse.Extras_Custom_Total_1_Total;
                        break;
                    case "JFRMTX2":
                        retVal = dataObjectToUse.Extras_Custom_Total_2_Total;
                        break;
                    case "JFRMTX3":
                        retVal = dataObjectToUse.Extras_Custom_Total_3_Total;
                        break;
                    case "JFRMTX4":
                        retVal = dataObjectToUse.Extras_Custom_Total_4_Total;
                        break;
                    case "JFRMTX5":
                        retVal = dataObjectToUse.Extras_Custom_Total_5_Total;
                        break;
                    case "JFRMTX6":
                        retVal = dataObjectToUse.Extras_Custom_Total_6_Total;
                        break;
                    // The record bookkeeping keys come last: the operator stamp, the date-time
                    // stamp, and the row id and version. They have no extras counterparts.
                    case "JOSTAMP":
                        retVal = dataObjectToUse.Operator_Stamp;
                        break;
                    // JDSTAMP and JTSTAMP both read the single DateTimeStamp property, so a caller
                    // asking for either key gets the same value. Any split into a date part and a
                    // time part is left to the caller.
                    case "JDSTAMP":
                        retVal = dataObjectToUse.DateTimeStamp;
                        break;
                    case "JTSTAMP":
                        retVal = dataObjectToUse.DateTimeStamp;
                        break;
                    // JRWID returns Row_ID, and JRWVR returns Row_Version. These are the last
                    // labels; any key beyond this point in the alphabet or list still falls
                    // through to the null result.
                    case "JRWID":
                        retVal = dataObjectToUse.Row_ID;
                        break;
                    case "JRWVR":
                        retVal = dataObjectToUse.Row_Version;
                        break;
                }
            }//end if (if (dataObjectToUse != null))
            // The single exit point. retVal holds either the value read by the matched case or the
            // null it started with. No exception is raised for an unknown key, so a mistyped key
            // surfaces only as an unexpected null further along.
            return retVal;
        }
        #endregion
    }//end class
}//end namespace
