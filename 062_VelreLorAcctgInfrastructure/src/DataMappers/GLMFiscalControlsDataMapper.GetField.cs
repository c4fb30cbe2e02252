/*
 * Reads one value from a GLMFiscalControls entity, chosen by a short field code, so a caller
 * holding only an object and a code string can get any mapped property without knowing the
 * concrete type. GetField first casts the incoming object. It then runs a single string switch of
 * 410 cases, and each case binds one fixed code to exactly one property and stores that property's
 * current value in a local that is returned at the end. The codes fall into blocks: thirty single
 * settings, four thirteen-slot groups of period-end values, twenty-six closed flags, one hundred
 * partners with three codes each, and two trailing settings. The method keeps no state and needs
 * no call order, and it returns null for any unlisted code or any object that is not a
 * GLMFiscalControls.
 */
using System.Linq.Expressions;

using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;


namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Maps field names to the properties of the GLMFiscalControls entity.
    /// </summary>
    public partial class GLMFiscalControlsDataMapper : IEnhancedDataMapper
    {
		/// <summary>
		/// Gets the value of a data entity field.
		/// </summary>
		/// <param name="dataObject">The data entity object.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>The value of the specified field.</returns>
		public object GetField(object dataObject, string fieldName)
        {
            // The as cast yields null rather than throwing when dataObject is null or of another
            // type, so a wrong argument shows up only as a null result and never as an exception.
            // An instance of a class derived from GLMFiscalControls passes the cast and is read
            // through the same properties. For example, calling GetField with a string as
            // dataObject and "FISCENT" as fieldName leaves glmFiscalControls null, skips the whole
            // switch and returns null.
            var glmFiscalControls = dataObject as GLMFiscalControls;
            // Null is the result of every path that assigns nothing: a failed cast, a null
            // fieldName, or a code with no case. A recognised code whose property itself holds
            // null also returns null, so the result alone does not tell a caller whether the code
            // was known. A caller that needs that distinction has to know the valid codes in
            // advance.
            object field = null;

            // Every case dereferences glmFiscalControls, so this guard is what lets a mismatched
            // or null object produce null. Without it, the first matching case would raise a
            // NullReferenceException. An unknown code on a null object would still return null,
            // because it matches no case and so never touches the entity.
            if (glmFiscalControls != null)
            {
                // Matching compares the whole string with ordinal, case-sensitive equality, so
                // "fiscent", " FISCENT" or "FISCENT " match nothing and leave the switch with
                // field still null. A null fieldName is also handled: with no case null and no
                // default label, control simply passes the switch. As a trace, GetField(entity,
                // "PCT3") skips every other label, assigns Partner_3_Percent to field, breaks, and
                // returns that value. Case labels must be distinct constants, so adding a code
                // that already exists fails to build. Renaming a label, by contrast, still builds
                // and only stops callers that send the old code.
                switch (fieldName)
                {
                    // The first twenty codes, FISCENT through FDATE, each map to one scalar
                    // setting. The value is read from the property at the moment of the call, so
                    // it reflects any change made to the entity after it was loaded. If the
                    // property is a value type, the result is boxed into object, and callers must
                    // cast it back to that property's own type.
                    case "FISCENT":
                        field = glmFiscalControls.Fiscal_Entity;
                        break;
                    // Each section ends in break because C# does not let a non-empty case section
                    // fall into the next one. Removing a break is therefore a build error rather
                    // than a change in behaviour, and each matched code assigns exactly one
                    // property before leaving the switch.
                    case "INTRCHK":
                        field = glmFiscalControls.Offsetting_Entries_Active;
                        break;
                    // INTRCHK and INTRACT share a prefix but are separate labels. Matching uses
                    // the full string, so neither reaches the other, and a shortened form such as
                    // "INTR" matches nothing and returns null.
                    case "INTRACT":
                        field = glmFiscalControls.Offsetting_Entries_Base;
                        break;
                    // The property names on the right are bound at compile time, so renaming
                    // Ret_Earn_Account or Suspense_Account on the entity stops this file from
                    // building until the case is updated. The code strings on the left have no
                    // such check, so changing one is caught only when a caller asks for it and
                    // gets null.
                    case "REACCT":
                        field = glmFiscalControls.Ret_Earn_Account;
                        break;
                    case "SPSACCT":
                        field = glmFiscalControls.Suspense_Account;
                        break;
                    // FRCZERO, ACCTENT and AUTOCLS each return one setting unchanged. No case
                    // writes to the entity, so reading any code, in any order or any number of
                    // times, leaves the entity as it was, apart from whatever its own property
                    // getters do.
                    case "FRCZERO":
                        field = glmFiscalControls.Force_Zero_Proof;
                        break;
                    case "ACCTENT":
                        field = glmFiscalControls.Account_Entry;
                        break;
                    case "AUTOCLS":
                        field = glmFiscalControls.Automatic_Close;
                        break;
                    case "STRHIST":
                        field = glmFiscalControls.Store_Historical_Activity;
                        break;
                    // Codes are not derived from property names by any fixed rule. DELEXP reads
                    // Delete_Allocation_File, while DELSUM reads Delete_Summarize_File. The case
                    // labels here are therefore the only place that ties each code to its
                    // property.
                    case "DELEXP":
                        field = glmFiscalControls.Delete_Allocation_File;
                        break;
                    case "DELSUM":
                        field = glmFiscalControls.Delete_Summarize_File;
                        break;
                    // Property names are case-sensitive C# identifiers and must be typed exactly
                    // as the entity declares them. Change_entry_not_from_GL mixes lower-case words
                    // with an upper-case suffix, so writing Change_Entry_Not_From_GL here would
                    // not compile.
                    case "EDITTR":
                        field = glmFiscalControls.Change_entry_not_from_GL;
                        break;
                    case "TYPEDCA":
                        field = glmFiscalControls.Use_Control_Acct_Types;
                        break;
                    // ENTRCLS reads the single Allow_entry_closed_period setting. The PCL codes
                    // further down read one closed flag per numbered period. This case does not
                    // consult those flags, and their cases do not consult this setting.
                    case "ENTRCLS":
                        field = glmFiscalControls.Allow_entry_closed_period;
                        break;
                    case "SUMMBY":
                        field = glmFiscalControls.Summarize_By;
                        break;
                    case "PRBDEF":
                        field = glmFiscalControls.Budget_Default_Columns;
                        break;
                    // LASTBAT returns Last_Batch as stored. Nothing here increments or derives it,
                    // so reading it twice without changing the entity in between gives the same
                    // value both times.
                    case "LASTBAT":
                        field = glmFiscalControls.Last_Batch;
                        break;
                    // PDATE reads the single Period_Ending_Date property and is separate from the
                    // PDT1 to PDT13 codes further down, which read the numbered
                    // Period_End_n__Current properties. A request for "PDT" with no number matches
                    // neither and returns null.
                    case "PDATE":
                        field = glmFiscalControls.Period_Ending_Date;
                        break;
                    case "PERCODE":
                        field = glmFiscalControls.Period_Code;
                        break;
                    case "FDATE":
                        field = glmFiscalControls.Fiscal_Ending_Date;
                        break;
                    // The next ten codes, APBNK through FBD2Y, are again single settings with no
                    // numeric suffix. Each one maps one code to one property, in the same way as
                    // the first block.
                    case "APBNK":
                        field = glmFiscalControls.AP_Bank;
                        break;
                    case "APRVL":
                        field = glmFiscalControls.Approval;
                        break;
                    case "FEDID":
                        field = glmFiscalControls.Federal_ID;
                        break;
                    // FORENT reads Foreign_Entity, which is separate from the Fiscal_Entity value
                    // returned for FISCENT. The two are independent reads, and neither case looks
                    // at the other property.
                    case "FORENT":
                        field = glmFiscalControls.Foreign_Entity;
                        break;
                    // ABN is the only code spelled the same as its property name. Every other code
                    // is an abbreviation, so the label, not the property name, is what a caller
                    // must pass as fieldName.
                    case "ABN":
                        field = glmFiscalControls.ABN;
                        break;
                    case "BLLVL":
                        field = glmFiscalControls.Balance_Sheet_Level;
                        break;
                    case "PRCTL":
                        field = glmFiscalControls.Property_Control;
                        break;
                    // PRTNRS reads Using_Partners. The PAR, PCT and RET cases below return their
                    // partner values whatever this setting holds, because no case checks another
                    // property before reading its own.
                    case "PRTNRS":
                        field = glmFiscalControls.Using_Partners;
                        break;
                    // U13PA reads Using_13_Periods. Each period-end group below has exactly
                    // thirteen numbered slots, and every one of them is returned whatever this
                    // flag holds, because no case in the switch depends on another property's
                    // value.
                    case "U13PA":
                        field = glmFiscalControls.Using_13_Periods;
                        break;
                    // FBD2Y reads Fiscal_Yr_Begin_2_Yrs_Ago, which sits beside the P2Y group but
                    // is a property of its own rather than a slot in that group. The group has no
                    // P2Y0 or P2Y14 case.
                    case "FBD2Y":
                        field = glmFiscalControls.Fiscal_Yr_Begin_2_Yrs_Ago;
                        break;
                    // The P2Y group maps P2Yn to Period_End_n__2_Yrs_Ago for n from 1 to 13. For
                    // example, "P2Y7" reads Period_End_7__2_Yrs_Ago. The property names put a
                    // double underscore between the slot number and the year label, and that
                    // spelling must be kept exactly when entries are added or renamed.
                    case "P2Y1":
                        field = glmFiscalControls.Period_End_1__2_Yrs_Ago;
                        break;
                    case "P2Y2":
                        field = glmFiscalControls.Period_End_2__2_Yrs_Ago;
                        break;
                    case "P2Y3":
                        field = glmFiscalControls.Period_End_3__2_Yrs_Ago;
                        break;
                    case "P2Y4":
                        field = glmFiscalControls.Period_End_4__2_Yrs_Ago;
                        break;
                    case "P2Y5":
                        field = glmFiscalControls.Period_End_5__2_Yrs_Ago;
                        break;
                    case "P2Y6":
                        field = glmFiscalControls.Period_End_6__2_Yrs_Ago;
                        break;
                    case "P2Y7":
                        field = glmFiscalControls.Period_End_7__2_Yrs_Ago;
                        break;
                    case "P2Y8":
                        field = glmFiscalControls.Period_End_8__2_Yrs_Ago;
                        break;
                    case "P2Y9":
                        field = glmFiscalControls.Period_End_9__2_Yrs_Ago;
                        break;
                    // Two-digit codes are separate labels, not extensions of a prefix. "P2Y10"
                    // matches only this case and never "P2Y1", because the whole string is
                    // compared. A caller that builds codes from an integer must not pad it, since
                    // "P2Y01" matches nothing and returns null.
                    case "P2Y10":
                        field = glmFiscalControls.Period_End_10__2_Yrs_Ago;
                        break;
                    case "P2Y11":
                        field = glmFiscalControls.Period_End_11__2_Yrs_Ago;
                        break;
                    case "P2Y12":
                        field = glmFiscalControls.Period_End_12__2_Yrs_Ago;
                        break;
                    // P2Y13 is the last slot of this group. "P2Y14" has no case and returns null
                    // rather than an error, so an index outside 1 to 13 can be detected only by
                    // the null result.
                    case "P2Y13":
                        field = glmFiscalControls.Period_End_13__2_Yrs_Ago;
                        break;
                    // P1Yn reads Period_End_n__1_Yr_Ago for n from 1 to 13, laid out like the P2Y
                    // group; for example, "P1Y3" reads Period_End_3__1_Yr_Ago. P2Y covers the
                    // two-years-ago set and P1Y the one-year-ago set, but that pattern does not
                    // continue to the next two groups.
                    case "P1Y1":
                        field = glmFiscalControls.Period_End_1__1_Yr_Ago;
                        break;
                    case "P1Y2":
                        field = glmFiscalControls.Period_End_2__1_Yr_Ago;
                        break;
                    case "P1Y3":
                        field = glmFiscalControls.Period_End_3__1_Yr_Ago;
                        break;
                    case "P1Y4":
                        field = glmFiscalControls.Period_End_4__1_Yr_Ago;
                        break;
                    case "P1Y5":
                        field = glmFiscalControls.Period_End_5__1_Yr_Ago;
                        break;
                    case "P1Y6":
                        field = glmFiscalControls.Period_End_6__1_Yr_Ago;
                        break;
                    case "P1Y7":
                        field = glmFiscalControls.Period_End_7__1_Yr_Ago;
                        break;
                    case "P1Y8":
                        field = glmFiscalControls.Period_End_8__1_Yr_Ago;
                        break;
                    case "P1Y9":
                        field = glmFiscalControls.Period_End_9__1_Yr_Ago;
                        break;
                    case "P1Y10":
                        field = glmFiscalControls.Period_End_10__1_Yr_Ago;
                        break;
                    case "P1Y11":
                        field = glmFiscalControls.Period_End_11__1_Yr_Ago;
                        break;
                    case "P1Y12":
                        field = glmFiscalControls.Period_End_12__1_Yr_Ago;
                        break;
                    case "P1Y13":
                        field = glmFiscalControls.Period_End_13__1_Yr_Ago;
                        break;
                    // PDTn reads Period_End_n__Current for n from 1 to 13. The current year does
                    // not follow the P2Y and P1Y pattern, so reading slot 4 of the current year
                    // takes "PDT4". A P0Y-style code such as "P0Y4" has no case and returns null.
                    case "PDT1":
                        field = glmFiscalControls.Period_End_1__Current;
                        break;
                    case "PDT2":
                        field = glmFiscalControls.Period_End_2__Current;
                        break;
                    case "PDT3":
                        field = glmFiscalControls.Period_End_3__Current;
                        break;
                    case "PDT4":
                        field = glmFiscalControls.Period_End_4__Current;
                        break;
                    case "PDT5":
                        field = glmFiscalControls.Period_End_5__Current;
                        break;
                    case "PDT6":
                        field = glmFiscalControls.Period_End_6__Current;
                        break;
                    case "PDT7":
                        field = glmFiscalControls.Period_End_7__Current;
                        break;
                    case "PDT8":
                        field = glmFiscalControls.Period_End_8__Current;
                        break;
                    case "PDT9":
                        field = glmFiscalControls.Period_End_9__Current;
                        break;
                    case "PDT10":
                        field = glmFiscalControls.Period_End_10__Current;
                        break;
                    case "PDT11":
                        field = glmFiscalControls.Period_End_11__Current;
                        break;
                    case "PDT12":
                        field = glmFiscalControls.Period_End_12__Current;
                        break;
                    case "PDT13":
                        field = glmFiscalControls.Period_End_13__Current;
                        break;
                    // P1Fn reads Period_End_n__Future for n from 1 to 13, so slot 12 of the future
                    // year is "P1F12". P1F shares its first two characters with P1Y, but "P1F5"
                    // and "P1Y5" are separate labels that read different properties.
                    case "P1F1":
                        field = glmFiscalControls.Period_End_1__Future;
                        break;
                    case "P1F2":
                        field = glmFiscalControls.Period_End_2__Future;
                        break;
                    case "P1F3":
                        field = glmFiscalControls.Period_End_3__Future;
                        break;
                    case "P1F4":
                        field = glmFiscalControls.Period_End_4__Future;
                        break;
                    case "P1F5":
                        field = glmFiscalControls.Period_End_5__Future;
                        break;
                    case "P1F6":
                        field = glmFiscalControls.Period_End_6__Future;
                        break;
                    case "P1F7":
                        field = glmFiscalControls.Period_End_7__Future;
                        break;
                    case "P1F8":
                        field = glmFiscalControls.Period_End_8__Future;
                        break;
                    case "P1F9":
                        field = glmFiscalControls.Period_End_9__Future;
                        break;
                    case "P1F10":
                        field = glmFiscalControls.Period_End_10__Future;
                        break;
                    case "P1F11":
                        field = glmFiscalControls.Period_End_11__Future;
                        break;
                    case "P1F12":
                        field = glmFiscalControls.Period_End_12__Future;
                        break;
                    // P1F13 ends the four period-end groups. Four groups of thirteen give
                    // fifty-two period-end codes, from P2Y1 through P1F13, and the next group uses
                    // a different numbering range.
                    case "P1F13":
                        field = glmFiscalControls.Period_End_13__Future;
                        break;
                    // The PCL group runs from 1 to 26, twice the thirteen slots of each period-end
                    // group, and PCLn reads Period_n_Closed. Unlike the period-end codes, these
                    // carry no year label in the code string; for example, "PCL20" reads
                    // Period_20_Closed.
                    case "PCL1":
                        field = glmFiscalControls.Period_1_Closed;
                        break;
                    case "PCL2":
                        field = glmFiscalControls.Period_2_Closed;
                        break;
                    case "PCL3":
                        field = glmFiscalControls.Period_3_Closed;
                        break;
                    case "PCL4":
                        field = glmFiscalControls.Period_4_Closed;
                        break;
                    case "PCL5":
                        field = glmFiscalControls.Period_5_Closed;
                        break;
                    case "PCL6":
                        field = glmFiscalControls.Period_6_Closed;
                        break;
                    case "PCL7":
                        field = glmFiscalControls.Period_7_Closed;
                        break;
                    case "PCL8":
                        field = glmFiscalControls.Period_8_Closed;
                        break;
                    case "PCL9":
                        field = glmFiscalControls.Period_9_Closed;
                        break;
                    case "PCL10":
                        field = glmFiscalControls.Period_10_Closed;
                        break;
                    case "PCL11":
                        field = glmFiscalControls.Period_11_Closed;
                        break;
                    case "PCL12":
                        field = glmFiscalControls.Period_12_Closed;
                        break;
                    // PCL13 and PCL14 are neighbouring entries in one flat numbered run. Nothing
                    // here maps PCL14 back to slot 1 of any period-end group, so any link between
                    // a closed flag and a particular Period_End property lies outside this method.
                    case "PCL13":
                        field = glmFiscalControls.Period_13_Closed;
                        break;
                    case "PCL14":
                        field = glmFiscalControls.Period_14_Closed;
                        break;
                    case "PCL15":
                        field = glmFiscalControls.Period_15_Closed;
                        break;
                    case "PCL16":
                        field = glmFiscalControls.Period_16_Closed;
                        break;
                    case "PCL17":
                        field = glmFiscalControls.Period_17_Closed;
                        break;
                    case "PCL18":
                        field = glmFiscalControls.Period_18_Closed;
                        break;
                    case "PCL19":
                        field = glmFiscalControls.Period_19_Closed;
                        break;
                    case "PCL20":
                        field = glmFiscalControls.Period_20_Closed;
                        break;
                    case "PCL21":
                        field = glmFiscalControls.Period_21_Closed;
                        break;
                    case "PCL22":
                        field = glmFiscalControls.Period_22_Closed;
                        break;
                    case "PCL23":
                        field = glmFiscalControls.Period_23_Closed;
                        break;
                    case "PCL24":
                        field = glmFiscalControls.Period_24_Closed;
                        break;
                    case "PCL25":
                        field = glmFiscalControls.Period_25_Closed;
                        break;
                    // PCL26 is the highest closed flag. "PCL27" and "PCL0" both leave the switch
                    // unmatched and return null.
                    case "PCL26":
                        field = glmFiscalControls.Period_26_Closed;
                        break;
                    // Partners are numbered 1 to 100, and each has three codes: PARn reads
                    // Partner_n, PCTn reads Partner_n_Percent, and RETn reads Partner_n_Ret_Earn.
                    // For example, partner 42 is read with "PAR42", "PCT42" and "RET42". The three
                    // cases for a partner sit together, but the order of case labels does not
                    // affect matching, so the grouping only makes the code easier to read.
                    case "PAR1":
                        field = glmFiscalControls.Partner_1;
                        break;
                    // Each percent is returned on its own. This method does not total the
                    // Partner_n_Percent values, check their range or relate them to each other, so
                    // a caller that wants the total across partners must request each PCTn in
                    // turn, which takes up to one hundred calls.
                    case "PCT1":
                        field = glmFiscalControls.Partner_1_Percent;
                        break;
                    // RET codes give each partner its own Partner_n_Ret_Earn value, separate from
                    // the single Ret_Earn_Account returned for REACCT near the top. "RET" alone,
                    // with no number, has no case and returns null.
                    case "RET1":
                        field = glmFiscalControls.Partner_1_Ret_Earn;
                        break;
                    case "PAR2":
                        field = glmFiscalControls.Partner_2;
                        break;
                    case "PCT2":
                        field = glmFiscalControls.Partner_2_Percent;
                        break;
                    case "RET2":
                        field = glmFiscalControls.Partner_2_Ret_Earn;
                        break;
                    case "PAR3":
                        field = glmFiscalControls.Partner_3;
                        break;
                    case "PCT3":
                        field = glmFiscalControls.Partner_3_Percent;
                        break;
                    case "RET3":
                        field = glmFiscalControls.Partner_3_Ret_Earn;
                        break;
                    case "PAR4":
                        field = glmFiscalControls.Partner_4;
                        break;
                    case "PCT4":
                        field = glmFiscalControls.Partner_4_Percent;
                        break;
                    case "RET4":
                        field = glmFiscalControls.Partner_4_Ret_Earn;
                        break;
                    case "PAR5":
                        field = glmFiscalControls.Partner_5;
                        break;
                    case "PCT5":
                        field = glmFiscalControls.Partner_5_Percent;
                        break;
                    case "RET5":
                        field = glmFiscalControls.Partner_5_Ret_Earn;
                        break;
                    case "PAR6":
                        field = glmFiscalControls.Partner_6;
                        break;
                    case "PCT6":
                        field = glmFiscalControls.Partner_6_Percent;
                        break;
                    case "RET6":
                        field = glmFiscalControls.Partner_6_Ret_Earn;
                        break;
                    case "PAR7":
                        field = glmFiscalControls.Partner_7;
                        break;
                    case "PCT7":
                        field = glmFiscalControls.Partner_7_Percent;
                        break;
                    case "RET7":
                        field = glmFiscalControls.Partner_7_Ret_Earn;
                        break;
                    case "PAR8":
                        field = glmFiscalControls.Partner_8;
                        break;
                    case "PCT8":
                        field = glmFiscalControls.Partner_8_Percent;
                        break;
                    case "RET8":
                        field = glmFiscalControls.Partner_8_Ret_Earn;
                        break;
                    case "PAR9":
                        field = glmFiscalControls.Partner_9;
                        break;
                    case "PCT9":
                        field = glmFiscalControls.Partner_9_Percent;
                        break;
                    case "RET9":
                        field = glmFiscalControls.Partner_9_Ret_Earn;
                        break;
                    // From partner 10 on, the suffix has two digits. A loop that forms codes as
                    // the prefix plus the number with no padding produces "PAR9" and then "PAR10",
                    // both of which have cases. A zero-padded "PAR09" has no case and returns
                    // null.
                    case "PAR10":
                        field = glmFiscalControls.Partner_10;
                        break;
                    case "PCT10":
                        field = glmFiscalControls.Partner_10_Percent;
                        break;
                    case "RET10":
                        field = glmFiscalControls.Partner_10_Ret_Earn;
                        break;
                    case "PAR11":
                        field = glmFiscalControls.Partner_11;
                        break;
                    case "PCT11":
                        field = glmFiscalControls.Partner_11_Percent;
                        break;
                    case "RET11":
                        field = glmFiscalControls.Partner_11_Ret_Earn;
                        break;
                    case "PAR12":
                        field = glmFiscalControls.Partner_12;
                        break;
                    case "PCT12":
                        field = glmFiscalControls.Partner_12_Percent;
                        break;
                    case "RET12":
                        field = glmFiscalControls.Partner_12_Ret_Earn;
                        break;
                    case "PAR13":
                        field = glmFiscalControls.Partner_13;
                        break;
                    case "PCT13":
                        field = glmFiscalControls.Partner_13_Percent;
                        break;
                    case "RET13":
                        field = glmFiscalControls.Partner_13_Ret_Earn;
                        break;
                    case "PAR14":
                        field = glmFiscalControls.Partner_14;
                        break;
                    case "PCT14":
                        field = glmFiscalControls.Partner_14_Percent;
                        break;
                    case "RET14":
                        field = glmFiscalControls.Partner_14_Ret_Earn;
                        break;
                    case "PAR15":
                        field = glmFiscalControls.Partner_15;
                        break;
                    case "PCT15":
                        field = glmFiscalControls.Partner_15_Percent;
                        break;
                    case "RET15":
                        field = glmFiscalControls.Partner_15_Ret_Earn;
                        break;
                    case "PAR16":
                        field = glmFiscalControls.Partner_16;
                        break;
                    case "PCT16":
                        field = glmFiscalControls.Partner_16_Percent;
                        break;
                    case "RET16":
                        field = glmFiscalControls.Partner_16_Ret_Earn;
                        break;
                    case "PAR17":
                        field = glmFiscalControls.Partner_17;
                        break;
                    case "PCT17":
                        field = glmFiscalControls.Partner_17_Percent;
                        break;
                    case "RET17":
                        field = glmFiscalControls.Partner_17_Ret_Earn;
                        break;
                    case "PAR18":
                        field = glmFiscalControls.Partner_18;
                        break;
                    case "PCT18":
                        field = glmFiscalControls.Partner_18_Percent;
                        break;
                    case "RET18":
                        field = glmFiscalControls.Partner_18_Ret_Earn;
                        break;
                    case "PAR19":
                        field = glmFiscalControls.Partner_19;
                        break;
                    case "PCT19":
                        field = glmFiscalControls.Partner_19_Percent;
                        break;
                    case "RET19":
                        field = glmFiscalControls.Partner_19_Ret_Earn;
                        break;
                    case "PAR20":
                        field = glmFiscalControls.Partner_20;
                        break;
                    case "PCT20":
                        field = glmFiscalControls.Partner_20_Percent;
                        break;
                    case "RET20":
                        field = glmFiscalControls.Partner_20_Ret_Earn;
                        break;
                    case "PAR21":
                        field = glmFiscalControls.Partner_21;
                        break;
                    case "PCT21":
                        field = glmFiscalControls.Partner_21_Percent;
                        break;
                    case "RET21":
                        field = glmFiscalControls.Partner_21_Ret_Earn;
                        break;
                    case "PAR22":
                        field = glmFiscalControls.Partner_22;
                        break;
                    case "PCT22":
                        field = glmFiscalControls.Partner_22_Percent;
                        break;
                    case "RET22":
                        field = glmFiscalControls.Partner_22_Ret_Earn;
                        break;
                    case "PAR23":
                        field = glmFiscalControls.Partner_23;
                        break;
                    case "PCT23":
                        field = glmFiscalControls.Partner_23_Percent;
                        break;
                    case "RET23":
                        field = glmFiscalControls.Partner_23_Ret_Earn;
                        break;
                    case "PAR24":
                        field = glmFiscalControls.Partner_24;
                        break;
                    case "PCT24":
                        field = glmFiscalControls.Partner_24_Percent;
                        break;
                    case "RET24":
                        field = glmFiscalControls.Partner_24_Ret_Earn;
                        break;
                    case "PAR25":
                        field = glmFiscalControls.Partner_25;
                        break;
                    case "PCT25":
                        field = glmFiscalControls.Partner_25_Percent;
                        break;
                    case "RET25":
                        field = glmFiscalControls.Partner_25_Ret_Earn;
                        break;
                    case "PAR26":
                        field = glmFiscalControls.Partner_26;
                        break;
                    case "PCT26":
                        field = glmFiscalControls.Partner_26_Percent;
                        break;
                    case "RET26":
                        field = glmFiscalControls.Partner_26_Ret_Earn;
                        break;
                    case "PAR27":
                        field = glmFiscalControls.Partner_27;
                        break;
                    case "PCT27":
                        field = glmFiscalControls.Partner_27_Percent;
                        break;
                    case "RET27":
                        field = glmFiscalControls.Partner_27_Ret_Earn;
                        break;
                    case "PAR28":
                        field = glmFiscalControls.Partner_28;
                        break;
                    case "PCT28":
                        field = glmFiscalControls.Partner_28_Percent;
                        break;
                    case "RET28":
                        field = glmFiscalControls.Partner_28_Ret_Earn;
                        break;
                    case "PAR29":
                        field = glmFiscalControls.Partner_29;
                        break;
                    case "PCT29":
                        field = glmFiscalControls.Partner_29_Percent;
                        break;
                    case "RET29":
                        field = glmFiscalControls.Partner_29_Ret_Earn;
                        break;
                    case "PAR30":
                        field = glmFiscalControls.Partner_30;
                        break;
                    case "PCT30":
                        field = glmFiscalControls.Partner_30_Percent;
                        break;
                    case "RET30":
                        field = glmFiscalControls.Partner_30_Ret_Earn;
                        break;
                    case "PAR31":
                        field = glmFiscalControls.Partner_31;
                        break;
                    case "PCT31":
                        field = glmFiscalControls.Partner_31_Percent;
                        break;
                    case "RET31":
                        field = glmFiscalControls.Partner_31_Ret_Earn;
                        break;
                    case "PAR32":
                        field = glmFiscalControls.Partner_32;
                        break;
                    case "PCT32":
                        field = glmFiscalControls.Partner_32_Percent;
                        break;
                    case "RET32":
                        field = glmFiscalControls.Partner_32_Ret_Earn;
                        break;
                    case "PAR33":
                        field = glmFiscalControls.Partner_33;
                        break;
                    case "PCT33":
                        field = glmFiscalControls.Partner_33_Percent;
                        break;
                    case "RET33":
                        field = glmFiscalControls.Partner_33_Ret_Earn;
                        break;
                    case "PAR34":
                        field = glmFiscalControls.Partner_34;
                        break;
                    case "PCT34":
                        field = glmFiscalControls.Partner_34_Percent;
                        break;
                    case "RET34":
                        field = glmFiscalControls.Partner_34_Ret_Earn;
                        break;
                    case "PAR35":
                        field = glmFiscalControls.Partner_35;
                        break;
                    case "PCT35":
                        field = glmFiscalControls.Partner_35_Percent;
                        break;
                    case "RET35":
                        field = glmFiscalControls.Partner_35_Ret_Earn;
                        break;
                    case "PAR36":
                        field = glmFiscalControls.Partner_36;
                        break;
                    case "PCT36":
                        field = glmFiscalControls.Partner_36_Percent;
                        break;
                    case "RET36":
                        field = glmFiscalControls.Partner_36_Ret_Earn;
                        break;
                    case "PAR37":
                        field = glmFiscalControls.Partner_37;
                        break;
                    case "PCT37":
                        field = glmFiscalControls.Partner_37_Percent;
                        break;
                    case "RET37":
                        field = glmFiscalControls.Partner_37_Ret_Earn;
                        break;
                    case "PAR38":
                        field = glmFiscalControls.Partner_38;
                        break;
                    case "PCT38":
                        field = glmFiscalControls.Partner_38_Percent;
                        break;
                    case "RET38":
                        field = glmFiscalControls.Partner_38_Ret_Earn;
                        break;
                    case "PAR39":
                        field = glmFiscalControls.Partner_39;
                        break;
                    case "PCT39":
                        field = glmFiscalControls.Partner_39_Percent;
                        break;
                    case "RET39":
                        field = glmFiscalControls.Partner_39_Ret_Earn;
                        break;
                    case "PAR40":
                        field = glmFiscalControls.Partner_40;
                        break;
                    case "PCT40":
                        field = glmFiscalControls.Partner_40_Percent;
                        break;
                    case "RET40":
                        field = glmFiscalControls.Partner_40_Ret_Earn;
                        break;
                    case "PAR41":
                        field = glmFiscalControls.Partner_41;
                        break;
                    case "PCT41":
                        field = glmFiscalControls.Partner_41_Percent;
                        break;
                    case "RET41":
                        field = glmFiscalControls.Partner_41_Ret_Earn;
                        break;
                    case "PAR42":
                        field = glmFiscalControls.Partner_42;
                        break;
                    case "PCT42":
                        field = glmFiscalControls.Partner_42_Percent;
                        break;
                    case "RET42":
                        field = glmFiscalControls.Partner_42_Ret_Earn;
                        break;
                    case "PAR43":
                        field = glmFiscalControls.Partner_43;
                        break;
                    case "PCT43":
                        field = glmFiscalControls.Partner_43_Percent;
                        break;
                    case "RET43":
                        field = glmFiscalControls.Partner_43_Ret_Earn;
                        break;
                    case "PAR44":
                        field = glmFiscalControls.Partner_44;
                        break;
                    case "PCT44":
                        field = glmFiscalControls.Partner_44_Percent;
                        break;
                    case "RET44":
                        field = glmFiscalControls.Partner_44_Ret_Earn;
                        break;
                    case "PAR45":
                        field = glmFiscalControls.Partner_45;
                        break;
                    case "PCT45":
                        field = glmFiscalControls.Partner_45_Percent;
                        break;
                    case "RET45":
                        field = glmFiscalControls.Partner_45_Ret_Earn;
                        break;
                    case "PAR46":
                        field = glmFiscalControls.Partner_46;
                        break;
                    case "PCT46":
                        field = glmFiscalControls.Partner_46_Percent;
                        break;
                    case "RET46":
                        field = glmFiscalControls.Partner_46_Ret_Earn;
                        break;
                    case "PAR47":
                        field = glmFiscalControls.Partner_47;
                        break;
                    case "PCT47":
                        field = glmFiscalControls.Partner_47_Percent;
                        break;
                    case "RET47":
                        field = glmFiscalControls.Partner_47_Ret_Earn;
                        break;
                    case "PAR48":
                        field = glmFiscalControls.Partner_48;
                        break;
                    case "PCT48":
                        field = glmFiscalControls.Partner_48_Percent;
                        break;
                    case "RET48":
                        field = glmFiscalControls.Partner_48_Ret_Earn;
                        break;
                    case "PAR49":
                        field = glmFiscalControls.Partner_49;
                        break;
                    case "PCT49":
                        field = glmFiscalControls.Partner_49_Percent;
                        break;
                    case "RET49":
                        field = glmFiscalControls.Partner_49_Ret_Earn;
                        break;
                    // Partner 50 sits in the middle of the run. Every partner number from 1 to 100
                    // has all three codes with no gaps, so a loop from 1 to 100 over any one
                    // prefix never reaches a missing case.
                    case "PAR50":
                        field = glmFiscalControls.Partner_50;
                        break;
                    case "PCT50":
                        field = glmFiscalControls.Partner_50_Percent;
                        break;
                    case "RET50":
                        field = glmFiscalControls.Partner_50_Ret_Earn;
                        break;
                    case "PAR51":
                        field = glmFiscalControls.Partner_51;
                        break;
                    case "PCT51":
                        field = glmFiscalControls.Partner_51_Percent;
                        break;
                    case "RET51":
                        field = glmFiscalControls.Partner_51_Ret_Earn;
                        break;
                    case "PAR52":
                        field = glmFiscalControls.Partner_52;
                        break;
                    case "PCT52":
                        field = glmFiscalControls.Partner_52_Percent;
                        break;
                    case "RET52":
                        field = glmFiscalControls.Partner_52_Ret_Earn;
                        break;
                    case "PAR53":
                        field = glmFiscalControls.Partner_53;
                        break;
                    case "PCT53":
                        field = glmFiscalControls.Partner_53_Percent;
                        break;
                    case "RET53":
                        field = glmFiscalControls.Partner_53_Ret_Earn;
                        break;
                    case "PAR54":
                        field = glmFiscalControls.Partner_54;
                        break;
                    case "PCT54":
                        field = glmFiscalControls.Partner_54_Percent;
                        break;
                    case "RET54":
                        field = glmFiscalControls.Partner_54_Ret_Earn;
                        break;
                    case "PAR55":
                        field = glmFiscalControls.Partner_55;
                        break;
                    case "PCT55":
                        field = glmFiscalControls.Partner_55_Percent;
                        break;
                    case "RET55":
                        field = glmFiscalControls.Partner_55_Ret_Earn;
                        break;
                    case "PAR56":
                        field = glmFiscalControls.Partner_56;
                        break;
                    case "PCT56":
                        field = glmFiscalControls.Partner_56_Percent;
                        break;
                    case "RET56":
                        field = glmFiscalControls.Partner_56_Ret_Earn;
                        break;
                    case "PAR57":
                        field = glmFiscalControls.Partner_57;
                        break;
                    case "PCT57":
                        field = glmFiscalControls.Partner_57_Percent;
                        break;
                    case "RET57":
                        field = glmFiscalControls.Partner_57_Ret_Earn;
                        break;
                    case "PAR58":
                        field = glmFiscalControls.Partner_58;
                        break;
                    case "PCT58":
                        field = glmFiscalControls.Partner_58_Percent;
                        break;
                    case "RET58":
                        field = glmFiscalControls.Partner_58_Ret_Earn;
                        break;
                    case "PAR59":
                        field = glmFiscalControls.Partner_59;
                        break;
                    case "PCT59":
                        field = glmFiscalControls.Partner_59_Percent;
                        break;
                    case "RET59":
                        field = glmFiscalControls.Partner_59_Ret_Earn;
                        break;
                    case "PAR60":
                        field = glmFiscalControls.Partner_60;
                        break;
                    case "PCT60":
                        field = glmFiscalControls.Partner_60_Percent;
                        break;
                    case "RET60":
                        field = glmFiscalControls.Partner_60_Ret_Earn;
                        break;
                    case "PAR61":
                        field = glmFiscalControls.Partner_61;
                        break;
                    case "PCT61":
                        field = glmFiscalControls.Partner_61_Percent;
                        break;
                    case "RET61":
                        field = glmFiscalControls.Partner_61_Ret_Earn;
                        break;
                    case "PAR62":
                        field = glmFiscalControls.Partner_62;
                        break;
                    case "PCT62":
                        field = glmFiscalControls.Partner_62_Percent;
                        break;
                    case "RET62":
                        field = glmFiscalControls.Partner_62_Ret_Earn;
                        break;
                    case "PAR63":
                        field = glmFiscalControls.Partner_63;
                        break;
                    case "PCT63":
                        field = glmFiscalControls.Partner_63_Percent;
                        break;
                    case "RET63":
                        field = glmFiscalControls.Partner_63_Ret_Earn;
                        break;
                    case "PAR64":
                        field = glmFiscalControls.Partner_64;
                        break;
                    case "PCT64":
                        field = glmFiscalControls.Partner_64_Percent;
                        break;
                    case "RET64":
                        field = glmFiscalControls.Partner_64_Ret_Earn;
                        break;
                    case "PAR65":
                        field = glmFiscalControls.Partner_65;
                        break;
                    case "PCT65":
                        field = glmFiscalControls.Partner_65_Percent;
                        break;
                    case "RET65":
                        field = glmFiscalControls.Partner_65_Ret_Earn;
                        break;
                    case "PAR66":
                        field = glmFiscalControls.Partner_66;
                        break;
                    case "PCT66":
                        field = glmFiscalControls.Partner_66_Percent;
                        break;
                    case "RET66":
                        field = glmFiscalControls.Partner_66_Ret_Earn;
                        break;
                    case "PAR67":
                        field = glmFiscalControls.Partner_67;
                        break;
                    case "PCT67":
                        field = glmFiscalControls.Partner_67_Percent;
                        break;
                    case "RET67":
                        field = glmFiscalControls.Partner_67_Ret_Earn;
                        break;
                    case "PAR68":
                        field = glmFiscalControls.Partner_68;
                        break;
                    case "PCT68":
                        field = glmFiscalControls.Partner_68_Percent;
                        break;
                    case "RET68":
                        field = glmFiscalControls.Partner_68_Ret_Earn;
                        break;
                    case "PAR69":
                        field = glmFiscalControls.Partner_69;
                        break;
                    case "PCT69":
                        field = glmFiscalControls.Partner_69_Percent;
                        break;
                    case "RET69":
                        field = glmFiscalControls.Partner_69_Ret_Earn;
                        break;
                    case "PAR70":
                        field = glmFiscalControls.Partner_70;
                        break;
                    case "PCT70":
                        field = glmFiscalControls.Partner_70_Percent;
                        break;
                    case "RET70":
                        field = glmFiscalControls.Partner_70_Ret_Earn;
                        break;
                    case "PAR71":
                        field = glmFiscalControls.Partner_71;
                        break;
                    case "PCT71":
                        field = glmFiscalControls.Partner_71_Percent;
                        break;
                    case "RET71":
                        field = glmFiscalControls.Partner_71_Ret_Earn;
                        break;
                    case "PAR72":
                        field = glmFiscalControls.Partner_72;
                        break;
                    case "PCT72":
                        field = glmFiscalControls.Partner_72_Percent;
                        break;
                    case "RET72":
                        field = glmFiscalControls.Partner_72_Ret_Earn;
                        break;
                    case "PAR73":
                        field = glmFiscalControls.Partner_73;
                        break;
                    case "PCT73":
                        field = glmFiscalControls.Partner_73_Percent;
                        break;
                    case "RET73":
                        field = glmFiscalControls.Partner_73_Ret_Earn;
                        break;
                    case "PAR74":
                        field = glmFiscalControls.Partner_74;
                        break;
                    case "PCT74":
                        field = glmFiscalControls.Partner_74_Percent;
                        break;
                    case "RET74":
                        field = glmFiscalControls.Partner_74_Ret_Earn;
                        break;
                    case "PAR75":
                        field = glmFiscalControls.Partner_75;
                        break;
                    case "PCT75":
                        field = glmFiscalControls.Partner_75_Percent;
                        break;
                    case "RET75":
                        field = glmFiscalControls.Partner_75_Ret_Earn;
                        break;
                    case "PAR76":
                        field = glmFiscalControls.Partner_76;
                        break;
                    case "PCT76":
                        field = glmFiscalControls.Partner_76_Percent;
                        break;
                    case "RET76":
                        field = glmFiscalControls.Partner_76_Ret_Earn;
                        break;
                    case "PAR77":
                        field = glmFiscalControls.Partner_77;
                        break;
                    case "PCT77":
                        field = glmFiscalControls.Partner_77_Percent;
                        break;
                    case "RET77":
                        field = glmFiscalControls.Partner_77_Ret_Earn;
                        break;
                    case "PAR78":
                        field = glmFiscalControls.Partner_78;
                        break;
                    case "PCT78":
                        field = glmFiscalControls.Partner_78_Percent;
                        break;
                    case "RET78":
                        field = glmFiscalControls.Partner_78_Ret_Earn;
                        break;
                    case "PAR79":
                        field = glmFiscalControls.Partner_79;
                        break;
                    case "PCT79":
                        field = glmFiscalControls.Partner_79_Percent;
                        break;
                    case "RET79":
                        field = glmFiscalControls.Partner_79_Ret_Earn;
                        break;
                    case "PAR80":
                        field = glmFiscalControls.Partner_80;
                        break;
                    case "PCT80":
                        field = glmFiscalControls.Partner_80_Percent;
                        break;
                    case "RET80":
                        field = glmFiscalControls.Partner_80_Ret_Earn;
                        break;
                    case "PAR81":
                        field = glmFiscalControls.Partner_81;
                        break;
                    case "PCT81":
                        field = glmFiscalControls.Partner_81_Percent;
                        break;
                    case "RET81":
                        field = glmFiscalControls.Partner_81_Ret_Earn;
                        break;
                    case "PAR82":
                        field = glmFiscalControls.Partner_82;
                        break;
                    case "PCT82":
                        field = glmFiscalControls.Partner_82_Percent;
                        break;
                    case "RET82":
                        field = glmFiscalControls.Partner_82_Ret_Earn;
                        break;
                    case "PAR83":
                        field = glmFiscalControls.Partner_83;
                        break;
                    case "PCT83":
                        field = glmFiscalControls.Partner_83_Percent;
                        break;
                    case "RET83":
                        field = glmFiscalControls.Partner_83_Ret_Earn;
                        break;
                    case "PAR84":
                        field = glmFiscalControls.Partner_84;
                        break;
                    case "PCT84":
                        field = glmFiscalControls.Partner_84_Percent;
                        break;
                    case "RET84":
                        field = glmFiscalControls.Partner_84_Ret_Earn;
                        break;
                    case "PAR85":
                        field = glmFiscalControls.Partner_85;
                        break;
                    case "PCT85":
                        field = glmFiscalControls.Partner_85_Percent;
                        break;
                    case "RET85":
                        field = glmFiscalControls.Partner_85_Ret_Earn;
                        break;
                    case "PAR86":
                        field = glmFiscalControls.Partner_86;
                        break;
                    case "PCT86":
                        field = glmFiscalControls.Partner_86_Percent;
                        break;
                    case "RET86":
                        field = glmFiscalControls.Partner_86_Ret_Earn;
                        break;
                    case "PAR87":
                        field = glmFiscalControls.Partner_87;
                        break;
                    case "PCT87":
                        field = glmFiscalControls.Partner_87_Percent;
                        break;
                    case "RET87":
                        field = glmFiscalControls.Partner_87_Ret_Earn;
                        break;
                    case "PAR88":
                        field = glmFiscalControls.Partner_88;
                        break;
                    case "PCT88":
                        field = glmFiscalControls.Partner_88_Percent;
                        break;
                    case "RET88":
                        field = glmFiscalControls.Partner_88_Ret_Earn;
                        break;
                    case "PAR89":
                        field = glmFiscalControls.Partner_89;
                        break;
                    case "PCT89":
                        field = glmFiscalControls.Partner_89_Percent;
                        break;
                    case "RET89":
                        field = glmFiscalControls.Partner_89_Ret_Earn;
                        break;
                    case "PAR90":
                        field = glmFiscalControls.Partner_90;
                        break;
                    case "PCT90":
                        field = glmFiscalControls.Partner_90_Percent;
                        break;
                    case "RET90":
                        field = glmFiscalControls.Partner_90_Ret_Earn;
                        break;
                    case "PAR91":
                        field = glmFiscalControls.Partner_91;
                        break;
                    case "PCT91":
                        field = glmFiscalControls.Partner_91_Percent;
                        break;
                    case "RET91":
                        field = glmFiscalControls.Partner_91_Ret_Earn;
                        break;
                    case "PAR92":
                        field = glmFiscalControls.Partner_92;
                        break;
                    case "PCT92":
                        field = glmFiscalControls.Partner_92_Percent;
                        break;
                    case "RET92":
                        field = glmFiscalControls.Partner_92_Ret_Earn;
                        break;
                    case "PAR93":
                        field = glmFiscalControls.Partner_93;
                        break;
                    case "PCT93":
                        field = glmFiscalControls.Partner_93_Percent;
                        break;
                    case "RET93":
                        field = glmFiscalControls.Partner_93_Ret_Earn;
                        break;
                    case "PAR94":
                        field = glmFiscalControls.Partner_94;
                        break;
                    case "PCT94":
                        field = glmFiscalControls.Partner_94_Percent;
                        break;
                    case "RET94":
                        field = glmFiscalControls.Partner_94_Ret_Earn;
                        break;
                    case "PAR95":
                        field = glmFiscalControls.Partner_95;
                        break;
                    case "PCT95":
                        field = glmFiscalControls.Partner_95_Percent;
                        break;
                    case "RET95":
                        field = glmFiscalControls.Partner_95_Ret_Earn;
                        break;
                    case "PAR96":
                        field = glmFiscalControls.Partner_96;
                        break;
                    case "PCT96":
                        field = glmFiscalControls.Partner_96_Percent;
                        break;
                    case "RET96":
                        field = glmFiscalControls.Partner_96_Ret_Earn;
                        break;
                    case "PAR97":
                        field = glmFiscalControls.Partner_97;
                        break;
                    case "PCT97":
                        field = glmFiscalControls.Partner_97_Percent;
                        break;
                    case "RET97":
                        field = glmFiscalControls.Partner_97_Ret_Earn;
                        break;
                    case "PAR98":
                        field = glmFiscalControls.Partner_98;
                        break;
                    case "PCT98":
                        field = glmFiscalControls.Partner_98_Percent;
                        break;
                    case "RET98":
                        field = glmFiscalControls.Partner_98_Ret_Earn;
                        break;
                    case "PAR99":
                        field = glmFiscalControls.Partner_99;
                        break;
                    case "PCT99":
                        field = glmFiscalControls.Partner_99_Percent;
                        break;
                    case "RET99":
                        field = glmFiscalControls.Partner_99_Ret_Earn;
                        break;
                    // Partner 100 is the last. "PAR101" and above, and "PAR0", return null. A loop
                    // that stops at the first null therefore reads all one hundred partners only
                    // if none of their own values is null, since a stored null and an unknown code
                    // give the same result. Counting up to 100 avoids depending on that.
                    case "PAR100":
                        field = glmFiscalControls.Partner_100;
                        break;
                    case "PCT100":
                        field = glmFiscalControls.Partner_100_Percent;
                        break;
                    case "RET100":
                        field = glmFiscalControls.Partner_100_Ret_Earn;
                        break;
                    // PRSTAT and RLSON are the last two single settings and read DP_Process_Status
                    // and GL_RS_Enabled. Like every case, they are matched by the exact string, so
                    // their place after the partner blocks does not affect lookup.
                    case "PRSTAT":
                        field = glmFiscalControls.DP_Process_Status;
                        break;
                    case "RLSON":
                        field = glmFiscalControls.GL_RS_Enabled;
                        break;
                }
            }
            // Every path reaches this one return. A matched code returns its property value, and a
            // failed cast, a null code or an unknown code returns the initial null. The caller
            // receives the property's value as is, boxed if it is a value type, with no conversion
            // or formatting here.
            return field;
        }
    }
}
