/*
 * Translates between named record fields and the properties of a JobAllFields entity, using string
 * switches over the JobAllFields name constants and keeping no state of its own. A caller gets the
 * column names from GetFields and the primary key name from GetKeyFields. It wraps a batch of
 * SetField calls between BeginLoadData and EndLoadData, and reads values back with GetField.
 * SetField unboxes each incoming value to one fixed type per name, turns DBNull into an empty
 * nullable date, and builds the single DateTimeStamp from two separate fields. Notes and links
 * pass through to the same entity.
 */
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
    /// <summary>
    /// Carries no fields of its own, so a single instance can be reused for any number of
    /// JobAllFields objects. Every data method reaches values only through the object it is handed.
    /// When that object is not a JobAllFields, the setters do nothing, GetField and GetLinks answer
    /// null, and GetNotes answers an empty string. A wrong object type therefore shows up as
    /// missing data rather than as an exception, and a caller that passes the wrong object gets no
    /// warning.
    /// </summary>
    public class JobAllFieldsDataMapper : IDataMapper, IDataMapperNotesAndAttachments
    {
        #region IDataMapper Members

		/// <summary>
		/// Notifies the object that a batch of LoadData calls are about to be called.
		/// </summary>
		/// <param name="dataObject">The data object.</param>
		public void BeginLoadData(object dataObject)
		{
			// The as-cast gives null both for a null argument and for an object that does not
			// implement INotifyLoadData. Such objects are passed over without an exception, so a
			// caller can use the same begin, set, end sequence for every object type without
			// testing the interface first.
			INotifyLoadData notify = dataObject as INotifyLoadData;
			// Only objects that implement the interface receive the start-of-batch signal. The
			// mapper itself records nothing, so it cannot later tell whether a batch is open, how
			// many SetField calls happened inside it, or whether EndLoadData is still owed.
			if (notify != null)
				notify.BeginLoadData();
		}
		
		/// <summary>
		/// Notifies the object that a batch of LoadData calls have finished.
		/// </summary>
		/// <param name="dataObject">The data object.</param>
		public void EndLoadData(object dataObject)
		{
			// Uses the same type test as BeginLoadData, so an instance passed to both calls is
			// either notified twice, once at each end of the batch, or not at all; there is no
			// case where only one end of a batch is signalled for the same object.
			INotifyLoadData notify = dataObject as INotifyLoadData;
			// Because the mapper keeps no batch state, calling this without a prior BeginLoadData
			// still forwards EndLoadData, and skipping it after BeginLoadData leaves a notifying
			// object inside its batch. Pairing the two calls around the SetField loop is left
			// entirely to the caller, including when a SetField cast throws partway through.
			if( notify != null )
				notify.EndLoadData();
		}

		/// <summary>
		/// Gets the list of field names.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<string> GetFields()
		{
            // A new list is built on every call, so a caller that adds to or removes from the
            // returned sequence does not affect what later calls return. The 468 Add calls below
            // run in a fixed order, and that order is the order callers iterate when they walk the
            // fields of a record.
            var fields = new List<string>();
            // JOB leads the list. GetKeyFields reports the key through the constant
            // JobAllFields.KEY_JOB rather than through this literal, and both switches match on
            // JobAllFields constants too. A name added here reaches a property only when it equals
            // a case label exactly, since string switch matching is ordinal and case-sensitive.
            fields.Add("JOB");
            // JDESC through JZIP, like most text names here, go through a (string) cast in
            // SetField. That cast lets a null reference through as null but throws
            // InvalidCastException for DBNull.Value, so a reader must turn database nulls into
            // null or a string before calling SetField for any text field.
            fields.Add("JDESC");
            fields.Add("JADDR1");
            fields.Add("JADDR2");
            fields.Add("JCITY");
            fields.Add("JSTATE");
            fields.Add("JZIP");
            fields.Add("JTYPE");
            // JSIZE is the one name whose SetField case unboxes to uint. Unboxing demands the
            // exact boxed type, so a boxed int 25 or a boxed long 25 throws InvalidCastException
            // even though the number itself would fit; the reader has to produce a System.UInt32
            // for this field.
            fields.Add("JSIZE");
            fields.Add("JUDESC");
            fields.Add("JSECID");
            fields.Add("JSPHN");
            fields.Add("JFPHN");
            fields.Add("JPHN");
            fields.Add("JPRJMGR");
            fields.Add("JTITL1");
            fields.Add("JTITL2");
            fields.Add("JTITL3");
            fields.Add("JTITL4");
            // JPMEML and JSPEML are plain strings like the titles above them. SetField stores
            // whatever text it is given with no format or length check, and GetField hands the
            // same text back unchanged.
            fields.Add("JPMEML");
            fields.Add("JSPEML");
            // JORDER1 and JORDER2 are strings that SetField puts into UserDefKey1 and UserDefKey2.
            // Nothing in this mapper sorts or looks up records by them, and GetKeyFields does not
            // report them as keys.
            fields.Add("JORDER1");
            fields.Add("JORDER2");
            // JSTATUS and JEXTRAS unbox to short in SetField, so the boxed value must be a
            // System.Int16. A status of 1 arriving as a boxed int throws instead of being
            // narrowed, and the same holds for every other short-coded name in this list.
            fields.Add("JSTATUS");
            // JCOMETH sits between the two short fields but unboxes to bool, setting
            // UsePJChangeManagement. A numeric 0 or 1, or any string, is not accepted in its
            // place, so a loader reading a neighbouring run of columns must switch types here.
            fields.Add("JCOMETH");
            fields.Add("JEXTRAS");
            // JESTSD through JLCUPD are the first seven of ten names whose SetField case treats
            // DBNull.Value as an empty date; the other three are JCDATE, JLRDATE and JFRMDTE
            // further down. The two stamp names at the very end of the list do not get this
            // treatment and throw on DBNull.
            fields.Add("JESTSD");
            fields.Add("JESTCD");
            fields.Add("JREVSD");
            fields.Add("JREVCD");
            fields.Add("JACTSD");
            fields.Add("JACTCD");
            fields.Add("JLCUPD");
            // JCLST1 through JCLST12 are twelve separate flags. Each is unboxed to bool in
            // SetField and returned boxed by GetField, and no case reads or changes any flag other
            // than its own.
            fields.Add("JCLST1");
            fields.Add("JCLST2");
            fields.Add("JCLST3");
            fields.Add("JCLST4");
            fields.Add("JCLST5");
            fields.Add("JCLST6");
            fields.Add("JCLST7");
            fields.Add("JCLST8");
            fields.Add("JCLST9");
            fields.Add("JCLST10");
            fields.Add("JCLST11");
            fields.Add("JCLST12");
            // From JARCUST on, the names hold billing and accounting settings of mixed types:
            // strings, shorts for the method, level and type codes, doubles for the percentages
            // and rates, and bool for JEXFC and JHOLD. The SetField case for each name decides
            // which boxed type a caller must supply.
            fields.Add("JARCUST");
            fields.Add("JARTGRP");
            fields.Add("JBMETH");
            fields.Add("JBLEVEL");
            // JREVACT here and JREVACC further down are separate names with separate properties,
            // RevenueAccountJREVACT and RevenueAccountJREVACC, so writing one never changes the
            // other, and both must be supplied to fill both.
            fields.Add("JREVACT");
            // JRTNPCT likewise has a twin, JRETPCT in the contract section. The two fill different
            // properties, and neither SetField case keeps them in step or copies one into the
            // other.
            fields.Add("JRTNPCT");
            fields.Add("JEXFC");
            fields.Add("JFCTYPE");
            fields.Add("JFCPCNT");
            fields.Add("JFCFLAT");
            fields.Add("JSCOPE");
            fields.Add("JCERT");
            fields.Add("JWCGRP");
            fields.Add("JPRBANK");
            fields.Add("JBURPCT");
            fields.Add("JWRKST");
            fields.Add("JWRKCTY");
            fields.Add("JCRTPRJ");
            fields.Add("JERCODE");
            // JHOLD unboxes to bool and sets OnHold. The mapper does not act on the flag: it only
            // stores and returns it, and other SetField calls go ahead whatever its value.
            fields.Add("JHOLD");
            fields.Add("JAUTH");
            fields.Add("JAPBANK");
            // The six tax group names JLTXGRP through JOTXGRP each map to their own string
            // property. None of them is derived from JARTGRP, whose value SetField stores in
            // JobTaxGroup.
            fields.Add("JLTXGRP");
            fields.Add("JMTXGRP");
            fields.Add("JSTXGRP");
            fields.Add("JETXGRP");
            fields.Add("JBTXGRP");
            fields.Add("JOTXGRP");
            // JCAGRP is a short code while JPREFIX and the three account names after it are
            // strings, so a caller filling these from one source must box the group as Int16 and
            // the rest as text.
            fields.Add("JCAGRP");
            fields.Add("JPREFIX");
            fields.Add("JCSTACC");
            fields.Add("JCOSACC");
            fields.Add("JREVACC");
            fields.Add("JRVRMTH");
            // The 24 names from JCPSLW to JCREMA form four blocks of six with the same shape: a
            // generate flag and a use-minimum flag as bool, two amounts as double, and two
            // requirement flags as bool. SetField routes each block to the matching VendorType1
            // through VendorType4 properties.
            fields.Add("JCPSLW");
            fields.Add("JCUSCLA");
            fields.Add("JCMLSCA");
            fields.Add("JCMLWSA");
            fields.Add("JCRSCR");
            fields.Add("JCRSMA");
            // The second block starts here. Its middle letter P takes the place of the first
            // block's S, and the third and fourth blocks use O and E in the same position, which
            // is how the four blocks are told apart by name; for example JCMLSCA, JCMLPCA, JCMLOCA
            // and JCMLECA.
            fields.Add("JCPPLW");
            fields.Add("JCUPCLA");
            fields.Add("JCMLPCA");
            fields.Add("JCMLWPA");
            fields.Add("JCRPCR");
            fields.Add("JCRPMA");
            fields.Add("JCPOLW");
            fields.Add("JCUOCLA");
            fields.Add("JCMLOCA");
            fields.Add("JCMLWOA");
            fields.Add("JCROCR");
            fields.Add("JCROMA");
            fields.Add("JCPELW");
            fields.Add("JCUECLA");
            fields.Add("JCMLECA");
            fields.Add("JCMLWEA");
            fields.Add("JCRECR");
            fields.Add("JCREMA");
            // JCLDOM is the only byte field: SetField unboxes it as byte, so a boxed int 31 or a
            // boxed short 31 throws InvalidCastException, and only a System.Byte gets through.
            fields.Add("JCLDOM");
            // JCLWCTD and JCLWUTD unbox to short, not to DateTime, despite the ThruDate wording of
            // their property names. A DateTime passed for either of them throws
            // InvalidCastException.
            fields.Add("JCLWCTD");
            fields.Add("JCLWUTD");
            // JCJUR is text, JCDWEND a short and JCMCTOL a double, so three neighbouring names
            // each need a different boxed type from the reader.
            fields.Add("JCJUR");
            fields.Add("JCDWEND");
            fields.Add("JCMCTOL");
            // JCUST through JCPHN2 are all strings that SetField copies into the customer, bill-to
            // and contact properties one by one. No case copies the customer address into the
            // bill-to address, or the reverse, when either is empty.
            fields.Add("JCUST");
            fields.Add("JCNAME");
            fields.Add("JCADDR1");
            fields.Add("JCADDR2");
            fields.Add("JCCITY");
            fields.Add("JCSTATE");
            fields.Add("JCZIP");
            fields.Add("JCCONT1");
            fields.Add("JCPHN1");
            fields.Add("JCFAX");
            fields.Add("JBADDR1");
            fields.Add("JBADDR2");
            fields.Add("JBCITY");
            fields.Add("JBSTATE");
            fields.Add("JBZIP");
            fields.Add("JCCONT2");
            fields.Add("JCPHN2");
            // JOWNCNT is a string while JCDATE right after it is one of the nullable dates, so
            // these two adjacent names take DBNull in opposite ways: JCDATE becomes empty, while
            // JOWNCNT throws InvalidCastException.
            fields.Add("JOWNCNT");
            fields.Add("JCDATE");
            fields.Add("JRETPCT");
            fields.Add("JCTYPE");
            // JCNT and JCNI are strings stored in Contract and Item; the amounts that follow from
            // JOCNT onward are doubles.
            fields.Add("JCNT");
            fields.Add("JCNI");
            // From JOCNT to JBLBAL every name is a double amount. SetField unboxes each with
            // (double), so a boxed decimal, float or int throws InvalidCastException, and a reader
            // must convert every amount in this stretch to System.Double first.
            fields.Add("JOCNT");
            fields.Add("JPCNTC");
            fields.Add("JPCNTC2");
            fields.Add("JPCNTC3");
            fields.Add("JACNTC");
            fields.Add("JRVCNT");
            // Several measures repeat as a series of six names sharing a suffix, here ACN after
            // JYTD, JQTD, JMTD, JLM and JNM, with the JTD member of this series kept apart as
            // JACNTC. The later WB, RH, PY and ADJ series begin with a JJTD member instead.
            fields.Add("JYTDACN");
            fields.Add("JQTDACN");
            fields.Add("JMTDACN");
            fields.Add("JLMACN");
            fields.Add("JNMACN");
            // Each of the WB, RH, PY and ADJ series has six names in the same order, JJTD, JYTD,
            // JQTD, JMTD, JLM, JNM, and SetField sends each to a property whose name carries the
            // matching JTD, YTD, QTD, MTD, LM or NM prefix.
            fields.Add("JJTDWB");
            fields.Add("JYTDWB");
            fields.Add("JQTDWB");
            fields.Add("JMTDWB");
            fields.Add("JLMWB");
            fields.Add("JNMWB");
            fields.Add("JJTDRH");
            fields.Add("JYTDRH");
            fields.Add("JQTDRH");
            fields.Add("JMTDRH");
            fields.Add("JLMRH");
            fields.Add("JNMRH");
            fields.Add("JJTDPY");
            fields.Add("JYTDPY");
            fields.Add("JQTDPY");
            fields.Add("JMTDPY");
            fields.Add("JLMPY");
            fields.Add("JNMPY");
            fields.Add("JJTDADJ");
            fields.Add("JYTDADJ");
            fields.Add("JQTDADJ");
            fields.Add("JMTDADJ");
            fields.Add("JLMADJ");
            fields.Add("JNMADJ");
            // JBLBAL ends the billing series. Its SetField case fills ReceivableBalance, a
            // property name that does not follow the column name, so trace it by the constant
            // rather than by guessing the property.
            fields.Add("JBLBAL");
            // JLSTDRR is a string and JOESTFN a bool in the middle of a long run of doubles; a
            // loader that boxes everything in this stretch as double throws on these two.
            fields.Add("JLSTDRR");
            fields.Add("JOESTFN");
            // JOEST through JNMAES are estimate amounts, all double. JTEST is stored as supplied
            // and is not recomputed from JOEST and the change amounts, so the stored values can
            // disagree if only some are written.
            fields.Add("JOEST");
            fields.Add("JPESTC");
            fields.Add("JAESTC");
            fields.Add("JTEST");
            fields.Add("JYTDAES");
            fields.Add("JQTDAES");
            fields.Add("JMTDAES");
            fields.Add("JLMAES");
            fields.Add("JNMAES");
            // JOCOM through JCOMI hold commitment amounts as doubles. As with the estimates,
            // JRVCOM is stored as supplied and is not derived from the original and change
            // amounts.
            fields.Add("JOCOM");
            fields.Add("JPCOMC");
            fields.Add("JACOMC");
            fields.Add("JRVCOM");
            fields.Add("JCOMI");
            // Cost-type series have eight members rather than six: after the JJTD to JNM names
            // come JPTD and JLP forms, which SetField sends to properties named with WTD and LW,
            // so the column and property prefixes differ for those two.
            fields.Add("JJTDC");
            fields.Add("JYTDC");
            fields.Add("JQTDC");
            fields.Add("JMTDC");
            fields.Add("JLMC");
            fields.Add("JNMC");
            fields.Add("JPTDC");
            fields.Add("JLPC");
            // The CT series parallels the C series just above, member for member, and fills the
            // Taxon properties; the mapper neither adds tax to cost nor compares the two series.
            fields.Add("JJTDCT");
            fields.Add("JYTDCT");
            fields.Add("JQTDCT");
            fields.Add("JMTDCT");
            fields.Add("JLMCT");
            fields.Add("JNMCT");
            fields.Add("JPTDCT");
            fields.Add("JLPCT");
            // DP and DPT repeat the same eight-member pattern for dollars paid and for the tax on
            // them. JPTDDPT sets TaxonWTDDollarsPd, whose name is shortened compared with its
            // neighbours, so copy that spelling exactly.
            fields.Add("JJTDDP");
            fields.Add("JYTDDP");
            fields.Add("JQTDDP");
            fields.Add("JMTDDP");
            fields.Add("JLMDP");
            fields.Add("JNMDP");
            fields.Add("JPTDDP");
            fields.Add("JLPDP");
            fields.Add("JJTDDPT");
            fields.Add("JYTDDPT");
            fields.Add("JQTDDPT");
            fields.Add("JMTDDPT");
            fields.Add("JLMDPT");
            fields.Add("JNMDPT");
            fields.Add("JPTDDPT");
            fields.Add("JLPDPT");
            // JTXAMT is a single total that this mapper stores as supplied; it does not sum the
            // tax series into it.
            fields.Add("JTXAMT");
            // The estimate names by category run labor, labor units, material, subcontract,
            // equipment, equipment units, overhead and other. JLUEST and JEUEST fill Units
            // properties but are still unboxed as double, so a fractional count such as 12.5 is
            // kept.
            fields.Add("JTLEST");
            fields.Add("JLUEST");
            fields.Add("JTMEST");
            fields.Add("JTSEST");
            fields.Add("JTEEST");
            fields.Add("JEUEST");
            fields.Add("JTBEST");
            fields.Add("JTOEST");
            // Commitments by category have six names, without the two unit entries the estimates
            // carry. JTBCOM, like the other B-coded category names, goes to an Overhead property.
            fields.Add("JTLCOM");
            fields.Add("JTMCOM");
            fields.Add("JTSCOM");
            fields.Add("JTECOM");
            fields.Add("JTBCOM");
            fields.Add("JTOCOM");
            // JCOMIL through JCOMIO repeat the six categories for invoiced commitments. Their
            // property names are shortened irregularly, such as CommitmentInvoicdLabr and
            // CommitmentInvcedMatrl; use those spellings as they stand when adding code.
            fields.Add("JCOMIL");
            fields.Add("JCOMIM");
            fields.Add("JCOMIS");
            fields.Add("JCOMIE");
            fields.Add("JCOMIB");
            fields.Add("JCOMIO");
            // Category cost series come in blocks of eight per period for JJTD, JMTD, JLM and JNM,
            // in the order LC, LU, MC, SC, EC, EU, BC, OC; no JYTD or JQTD category block appears
            // in this list.
            fields.Add("JJTDLC");
            fields.Add("JJTDLU");
            fields.Add("JJTDMC");
            fields.Add("JJTDSC");
            fields.Add("JJTDEC");
            fields.Add("JJTDEU");
            fields.Add("JJTDBC");
            fields.Add("JJTDOC");
            fields.Add("JMTDLC");
            fields.Add("JMTDLU");
            fields.Add("JMTDMC");
            fields.Add("JMTDSC");
            fields.Add("JMTDEC");
            fields.Add("JMTDEU");
            fields.Add("JMTDBC");
            fields.Add("JMTDOC");
            fields.Add("JLMLC");
            fields.Add("JLMLU");
            fields.Add("JLMMC");
            fields.Add("JLMSC");
            fields.Add("JLMEC");
            fields.Add("JLMEU");
            fields.Add("JLMBC");
            fields.Add("JLMOC");
            fields.Add("JNMLC");
            fields.Add("JNMLU");
            fields.Add("JNMMC");
            fields.Add("JNMSC");
            fields.Add("JNMEC");
            fields.Add("JNMEU");
            fields.Add("JNMBC");
            fields.Add("JNMOC");
            // The JPTD category block has only four names, labor cost and units and equipment cost
            // and units; material, subcontract, overhead and other have no JPTD form here.
            fields.Add("JPTDLC");
            fields.Add("JPTDLU");
            fields.Add("JPTDEC");
            fields.Add("JPTDEU");
            // JJTDLDP through JJTDODP give paid amounts by category for JJTD only: six names, with
            // no unit entries and no other period.
            fields.Add("JJTDLDP");
            fields.Add("JJTDMDP");
            fields.Add("JJTDSDP");
            fields.Add("JJTDEDP");
            fields.Add("JJTDBDP");
            fields.Add("JJTDODP");
            // JLRDATE is a nullable date like the earlier ones. JPCTCP after it is a plain double
            // with no range check, so 150 or -5 is stored exactly as given.
            fields.Add("JLRDATE");
            fields.Add("JPCTCP");
            // JJFAM1 to JJFAM3, JPFAM1 to JPFAM6 and JCFAM1 to JCFAM4 are numbered amount slots of
            // 3, 6 and 4 entries. SetField fills MscAmt, MscCCAmt and MscCatAmt properties with
            // the same trailing number.
            fields.Add("JJFAM1");
            fields.Add("JJFAM2");
            fields.Add("JJFAM3");
            fields.Add("JPFAM1");
            fields.Add("JPFAM2");
            fields.Add("JPFAM3");
            fields.Add("JPFAM4");
            fields.Add("JPFAM5");
            fields.Add("JPFAM6");
            fields.Add("JCFAM1");
            fields.Add("JCFAM2");
            fields.Add("JCFAM3");
            fields.Add("JCFAM4");
            // JFRMT1 to JFRMT6 are six double totals, and JFRMDTE after them is the last nullable
            // date, set to LastCustomTotalUpdate. Nothing here updates that date when one of the
            // totals changes.
            fields.Add("JFRMT1");
            fields.Add("JFRMT2");
            fields.Add("JFRMT3");
            fields.Add("JFRMT4");
            fields.Add("JFRMT5");
            fields.Add("JFRMT6");
            fields.Add("JFRMDTE");
            // From JXOCNT to JFRMTX6 the names repeat the amount sections above in an X-coded
            // form, and every SetField case in that range unboxes to double.
            fields.Add("JXOCNT");
            fields.Add("JXPCNTC");
            fields.Add("JXPCNT2");
            fields.Add("JXPCNT3");
            fields.Add("JXACNTC");
            fields.Add("JXRVCNT");
            fields.Add("JXYTDAC");
            fields.Add("JXQTDAC");
            fields.Add("JXMTDAC");
            fields.Add("JXLMAC");
            fields.Add("JXNMAC");
            fields.Add("JXJTDWB");
            fields.Add("JXYTDWB");
            fields.Add("JXQTDWB");
            fields.Add("JXMTDWB");
            fields.Add("JXLMWB");
            fields.Add("JXNMWB");
            fields.Add("JXJTDRH");
            fields.Add("JXYTDRH");
            fields.Add("JXQTDRH");
            fields.Add("JXMTDRH");
            fields.Add("JXLMRH");
            fields.Add("JXNMRH");
            fields.Add("JXJTDPY");
            fields.Add("JXYTDPY");
            fields.Add("JXQTDPY");
            fields.Add("JXMTDPY");
            fields.Add("JXLMPY");
            fields.Add("JXNMPY");
            // The X-coded names do not follow one rule: JJTDADJ becomes JXJTDAD, JJTDDPT becomes
            // JJTDXDT, and JLMDPT becomes JLMXDPT. Take a new X name from the existing constants
            // rather than by inserting an X into a base name.
            fields.Add("JXJTDAD");
            fields.Add("JXYTDAD");
            fields.Add("JXQTDAD");
            fields.Add("JXMTDAD");
            fields.Add("JXLMAD");
            fields.Add("JXNMAD");
            fields.Add("JXBLBAL");
            fields.Add("JOXEST");
            fields.Add("JPXEST");
            fields.Add("JAXEST");
            fields.Add("JTXEST");
            // Approved estimate change names switch to a JAX prefix, as in JAXYTDE where the base
            // block used JYTDAES. JAXLUES and JAXEUES further down also use JAX even though they
            // sit among JTX estimate names.
            fields.Add("JAXYTDE");
            fields.Add("JAXQTDE");
            fields.Add("JAXMTDE");
            fields.Add("JAXLME");
            fields.Add("JAXNME");
            fields.Add("JOXCOM");
            fields.Add("JPXCOM");
            fields.Add("JAXCOM");
            fields.Add("JRVXCOM");
            fields.Add("JCOMXI");
            fields.Add("JJTDXC");
            fields.Add("JYTDXC");
            fields.Add("JQTDXC");
            fields.Add("JMTDXC");
            fields.Add("JLMXC");
            fields.Add("JNMXC");
            fields.Add("JPTDXC");
            fields.Add("JLPXC");
            fields.Add("JJTDXCT");
            fields.Add("JYTDXCT");
            fields.Add("JQTDXCT");
            fields.Add("JMTDXCT");
            fields.Add("JLMXCT");
            fields.Add("JNMXCT");
            fields.Add("JPTDXCT");
            fields.Add("JLPXCT");
            fields.Add("JJTDXDP");
            fields.Add("JYTDXDP");
            fields.Add("JQTDXDP");
            fields.Add("JMTDXDP");
            fields.Add("JLMXDP");
            fields.Add("JNMXDP");
            fields.Add("JPTDXDP");
            fields.Add("JLPXDP");
            fields.Add("JJTDXDT");
            fields.Add("JYTDXDT");
            fields.Add("JQTDXDT");
            fields.Add("JMTDXDT");
            fields.Add("JLMXDPT");
            fields.Add("JNMXDPT");
            fields.Add("JPTDXDT");
            fields.Add("JLPXDPT");
            fields.Add("JTXXAMT");
            fields.Add("JTXLEST");
            // SetField sends JAXLUES to ExtrasTotlLabrUntsEst and JAXEUES to
            // ExtrTotlEqpmntUntsEst, the two unit slots of the X-coded estimate block, matching
            // the places of JLUEST and JEUEST in the base block.
            fields.Add("JAXLUES");
            fields.Add("JTXMEST");
            fields.Add("JTXSEST");
            fields.Add("JTXEEST");
            fields.Add("JAXEUES");
            fields.Add("JTXBEST");
            fields.Add("JTXOEST");
            fields.Add("JTXLCOM");
            fields.Add("JTXMCOM");
            fields.Add("JTXSCOM");
            fields.Add("JTXECOM");
            fields.Add("JTXBCOM");
            fields.Add("JTXOCOM");
            fields.Add("JCOMXIL");
            fields.Add("JCOMXIM");
            fields.Add("JCOMXIS");
            fields.Add("JCOMXIE");
            fields.Add("JCOMXIB");
            fields.Add("JCOMXIO");
			// The X-coded category cost blocks follow the base order LC, LU, MC, SC, EC, EU, BC,
			// OC for JJTDX, JMTDX, JLMX and JNMX, with a four-name JPTDX block after them,
			// mirroring the base layout.
			fields.Add("JJTDXLC");
            fields.Add("JJTDXLU");
            fields.Add("JJTDXMC");
            fields.Add("JJTDXSC");
            fields.Add("JJTDXEC");
            fields.Add("JJTDXEU");
            fields.Add("JJTDXBC");
            fields.Add("JJTDXOC");
            fields.Add("JMTDXLC");
            fields.Add("JMTDXLU");
            fields.Add("JMTDXMC");
            fields.Add("JMTDXSC");
            fields.Add("JMTDXEC");
            fields.Add("JMTDXEU");
            fields.Add("JMTDXBC");
            fields.Add("JMTDXOC");
            fields.Add("JLMXLC");
            fields.Add("JLMXLU");
            fields.Add("JLMXMC");
            fields.Add("JLMXSC");
            fields.Add("JLMXEC");
            fields.Add("JLMXEU");
            fields.Add("JLMXBC");
            fields.Add("JLMXOC");
            fields.Add("JNMXLC");
            fields.Add("JNMXLU");
            fields.Add("JNMXMC");
            fields.Add("JNMXSC");
            fields.Add("JNMXEC");
            fields.Add("JNMXEU");
            fields.Add("JNMXBC");
            fields.Add("JNMXOC");
            fields.Add("JPTDXLC");
            fields.Add("JPTDXLU");
            fields.Add("JPTDXEC");
            fields.Add("JPTDXEU");
            // The paid-by-category names end in a single D here, as in JJTDXLD, rather than in DP;
            // SetField still sends them to the X-coded paid properties such as
            // ExtrasJTDLaborDllrsPd.
            fields.Add("JJTDXLD");
            fields.Add("JJTDXMD");
            fields.Add("JJTDXSD");
            fields.Add("JJTDXED");
            fields.Add("JJTDXBD");
            fields.Add("JJTDXOD");
            // The X-coded amount slots are JXEFA, JXPFA and JXCFA with 3, 6 and 4 entries, and
            // JFRMTX1 to JFRMTX6 mirror the custom totals; no X-coded date matches JFRMDTE.
            fields.Add("JXEFA1");
            fields.Add("JXEFA2");
            fields.Add("JXEFA3");
            fields.Add("JXPFA1");
            fields.Add("JXPFA2");
            fields.Add("JXPFA3");
            fields.Add("JXPFA4");
            fields.Add("JXPFA5");
            fields.Add("JXPFA6");
            fields.Add("JXCFA1");
            fields.Add("JXCFA2");
            fields.Add("JXCFA3");
            fields.Add("JXCFA4");
            fields.Add("JFRMTX1");
            fields.Add("JFRMTX2");
            fields.Add("JFRMTX3");
            fields.Add("JFRMTX4");
            fields.Add("JFRMTX5");
            fields.Add("JFRMTX6");
            // The last three names close the list: JOSTAMP is a string, while JDSTAMP and JTSTAMP
            // both land in the single DateTimeStamp property, one supplying its date and the other
            // its time.
            fields.Add("JOSTAMP");
            fields.Add("JDSTAMP");
            fields.Add("JTSTAMP");

            // Returns the List typed as IEnumerable<string>, so a caller that needs a count or an
            // index must materialize the sequence itself.
            return fields;
		}

		/// <summary>
		/// Gets the list of key field names. Index zero is the primary key.
		/// </summary>
		/// <param name="keyNum">The key number.</param>
		/// <returns></returns>
		public IEnumerable<string> GetKeyFields(int keyNum)
		{
            // Like GetFields, builds a new list on every call so a caller cannot alter a later
            // result.
            List<string> keyFields = new List<string>();
            // Only key number 0 is known. It yields a one-element list holding KEY_JOB, which is
            // also the first case label in both the SetField and GetField switches.
            if (keyNum == 0)
            {
                keyFields.Add(JobAllFields.KEY_JOB);
            }
            else
            {
                // Any other number, including 1 or a negative value, throws
                // NotImplementedException instead of returning an empty list, so a caller cannot
                // look for further keys by counting upward until nothing comes back.
                throw new NotImplementedException();
            }

            // Reached only for key 0, so the list returned always has exactly one entry.
            return keyFields;
		}

		/// <summary>
		/// Set a specific field to a value.
		/// </summary>
		/// <param name="dataObject">The data object.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <param name="value">The value.</param>
		public void SetField(object dataObject, string fieldName, object value)
		{
			// The same as-cast guard as elsewhere: a null or foreign object makes the whole call
			// do nothing, with the value neither checked nor stored.
			JobAllFields currObj = dataObject as JobAllFields;
			if( currObj != null)
			{
                // The switch has no default branch, so a fieldName that matches no constant,
                // including null or a name in different letter case, falls through and the value
                // is dropped silently. After adding a name to GetFields, add its case here and in
                // GetField, or that field never loads and reads back as null.
                switch (fieldName)
                {

                    // KEY_JOB is the key column from GetKeyFields and is stored in Job with a
                    // plain string cast, like any other text field; SetField does not check it for
                    // null, emptiness or uniqueness.
                    case JobAllFields.KEY_JOB:
                        currObj.Job = (string)value;
                        break;
                    case JobAllFields.FIELD_JDESC:
                        currObj.Description = (string)value;
                        break;
                    case JobAllFields.FIELD_JADDR1:
                        currObj.Address1 = (string)value;
                        break;
                    case JobAllFields.FIELD_JADDR2:
                        currObj.Address2 = (string)value;
                        break;
                    case JobAllFields.FIELD_JCITY:
                        currObj.City = (string)value;
                        break;
                    case JobAllFields.FIELD_JSTATE:
                        currObj.State = (string)value;
                        break;
                    // Address parts and the ZIP code are stored separately, with no combining,
                    // trimming or padding; whatever spacing the caller's string has stays in the
                    // property.
                    case JobAllFields.FIELD_JZIP:
                        currObj.ZIPCode = (string)value;
                        break;
                    case JobAllFields.FIELD_JTYPE:
                        currObj.Type = (string)value;
                        break;
                    // The (uint) cast is an unbox, not a conversion: only a boxed System.UInt32
                    // passes. For example, value = (object)12u sets Size to 12, while value =
                    // (object)12 throws InvalidCastException.
                    case JobAllFields.FIELD_JSIZE:
                        currObj.Size = (uint)value;
                        break;
                    case JobAllFields.FIELD_JUDESC:
                        currObj.UnitDescription = (string)value;
                        break;
                    // SecurityID is stored like any other string; this mapper applies no check
                    // based on it before storing the other fields.
                    case JobAllFields.FIELD_JSECID:
                        currObj.SecurityID = (string)value;
                        break;
                    case JobAllFields.FIELD_JSPHN:
                        currObj.SitePhoneNumber = (string)value;
                        break;
                    case JobAllFields.FIELD_JFPHN:
                        currObj.FaxPhoneNumber = (string)value;
                        break;
                    case JobAllFields.FIELD_JPHN:
                        currObj.MiscPhoneNumber = (string)value;
                        break;
                    case JobAllFields.FIELD_JPRJMGR:
                        currObj.ProjectManager = (string)value;
                        break;
                    case JobAllFields.FIELD_JTITL1:
                        currObj.MiscTitle1 = (string)value;
                        break;
                    case JobAllFields.FIELD_JTITL2:
                        currObj.MiscTitle2 = (string)value;
                        break;
                    case JobAllFields.FIELD_JTITL3:
                        currObj.MiscTitle3 = (string)value;
                        break;
                    case JobAllFields.FIELD_JTITL4:
                        currObj.MiscTitle4 = (string)value;
                        break;
                    case JobAllFields.FIELD_JPMEML:
                        currObj.ProjectManagerEmail = (string)value;
                        break;
                    case JobAllFields.FIELD_JSPEML:
                        currObj.SuperintendentEmail = (string)value;
                        break;
                    case JobAllFields.FIELD_JORDER1:
                        currObj.UserDefKey1 = (string)value;
                        break;
                    case JobAllFields.FIELD_JORDER2:
                        currObj.UserDefKey2 = (string)value;
                        break;
                    // Status arrives as a boxed short. A boxed int, even 1, throws
                    // InvalidCastException here, so a reader must hand over Int16 values for this
                    // and every other short field.
                    case JobAllFields.FIELD_JSTATUS:
                        currObj.Status = (short)value;
                        break;
                    // UsePJChangeManagement takes a boxed bool only; neither numbers nor strings
                    // are translated into true or false.
                    case JobAllFields.FIELD_JCOMETH:
                        currObj.UsePJChangeManagement = (bool)value;
                        break;
                    case JobAllFields.FIELD_JEXTRAS:
                        currObj.Extras = (short)value;
                        break;
                    // value.GetType() is called before any check, so value must not be a null
                    // reference; DBNull.Value is the signal for an empty date. For example,
                    // DBNull.Value sets EstimatedStartDate to null, a boxed DateTime sets it to
                    // that DateTime, and a null reference throws NullReferenceException.
                    case JobAllFields.FIELD_JESTSD:
                        if (value.GetType() == typeof(DBNull))
                            currObj.EstimatedStartDate = null;
                        else
                            currObj.EstimatedStartDate = (DateTime?)value;
                        break;
                    // (DateTime?)value unboxes a boxed DateTime into the nullable wrapper and
                    // keeps the whole value, time of day and Kind included. A date held as text is
                    // not parsed and throws InvalidCastException.
                    case JobAllFields.FIELD_JESTCD:
                        if (value.GetType() == typeof(DBNull))
                            currObj.EstimatedCompDate = null;
                        else
                            currObj.EstimatedCompDate = (DateTime?)value;
                        break;
                    // RevisedStartDate and RevisedCompDate are set independently of the estimated
                    // dates; the mapper does not copy an estimated date over when a revised one is
                    // empty.
                    case JobAllFields.FIELD_JREVSD:
                        if (value.GetType() == typeof(DBNull))
                            currObj.RevisedStartDate = null;
                        else
                            currObj.RevisedStartDate = (DateTime?)value;
                        break;
                    case JobAllFields.FIELD_JREVCD:
                        if (value.GetType() == typeof(DBNull))
                            currObj.RevisedCompDate = null;
                        else
                            currObj.RevisedCompDate = (DateTime?)value;
                        break;
                    // ActualStartDate and ActualCompleteDate follow the same DBNull rule. No check
                    // is made that completion falls after start, so any pair of dates is stored.
                    case JobAllFields.FIELD_JACTSD:
                        if (value.GetType() == typeof(DBNull))
                            currObj.ActualStartDate = null;
                        else
                            currObj.ActualStartDate = (DateTime?)value;
                        break;
                    case JobAllFields.FIELD_JACTCD:
                        if (value.GetType() == typeof(DBNull))
                            currObj.ActualCompleteDate = null;
                        else
                            currObj.ActualCompleteDate = (DateTime?)value;
                        break;
                    // LastCostUpdate uses the same pattern. Because the test compares exact
                    // runtime types, only DBNull itself empties the date, and any other type that
                    // is not a DateTime fails at the cast.
                    case JobAllFields.FIELD_JLCUPD:
                        if (value.GetType() == typeof(DBNull))
                            currObj.LastCostUpdate = null;
                        else
                            currObj.LastCostUpdate = (DateTime?)value;
                        break;
                    // Each checklist flag is written on its own; setting Checklist1 leaves the
                    // other eleven as they were.
                    case JobAllFields.FIELD_JCLST1:
                        currObj.Checklist1 = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCLST2:
                        currObj.Checklist2 = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCLST3:
                        currObj.Checklist3 = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCLST4:
                        currObj.Checklist4 = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCLST5:
                        currObj.Checklist5 = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCLST6:
                        currObj.Checklist6 = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCLST7:
                        currObj.Checklist7 = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCLST8:
                        currObj.Checklist8 = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCLST9:
                        currObj.Checklist9 = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCLST10:
                        currObj.Checklist10 = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCLST11:
                        currObj.Checklist11 = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCLST12:
                        currObj.Checklist12 = (bool)value;
                        break;
                    // ARCustomer is stored here and Customer separately under JCUST further down;
                    // SetField does not copy one into the other.
                    case JobAllFields.FIELD_JARCUST:
                        currObj.ARCustomer = (string)value;
                        break;
                    // The label JARTGRP sets JobTaxGroup, so the column code and the property name
                    // share no stem; the case label alone ties them together.
                    case JobAllFields.FIELD_JARTGRP:
                        currObj.JobTaxGroup = (string)value;
                        break;
                    // BillingMethod and BillingLevel are short codes stored without range checks;
                    // any Int16 value, negative included, is accepted.
                    case JobAllFields.FIELD_JBMETH:
                        currObj.BillingMethod = (short)value;
                        break;
                    case JobAllFields.FIELD_JBLEVEL:
                        currObj.BillingLevel = (short)value;
                        break;
                    // RevenueAccountJREVACT carries its column code in its name, and
                    // RevenueAccountJREVACC also exists; keep the two cases distinct when editing.
                    case JobAllFields.FIELD_JREVACT:
                        currObj.RevenueAccountJREVACT = (string)value;
                        break;
                    // The percentage is stored exactly as the double supplied, so whether 10 or
                    // 0.10 stands for ten percent is set by the caller and the data, not by this
                    // mapper.
                    case JobAllFields.FIELD_JRTNPCT:
                        currObj.RetainagePercentJRTNPCT = (double)value;
                        break;
                    // ExemptfromFinanceCharg is a bool set here; the finance charge type,
                    // percentage and flat rate below are stored regardless of its value.
                    case JobAllFields.FIELD_JEXFC:
                        currObj.ExemptfromFinanceCharg = (bool)value;
                        break;
                    case JobAllFields.FIELD_JFCTYPE:
                        currObj.FinanceChargeType = (short)value;
                        break;
                    case JobAllFields.FIELD_JFCPCNT:
                        currObj.FinanceChargePercentage = (double)value;
                        break;
                    case JobAllFields.FIELD_JFCFLAT:
                        currObj.FinanceChargeFlatRate = (double)value;
                        break;
                    case JobAllFields.FIELD_JSCOPE:
                        currObj.ScopeofWork = (string)value;
                        break;
                    // JCERT sets DailyEntryControl, another label whose property name does not
                    // follow it; the value must be a boxed short.
                    case JobAllFields.FIELD_JCERT:
                        currObj.DailyEntryControl = (short)value;
                        break;
                    case JobAllFields.FIELD_JWCGRP:
                        currObj.WorkersCompGroup = (string)value;
                        break;
                    case JobAllFields.FIELD_JPRBANK:
                        currObj.PRBankAccount = (string)value;
                        break;
                    // BurdenPercent is a double stored without conversion; like the other
                    // percentages it is not scaled.
                    case JobAllFields.FIELD_JBURPCT:
                        currObj.BurdenPercent = (double)value;
                        break;
                    case JobAllFields.FIELD_JWRKST:
                        currObj.WorkState = (string)value;
                        break;
                    // JWRKCTY sets WorkLocal, a property name that does not match its column code;
                    // WorkState just above is the paired string.
                    case JobAllFields.FIELD_JWRKCTY:
                        currObj.WorkLocal = (string)value;
                        break;
                    case JobAllFields.FIELD_JCRTPRJ:
                        currObj.CertifiedProject = (string)value;
                        break;
                    case JobAllFields.FIELD_JERCODE:
                        currObj.DefaultRevenueCode = (string)value;
                        break;
                    // OnHold is a bool; setting it true neither blocks later SetField calls nor
                    // changes what GetField returns for other names.
                    case JobAllFields.FIELD_JHOLD:
                        currObj.OnHold = (bool)value;
                        break;
					case JobAllFields.FIELD_JAUTH:
                        currObj.ApprovalID = (string)value;
                        break;
                    case JobAllFields.FIELD_JAPBANK:
                        currObj.APBankAccount = (string)value;
                        break;
                    // The six category tax groups are strings written one by one; the JobTaxGroup
                    // value from JARTGRP is not used as a default for any of them.
                    case JobAllFields.FIELD_JLTXGRP:
                        currObj.LaborTaxGroup = (string)value;
                        break;
                    case JobAllFields.FIELD_JMTXGRP:
                        currObj.MaterialTaxGroup = (string)value;
                        break;
                    case JobAllFields.FIELD_JSTXGRP:
                        currObj.SubcontractTaxGroup = (string)value;
                        break;
                    case JobAllFields.FIELD_JETXGRP:
                        currObj.EquipmentTaxGroup = (string)value;
                        break;
                    case JobAllFields.FIELD_JBTXGRP:
                        currObj.OverheadTaxGroup = (string)value;
                        break;
                    case JobAllFields.FIELD_JOTXGRP:
                        currObj.OtherTaxGroup = (string)value;
                        break;
                    // CostAccountGroup is unboxed as short while the prefix and account fields
                    // after it are strings, so the group number must reach here boxed as Int16,
                    // not as text.
                    case JobAllFields.FIELD_JCAGRP:
                        currObj.CostAccountGroup = (short)value;
                        break;
                    case JobAllFields.FIELD_JPREFIX:
						currObj.CostAccountPrefix = (string)value;
                        break;
                    case JobAllFields.FIELD_JCSTACC:
                        currObj.CostAccount = (string)value;
                        break;
                    case JobAllFields.FIELD_JCOSACC:
                        currObj.CostofSalesAccount = (string)value;
                        break;
                    // RevenueAccountJREVACC is the second revenue account property; the JREVACT
                    // case above writes a different one.
                    case JobAllFields.FIELD_JREVACC:
                        currObj.RevenueAccountJREVACC = (string)value;
                        break;
                    // RevenueRecogMethod is a short code stored with no range check.
                    case JobAllFields.FIELD_JRVRMTH:
                        currObj.RevenueRecogMethod = (short)value;
                        break;
                    // First of four six-case blocks for vendor types 1 to 4: two bool flags, then
                    // two double amounts, then two bool requirements. The amounts are stored even
                    // when the flags are false, since no case reads another property.
                    case JobAllFields.FIELD_JCPSLW:
                        currObj.GenerateVendorType1LW = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCUSCLA:
                        currObj.UseMinCommAmtForVendorType1LW = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCMLSCA:
                        currObj.MinCommAmtForVendorType1LW = (double)value;
                        break;
                    case JobAllFields.FIELD_JCMLWSA:
                        currObj.MinVendorType1LWAmt = (double)value;
                        break;
                    case JobAllFields.FIELD_JCRSCR:
                        currObj.ReqVendorType1CertReps = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCRSMA:
                        currObj.ReqVendorType1FinalCompApproval = (bool)value;
                        break;
                    // Vendor type 2 block, identical in casts to type 1; only the property names
                    // change, so a cast edit in one block usually belongs in all four.
                    case JobAllFields.FIELD_JCPPLW:
                        currObj.GenerateVendorType2LW = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCUPCLA:
                        currObj.UseMinCommAmtForVendorType2LW = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCMLPCA:
                        currObj.MinCommAmtForVendorType2LW = (double)value;
                        break;
                    case JobAllFields.FIELD_JCMLWPA:
                        currObj.MinVendorType2LWAmt = (double)value;
                        break;
                    case JobAllFields.FIELD_JCRPCR:
                        currObj.ReqVendorType2CertReps = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCRPMA:
                        currObj.ReqVendorType2FinalCompApproval = (bool)value;
                        break;
                    // Vendor type 3 block, again bool, bool, double, double, bool, bool in that
                    // order.
                    case JobAllFields.FIELD_JCPOLW:
                        currObj.GenerateVendorType3LW = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCUOCLA:
                        currObj.UseMinCommAmtForVendorType3LW = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCMLOCA:
                        currObj.MinCommAmtForVendorType3LW = (double)value;
                        break;
                    case JobAllFields.FIELD_JCMLWOA:
                        currObj.MinVendorType3LWAmt = (double)value;
                        break;
                    case JobAllFields.FIELD_JCROCR:
                        currObj.ReqVendorType3CertReps = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCROMA:
                        currObj.ReqVendorType3FinalCompApproval = (bool)value;
                        break;
                    // Vendor type 4 block, the last of the four; its labels use E where type 1
                    // used S.
                    case JobAllFields.FIELD_JCPELW:
                        currObj.GenerateVendorType4LW = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCUECLA:
                        currObj.UseMinCommAmtForVendorType4LW = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCMLECA:
                        currObj.MinCommAmtForVendorType4LW = (double)value;
                        break;
                    case JobAllFields.FIELD_JCMLWEA:
                        currObj.MinVendorType4LWAmt = (double)value;
                        break;
                    case JobAllFields.FIELD_JCRECR:
                        currObj.ReqVendorType4CertReps = (bool)value;
                        break;
                    case JobAllFields.FIELD_JCREMA:
                        currObj.ReqVendorType4FinalCompApproval = (bool)value;
                        break;
                    // The (byte) cast requires a boxed System.Byte: (object)(byte)30 sets
                    // LastDayofMonth to 30, while (object)30 throws. No check limits the day to a
                    // month's length.
                    case JobAllFields.FIELD_JCLDOM:
                        currObj.LastDayofMonth = (byte)value;
                        break;
                    // Both through-date fields are short numbers rather than dates; the mapper
                    // does not convert them to or from DateTime.
                    case JobAllFields.FIELD_JCLWCTD:
                        currObj.LWConditionalThruDate = (short)value;
                        break;
                    case JobAllFields.FIELD_JCLWUTD:
                        currObj.LWUncondThruDate = (short)value;
                        break;
                    case JobAllFields.FIELD_JCJUR:
                        currObj.Jurisdiction = (string)value;
                        break;
                    // CertRptWeekEndingDay is a short with no range check, so any Int16 is stored
                    // as given.
                    case JobAllFields.FIELD_JCDWEND:
                        currObj.CertRptWeekEndingDay = (short)value;
                        break;
                    // MasterCmplncTolerance is a double stored unchanged.
                    case JobAllFields.FIELD_JCMCTOL:
                        currObj.MasterCmplncTolerance = (double)value;
                        break;
                    // The customer block is ten string cases, followed by five bill-to and two
                    // second-contact strings; all of them use the same (string) cast, so DBNull
                    // throws in any of them.
                    case JobAllFields.FIELD_JCUST:
                        currObj.Customer = (string)value;
                        break;
                    case JobAllFields.FIELD_JCNAME:
                        currObj.CustomerName = (string)value;
                        break;
                    case JobAllFields.FIELD_JCADDR1:
                        currObj.CustomerAddress1 = (string)value;
                        break;
                    case JobAllFields.FIELD_JCADDR2:
                        currObj.CustomerAddress2 = (string)value;
                        break;
                    case JobAllFields.FIELD_JCCITY:
                        currObj.CustomerCity = (string)value;
                        break;
                    case JobAllFields.FIELD_JCSTATE:
                        currObj.CustomerState = (string)value;
                        break;
                    case JobAllFields.FIELD_JCZIP:
                        currObj.CustomerZIPCode = (string)value;
                        break;
                    case JobAllFields.FIELD_JCCONT1:
                        currObj.CustomerContact1 = (string)value;
                        break;
                    case JobAllFields.FIELD_JCPHN1:
                        currObj.CustomerPhone1 = (string)value;
                        break;
                    case JobAllFields.FIELD_JCFAX:
                        currObj.CustomerFaxNumber = (string)value;
                        break;
                    // Bill-to parts are stored apart from the customer address; Billtocity and
                    // Billtostate keep their lower-case spelling in the property names.
                    case JobAllFields.FIELD_JBADDR1:
                        currObj.BilltoAddress1 = (string)value;
                        break;
                    case JobAllFields.FIELD_JBADDR2:
                        currObj.BilltoAddress2 = (string)value;
                        break;
                    case JobAllFields.FIELD_JBCITY:
                        currObj.Billtocity = (string)value;
                        break;
                    case JobAllFields.FIELD_JBSTATE:
                        currObj.Billtostate = (string)value;
                        break;
                    case JobAllFields.FIELD_JBZIP:
                        currObj.BilltoZIPCode = (string)value;
                        break;
                    case JobAllFields.FIELD_JCCONT2:
                        currObj.CustomerContact2 = (string)value;
                        break;
                    case JobAllFields.FIELD_JCPHN2:
                        currObj.CustomerPhone2 = (string)value;
                        break;
                    // OwnerContractID is text, so a numeric ID must be boxed as a string before it
                    // gets here.
                    case JobAllFields.FIELD_JOWNCNT:
                        currObj.OwnerContractID = (string)value;
                        break;
                    // ContractDate follows the DBNull pattern of the earlier dates; a boxed
                    // DateTime with a time of 09:30 is stored with that time intact, not cut to
                    // midnight.
                    case JobAllFields.FIELD_JCDATE:
                        if (value.GetType() == typeof(DBNull))
                            currObj.ContractDate = null;
                        else
                            currObj.ContractDate = (DateTime?)value;
                        break;
                    // RetainagePercentJRETPCT is separate from RetainagePercentJRTNPCT above; the
                    // two are never reconciled here.
                    case JobAllFields.FIELD_JRETPCT:
                        currObj.RetainagePercentJRETPCT = (double)value;
                        break;
                    case JobAllFields.FIELD_JCTYPE:
                        currObj.ContractType = (string)value;
                        break;
                    // ContractType, Contract and Item are strings stored as given.
                    case JobAllFields.FIELD_JCNT:
                        currObj.Contract = (string)value;
                        break;
                    case JobAllFields.FIELD_JCNI:
                        currObj.Item = (string)value;
                        break;
                    // From here to the receivable balance every case unboxes to double; a boxed
                    // decimal such as 1500.00m throws InvalidCastException, so readers that
                    // produce decimal must convert first.
                    case JobAllFields.FIELD_JOCNT:
                        currObj.OriginalContractAmount = (double)value;
                        break;
                    case JobAllFields.FIELD_JPCNTC:
                        currObj.PotentialContractChangs = (double)value;
                        break;
                    case JobAllFields.FIELD_JPCNTC2:
                        currObj.SubmittedContractChangs = (double)value;
                        break;
                    case JobAllFields.FIELD_JPCNTC3:
                        currObj.VerbalOkayContrctChngs = (double)value;
                        break;
                    case JobAllFields.FIELD_JACNTC:
                        currObj.JTDAprvdContractChgs = (double)value;
                        break;
                    case JobAllFields.FIELD_JRVCNT:
                        // RevisedContractAmount is stored as supplied; the mapper does not compute
                        // it from the original amount plus approved changes, so the two can
                        // disagree if only one is written.
                        currObj.RevisedContractAmount = (double)value;
                        break;
                    // The approved contract change series is written one property per name;
                    // nothing checks that the period amounts relate to the JTD amount in JACNTC.
                    case JobAllFields.FIELD_JYTDACN:
                        currObj.YTDAprvdContractChgs = (double)value;
                        break;
                    case JobAllFields.FIELD_JQTDACN:
                        currObj.QTDAprvdContractChgs = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDACN:
                        currObj.MTDAprvdContractChgs = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMACN:
                        currObj.LMAprvdContractChgs = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMACN:
                        currObj.NMAprvdContractChgs = (double)value;
                        break;
                    // Work billed, retainage held, payments and adjustments each follow the
                    // six-period order, and every case is an independent double assignment.
                    case JobAllFields.FIELD_JJTDWB:
                        currObj.JTDWorkBilled = (double)value;
                        break;
                    case JobAllFields.FIELD_JYTDWB:
                        currObj.YTDWorkBilled = (double)value;
                        break;
                    case JobAllFields.FIELD_JQTDWB:
                        currObj.QTDWorkBilled = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDWB:
                        currObj.MTDWorkBilled = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMWB:
                        currObj.LMWorkBilled = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMWB:
                        currObj.NMWorkBilled = (double)value;
                        break;
                    // RetainageHeld series, unboxed as double; no percentage is applied here, so
                    // the stored amount is exactly what the caller passed.
                    case JobAllFields.FIELD_JJTDRH:
                        currObj.JTDRetainageHeld = (double)value;
                        break;
                    case JobAllFields.FIELD_JYTDRH:
                        currObj.YTDRetainageHeld = (double)value;
                        break;
                    case JobAllFields.FIELD_JQTDRH:
                        currObj.QTDRetainageHeld = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDRH:
                        currObj.MTDRetainageHeld = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMRH:
                        currObj.LMRetainageHeld = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMRH:
                        currObj.NMRetainageHeld = (double)value;
                        break;
                    // Payments series; setting these reduces no balance held elsewhere on the
                    // entity.
                    case JobAllFields.FIELD_JJTDPY:
                        currObj.JTDPayments = (double)value;
                        break;
                    case JobAllFields.FIELD_JYTDPY:
                        currObj.YTDPayments = (double)value;
                        break;
                    case JobAllFields.FIELD_JQTDPY:
                        currObj.QTDPayments = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDPY:
                        currObj.MTDPayments = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMPY:
                        currObj.LMPayments = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMPY:
                        currObj.NMPayments = (double)value;
                        break;
                    // Adjustment series, the last six-period group before the balance.
                    case JobAllFields.FIELD_JJTDADJ:
                        currObj.JTDAdjustment = (double)value;
                        break;
                    case JobAllFields.FIELD_JYTDADJ:
                        currObj.YTDAdjustment = (double)value;
                        break;
                    case JobAllFields.FIELD_JQTDADJ:
                        currObj.QTDAdjustment = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDADJ:
                        currObj.MTDAdjustment = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMADJ:
                        currObj.LMAdjustment = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMADJ:
                        currObj.NMAdjustment = (double)value;
                        break;
                    // JBLBAL fills ReceivableBalance, which is not recalculated here from billed,
                    // retainage or payment amounts.
                    case JobAllFields.FIELD_JBLBAL:
                        currObj.ReceivableBalance = (double)value;
                        break;
                    // LastDraw is a string in a long run of doubles; passing a boxed number throws
                    // InvalidCastException.
                    case JobAllFields.FIELD_JLSTDRR:
                        currObj.LastDraw = (string)value;
                        break;
                    // OrigEstimateFinalized is a bool; the estimates below stay writable whatever
                    // its value, as no case reads it.
                    case JobAllFields.FIELD_JOESTFN:
                        currObj.OrigEstimateFinalized = (bool)value;
                        break;
                    // Estimate amounts; TotalEstimate in the JTEST case is stored as supplied
                    // rather than summed from the original estimate and changes.
                    case JobAllFields.FIELD_JOEST:
                        currObj.OriginalEstimate = (double)value;
                        break;
                    case JobAllFields.FIELD_JPESTC:
                        currObj.PendingEstimateChanges = (double)value;
                        break;
                    case JobAllFields.FIELD_JAESTC:
                        currObj.JTDAprvdEstimateChgs = (double)value;
                        break;
                    case JobAllFields.FIELD_JTEST:
                        currObj.TotalEstimate = (double)value;
                        break;
                    case JobAllFields.FIELD_JYTDAES:
                        currObj.YTDAprvdEstimateChgs = (double)value;
                        break;
                    case JobAllFields.FIELD_JQTDAES:
                        currObj.QTDAprvdEstimateChgs = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDAES:
                        currObj.MTDAprvdEstimateChgs = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMAES:
                        currObj.LMAprvdEstimateChgs = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMAES:
                        currObj.NMAprvdEstimateChgs = (double)value;
                        break;
                    // Commitment amounts, all double; RevisedCommitment is not derived from the
                    // original and approved changes.
                    case JobAllFields.FIELD_JOCOM:
                        currObj.OriginalCommitment = (double)value;
                        break;
                    case JobAllFields.FIELD_JPCOMC:
                        currObj.PendingCommitmentChangs = (double)value;
                        break;
                    case JobAllFields.FIELD_JACOMC:
                        currObj.ApprovedCommitmentChngs = (double)value;
                        break;
                    case JobAllFields.FIELD_JRVCOM:
                        currObj.RevisedCommitment = (double)value;
                        break;
                    case JobAllFields.FIELD_JCOMI:
                        currObj.CommitmentInvoiced = (double)value;
                        break;
                    // Cost series with eight members; the JPTDC and JLPC cases after JNMC write
                    // WTDCost and LWCost, so those two labels pair with differently prefixed
                    // properties.
                    case JobAllFields.FIELD_JJTDC:
                        currObj.JTDCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JYTDC:
                        currObj.YTDCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JQTDC:
                        currObj.QTDCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDC:
                        currObj.MTDCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMC:
                        currObj.LMCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMC:
                        currObj.NMCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JPTDC:
                        currObj.WTDCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JLPC:
                        currObj.LWCost = (double)value;
                        break;
                    // Tax on cost, eight cases matching the cost series in order; each writes a
                    // Taxon property.
                    case JobAllFields.FIELD_JJTDCT:
                        currObj.TaxonJTDCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JYTDCT:
                        currObj.TaxonYTDCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JQTDCT:
                        currObj.TaxonQTDCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDCT:
                        currObj.TaxonMTDCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMCT:
                        currObj.TaxonLMCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMCT:
                        currObj.TaxonNMCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JPTDCT:
                        currObj.TaxonWTDCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JLPCT:
                        currObj.TaxonLWCost = (double)value;
                        break;
                    // Dollars paid series, eight cases in the cost order; JPTDDP writes
                    // WTDDollarsPaid.
                    case JobAllFields.FIELD_JJTDDP:
                        currObj.JTDDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JYTDDP:
                        currObj.YTDDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JQTDDP:
                        currObj.QTDDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDDP:
                        currObj.MTDDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMDP:
                        currObj.LMDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMDP:
                        currObj.NMDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JPTDDP:
                        currObj.WTDDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JLPDP:
                        currObj.LWDollarsPaid = (double)value;
                        break;
                    // Tax on dollars paid; the JPTDDPT case writes the shortened
                    // TaxonWTDDollarsPd, so watch the spelling when adding a matching case in
                    // GetField.
                    case JobAllFields.FIELD_JJTDDPT:
                        currObj.TaxonJTDDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JYTDDPT:
                        currObj.TaxonYTDDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JQTDDPT:
                        currObj.TaxonQTDDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDDPT:
                        currObj.TaxonMTDDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMDPT:
                        currObj.TaxonLMDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMDPT:
                        currObj.TaxonNMDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JPTDDPT:
                        currObj.TaxonWTDDollarsPd = (double)value;
                        break;
                    case JobAllFields.FIELD_JLPDPT:
                        currObj.TaxonLWDollarsPaid = (double)value;
                        break;
                    // TotalTaxAmount is stored as given; nothing here adds up the tax series.
                    case JobAllFields.FIELD_JTXAMT:
                        currObj.TotalTaxAmount = (double)value;
                        break;
                    // Category estimates, eight cases; the two Units properties take doubles like
                    // the amounts, so fractional unit counts are kept.
                    case JobAllFields.FIELD_JTLEST:
                        currObj.TotalLaborEstimate = (double)value;
                        break;
                    case JobAllFields.FIELD_JLUEST:
                        currObj.TotalLaborUnitsEst = (double)value;
                        break;
                    case JobAllFields.FIELD_JTMEST:
                        currObj.TotalMaterialEstimate = (double)value;
                        break;
                    case JobAllFields.FIELD_JTSEST:
                        currObj.TotalSubcontractEst = (double)value;
                        break;
                    case JobAllFields.FIELD_JTEEST:
                        currObj.TotalEquipmentEstimate = (double)value;
                        break;
                    case JobAllFields.FIELD_JEUEST:
                        currObj.TotalEquipmentUnitsEst = (double)value;
                        break;
                    case JobAllFields.FIELD_JTBEST:
                        currObj.TotalOverheadEstimate = (double)value;
                        break;
                    case JobAllFields.FIELD_JTOEST:
                        currObj.TotalOtherEstimate = (double)value;
                        break;
                    // Category commitments, six cases without unit entries.
                    case JobAllFields.FIELD_JTLCOM:
                        currObj.TotalLaborCommitment = (double)value;
                        break;
                    case JobAllFields.FIELD_JTMCOM:
                        currObj.TotalMaterialCommitment = (double)value;
                        break;
                    case JobAllFields.FIELD_JTSCOM:
                        currObj.TotalSubCommitment = (double)value;
                        break;
                    case JobAllFields.FIELD_JTECOM:
                        currObj.TotalEquipmentCommitmnt = (double)value;
                        break;
                    case JobAllFields.FIELD_JTBCOM:
                        currObj.TotalOverheadCommitment = (double)value;
                        break;
                    case JobAllFields.FIELD_JTOCOM:
                        currObj.TotalOtherCommitment = (double)value;
                        break;
                    // Invoiced commitment by category, six cases writing properties with irregular
                    // abbreviations.
                    case JobAllFields.FIELD_JCOMIL:
                        currObj.CommitmentInvoicdLabr = (double)value;
                        break;
                    case JobAllFields.FIELD_JCOMIM:
                        currObj.CommitmentInvcedMatrl = (double)value;
                        break;
                    case JobAllFields.FIELD_JCOMIS:
                        currObj.CommitmentInvoicedSub = (double)value;
                        break;
                    case JobAllFields.FIELD_JCOMIE:
                        currObj.CommitmentInvcdEqpmnt = (double)value;
                        break;
                    case JobAllFields.FIELD_JCOMIB:
                        currObj.CommitmentInvcedOvrhd = (double)value;
                        break;
                    case JobAllFields.FIELD_JCOMIO:
                        currObj.CommitmentInvoicdOthr = (double)value;
                        break;
                    // JJTD category costs, eight cases in the LC, LU, MC, SC, EC, EU, BC, OC
                    // order; the B-coded labels write Overhead properties.
                    case JobAllFields.FIELD_JJTDLC:
                        currObj.JTDLaborCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDLU:
                        currObj.JTDLaborUnits = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDMC:
                        currObj.JTDMaterialCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDSC:
                        currObj.JTDSubcontractCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDEC:
                        currObj.JTDEquipmentCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDEU:
                        currObj.JTDEquipmentUnits = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDBC:
                        currObj.JTDOverheadCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDOC:
                        currObj.JTDOtherCost = (double)value;
                        break;
                    // The JMTD, JLM and JNM category blocks repeat the same eight cases in the
                    // same order.
                    case JobAllFields.FIELD_JMTDLC:
                        currObj.MTDLaborCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDLU:
                        currObj.MTDLaborUnits = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDMC:
                        currObj.MTDMaterialCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDSC:
                        currObj.MTDSubcontractCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDEC:
                        currObj.MTDEquipmentCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDEU:
                        currObj.MTDEquipmentUnits = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDBC:
                        currObj.MTDOverheadCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JMTDOC:
                        currObj.MTDOtherCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMLC:
                        currObj.LMLaborCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMLU:
                        currObj.LMLaborUnits = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMMC:
                        currObj.LMMaterialCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMSC:
                        currObj.LMSubcontractCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMEC:
                        currObj.LMEquipmentCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMEU:
                        currObj.LMEquipmentUnits = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMBC:
                        currObj.LMOverheadCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JLMOC:
                        currObj.LMOtherCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMLC:
                        currObj.NMLaborCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMLU:
                        currObj.NMLaborUnits = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMMC:
                        currObj.NMMaterialCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMSC:
                        currObj.NMSubcontractCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMEC:
                        currObj.NMEquipmentCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMEU:
                        currObj.NMEquipmentUnits = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMBC:
                        currObj.NMOverheadCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JNMOC:
                        currObj.NMOtherCost = (double)value;
                        break;
                    // The JPTD category block has four cases and writes WTD-named properties,
                    // matching the four JPTD names in GetFields.
                    case JobAllFields.FIELD_JPTDLC:
                        currObj.WTDLaborCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JPTDLU:
                        currObj.WTDLaborUnits = (double)value;
                        break;
                    case JobAllFields.FIELD_JPTDEC:
                        currObj.WTDEquipmentCost = (double)value;
                        break;
                    case JobAllFields.FIELD_JPTDEU:
                        currObj.WTDEquipmentUnits = (double)value;
                        break;
                    // JTD paid amounts by category, six cases; JJTDEDP writes
                    // JTDEquipmentDollarsPd with its shortened ending.
                    case JobAllFields.FIELD_JJTDLDP:
                        currObj.JTDLaborDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDMDP:
                        currObj.JTDMaterialDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDSDP:
                        currObj.JTDSubDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDEDP:
                        currObj.JTDEquipmentDollarsPd = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDBDP:
                        currObj.JTDOverheadDollarsPaid = (double)value;
                        break;
                    case JobAllFields.FIELD_JJTDODP:
                        currObj.JTDOtherDollarsPaid = (double)value;
                        break;
                    // DateofLastReport uses the DBNull pattern; the blank line before its break
                    // does not change how it behaves.
                    case JobAllFields.FIELD_JLRDATE:
                        if (value.GetType() == typeof(DBNull))
                            currObj.DateofLastReport = null;
                        else
                            currObj.DateofLastReport = (DateTime?)value;

                        break;
                    // PercentComplete is stored with no range check; 1.25 and 125 are both
                    // accepted, so the scale is set by the data.
                    case JobAllFields.FIELD_JPCTCP:
                        currObj.PercentComplete = (double)value;
                        break;
                    // Numbered amount slots: three MscAmt, six MscCCAmt and four MscCatAmt cases,
                    // each an independent double.
                    case JobAllFields.FIELD_JJFAM1:
                        currObj.MscAmt1 = (double)value;
                        break;
                    case JobAllFields.FIELD_JJFAM2:
                        currObj.MscAmt2 = (double)value;
                        break;
                    case JobAllFields.FIELD_JJFAM3:
                        currObj.MscAmt3 = (double)value;
                        break;
                    case JobAllFields.FIELD_JPFAM1:
                        currObj.MscCCAmt1 = (double)value;
                        break;
                    case JobAllFields.FIELD_JPFAM2:
                        currObj.MscCCAmt2 = (double)value;
                        break;
                    case JobAllFields.FIELD_JPFAM3:
                        currObj.MscCCAmt3 = (double)value;
                        break;
                    case JobAllFields.FIELD_JPFAM4:
                        currObj.MscCCAmt4 = (double)value;
                        break;
                    case JobAllFields.FIELD_JPFAM5:
                        currObj.MscCCAmt5 = (double)value;
                        break;
                    case JobAllFields.FIELD_JPFAM6:
                        currObj.MscCCAmt6 = (double)value;
                        break;
                    case JobAllFields.FIELD_JCFAM1:
                        currObj.MscCatAmt1 = (double)value;
                        break;
                    case JobAllFields.FIELD_JCFAM2:
                        currObj.MscCatAmt2 = (double)value;
                        break;
                    case JobAllFields.FIELD_JCFAM3:
                        currObj.MscCatAmt3 = (double)value;
                        break;
                    case JobAllFields.FIELD_JCFAM4:
                        currObj.MscCatAmt4 = (double)value;
                        break;
                    // CustomTotal1 to CustomTotal6 are doubles; setting them does not touch
                    // LastCustomTotalUpdate, which changes only through its own JFRMDTE case.
                    case JobAllFields.FIELD_JFRMT1:
                        currObj.CustomTotal1 = (double)value;
                        break;
                    case JobAllFields.FIELD_JFRMT2:
                        currObj.CustomTotal2 = (double)value;
                        break;
                    case JobAllFields.FIELD_JFRMT3:
                        currObj.CustomTotal3 = (double)value;
                        break;
                    case JobAllFields.FIELD_JFRMT4:
                        currObj.CustomTotal4 = (double)value;
                        break;
                    case JobAllFields.FIELD_JFRMT5:
                        currObj.CustomTotal5 = (double)value;
                        break;
                    case JobAllFields.FIELD_JFRMT6:
                        currObj.CustomTotal6 = (double)value;
                        break;
                    // LastCustomTotalUpdate is the last nullable date; the X-coded section after
                    // it has no date cases.
                    case JobAllFields.FIELD_JFRMDTE:
                        if (value.GetType() == typeof(DBNull))
                            currObj.LastCustomTotalUpdate = null;
                        else
                            currObj.LastCustomTotalUpdate = (DateTime?)value;
                        break;
					// Start of the X-coded section: every case up to JFRMTX6 unboxes to double, so
					// the whole range needs boxed System.Double values.
					case JobAllFields.FIELD_JXOCNT:
                        currObj.ExtrasOrigContractAmnt = (double)value;
                        break;
					case JobAllFields.FIELD_JXPCNTC:
                        currObj.ExtrsPotntlCntrctChngs = (double)value;
                        break;
					case JobAllFields.FIELD_JXPCNT2:
                        currObj.ExtrsSbmttdCntrctChngs = (double)value;
                        break;
					case JobAllFields.FIELD_JXPCNT3:
                        currObj.ExtrsVrblOkyCntrctChn = (double)value;
                        break;
					case JobAllFields.FIELD_JXACNTC:
                        currObj.ExtrsJTDAprvdCntrcChg = (double)value;
                        break;
					case JobAllFields.FIELD_JXRVCNT:
                        currObj.ExtrasRevisedCntrctAmt = (double)value;
                        break;
					case JobAllFields.FIELD_JXYTDAC:
                        currObj.ExtrsYTDAprvdCntrcChg = (double)value;
                        break;
					case JobAllFields.FIELD_JXQTDAC:
                        currObj.ExtrsQTDAprvdCntrcChg = (double)value;
                        break;
					case JobAllFields.FIELD_JXMTDAC:
                        currObj.ExtrsMTDAprvdCntrcChg = (double)value;
                        break;
					case JobAllFields.FIELD_JXLMAC:
                        currObj.ExtrsLMAprvdCntrcChgs = (double)value;
                        break;
					case JobAllFields.FIELD_JXNMAC:
                        currObj.ExtrsNMAprvdCntrcChgs = (double)value;
                        break;
					// X-coded work billed, retainage, payment and adjustment series keep the
					// six-period order of the base block.
					case JobAllFields.FIELD_JXJTDWB:
                        currObj.ExtrasJTDWorkBilled = (double)value;
                        break;
					case JobAllFields.FIELD_JXYTDWB:
                        currObj.ExtrasYTDWorkBilled = (double)value;
                        break;
					case JobAllFields.FIELD_JXQTDWB:
                        currObj.ExtrasQTDWorkBilled = (double)value;
                        break;
					case JobAllFields.FIELD_JXMTDWB:
                        currObj.ExtrasMTDWorkBilled = (double)value;
                        break;
					case JobAllFields.FIELD_JXLMWB:
                        currObj.ExtrasLMWorkBilled = (double)value;
                        break;
					case JobAllFields.FIELD_JXNMWB:
                        currObj.ExtrasNMWorkBilled = (double)value;
                        break;
					case JobAllFields.FIELD_JXJTDRH:
                        currObj.ExtrasJTDRetainageHeld = (double)value;
                        break;
					case JobAllFields.FIELD_JXYTDRH:
                        currObj.ExtrasYTDRetainageHeld = (double)value;
                        break;
					case JobAllFields.FIELD_JXQTDRH:
                        currObj.ExtrasQTDRetainageHeld = (double)value;
                        break;
					case JobAllFields.FIELD_JXMTDRH:
                        currObj.ExtrasMTDRetainageHeld = (double)value;
                        break;
					case JobAllFields.FIELD_JXLMRH:
                        currObj.ExtrasLMRetainageHeld = (double)value;
                        break;
					case JobAllFields.FIELD_JXNMRH:
                        currObj.ExtrasNMRetainageHeld = (double)value;
                        break;
					case JobAllFields.FIELD_JXJTDPY:
                        currObj.ExtrasJTDPayments = (double)value;
                        break;
					case JobAllFields.FIELD_JXYTDPY:
                        currObj.ExtrasYTDPayments = (double)value;
                        break;
					case JobAllFields.FIELD_JXQTDPY:
                        currObj.ExtrasQTDPayments = (double)value;
                        break;
					case JobAllFields.FIELD_JXMTDPY:
                        currObj.ExtrasMTDPayments = (double)value;
                        break;
					case JobAllFields.FIELD_JXLMPY:
                        currObj.ExtrasLMPayments = (double)value;
                        break;
					case JobAllFields.FIELD_JXNMPY:
                        currObj.ExtrasNMPayments = (double)value;
                        break;
					case JobAllFields.FIELD_JXJTDAD:
                        currObj.ExtrasJTDAdjustment = (double)value;
                        break;
					case JobAllFields.FIELD_JXYTDAD:
                        currObj.ExtrasYTDAdjustment = (double)value;
                        break;
					case JobAllFields.FIELD_JXQTDAD:
                        currObj.ExtrasQTDAdjustment = (double)value;
                        break;
					case JobAllFields.FIELD_JXMTDAD:
                        currObj.ExtrasMTDAdjustment = (double)value;
                        break;
					case JobAllFields.FIELD_JXLMAD:
                        currObj.ExtrasLMAdjustment = (double)value;
                        break;
					case JobAllFields.FIELD_JXNMAD:
                        currObj.ExtrasNMAdjustment = (double)value;
                        break;
					// ExtrasBillingBalance is the X-coded counterpart of ReceivableBalance even
					// though the names differ; it is stored as given.
					case JobAllFields.FIELD_JXBLBAL:
                        currObj.ExtrasBillingBalance = (double)value;
                        break;
					// X-coded estimates: the JAX labels write the approved-change properties, and
					// JTXEST writes ExtrasTotalEstimate.
					case JobAllFields.FIELD_JOXEST:
                        currObj.ExtrasOriginalEstimate = (double)value;
                        break;
					case JobAllFields.FIELD_JPXEST:
                        currObj.ExtrasPndngEstimatChgs = (double)value;
                        break;
					case JobAllFields.FIELD_JAXEST:
                        currObj.ExtrasJTDAprvdEstChgs = (double)value;
                        break;
					case JobAllFields.FIELD_JTXEST:
                        currObj.ExtrasTotalEstimate = (double)value;
                        break;
					case JobAllFields.FIELD_JAXYTDE:
                        currObj.ExtrasYTDAprvdEstChgs = (double)value;
                        break;
					case JobAllFields.FIELD_JAXQTDE:
                        currObj.ExtrasQTDAprvdEstChgs = (double)value;
                        break;
					case JobAllFields.FIELD_JAXMTDE:
                        currObj.ExtrasMTDAprvdEstChgs = (double)value;
                        break;
					case JobAllFields.FIELD_JAXLME:
                        currObj.ExtrasLMAprvdEstChgs = (double)value;
                        break;
					case JobAllFields.FIELD_JAXNME:
                        currObj.ExtrasNMAprvdEstChgs = (double)value;
                        break;
					// X-coded commitments use Extra or Extr in their property names rather than
					// Extras; copy the spelling from the entity when editing.
					case JobAllFields.FIELD_JOXCOM:
                        currObj.ExtraOriginalCommitment = (double)value;
                        break;
					case JobAllFields.FIELD_JPXCOM:
                        currObj.ExtrPndngCommtmntChngs = (double)value;
                        break;
					case JobAllFields.FIELD_JAXCOM:
                        currObj.ExtrApprvdCommtmntChng = (double)value;
                        break;
					case JobAllFields.FIELD_JRVXCOM:
                        currObj.ExtraRevisedCommitment = (double)value;
                        break;
					case JobAllFields.FIELD_JCOMXI:
                        currObj.ExtraCommitmentInvoiced = (double)value;
                        break;
					// The X-coded cost series has eight cases like the base one; JMTDXC writes
					// ExtrasMTDCst, with Cst in place of Cost.
					case JobAllFields.FIELD_JJTDXC:
                        currObj.ExtrasJTDCost = (double)value;
                        break;
					case JobAllFields.FIELD_JYTDXC:
                        currObj.ExtrasYTDCost = (double)value;
                        break;
					case JobAllFields.FIELD_JQTDXC:
                        currObj.ExtrasQTDCost = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXC:
                        currObj.ExtrasMTDCst = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXC:
                        currObj.ExtrasLMCost = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXC:
                        currObj.ExtrasNMCost = (double)value;
                        break;
					case JobAllFields.FIELD_JPTDXC:
                        currObj.ExtrasWTDCost = (double)value;
                        break;
					case JobAllFields.FIELD_JLPXC:
                        currObj.ExtrasLWCost = (double)value;
                        break;
					// Tax on X-coded cost, eight cases; JMTDXCT writes TaxonExtrasMTDCst, again
					// with the short Cst.
					case JobAllFields.FIELD_JJTDXCT:
                        currObj.TaxonExtrasJTDCost = (double)value;
                        break;
					case JobAllFields.FIELD_JYTDXCT:
                        currObj.TaxonExtrasYTDCost = (double)value;
                        break;
					case JobAllFields.FIELD_JQTDXCT:
                        currObj.TaxonExtrasQTDCost = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXCT:
                        currObj.TaxonExtrasMTDCst = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXCT:
                        currObj.TaxonExtrasLMCost = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXCT:
                        currObj.TaxonExtrasNMCost = (double)value;
                        break;
					case JobAllFields.FIELD_JPTDXCT:
                        currObj.TaxonExtrasWTDCost = (double)value;
                        break;
					case JobAllFields.FIELD_JLPXCT:
                        currObj.TaxonExtrasLWCost = (double)value;
                        break;
					// X-coded dollars paid, eight cases in the usual order.
					case JobAllFields.FIELD_JJTDXDP:
                        currObj.ExtrasJTDDollarsPaid = (double)value;
                        break;
					case JobAllFields.FIELD_JYTDXDP:
                        currObj.ExtrasYTDDollarsPaid = (double)value;
                        break;
					case JobAllFields.FIELD_JQTDXDP:
                        currObj.ExtrasQTDDollarsPaid = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXDP:
                        currObj.ExtrasMTDDollarsPaid = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXDP:
                        currObj.ExtrasLMDollarsPaid = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXDP:
                        currObj.ExtrasNMDollarsPaid = (double)value;
                        break;
					case JobAllFields.FIELD_JPTDXDP:
                        currObj.ExtrasWTDDollarsPaid = (double)value;
                        break;
					case JobAllFields.FIELD_JLPXDP:
                        currObj.ExtrasLWDollarsPaid = (double)value;
                        break;
					// Tax on X-coded dollars paid: six cases write TaxExtras properties while
					// JPTDXDT and JLPXDPT write TaxonExtrasWTDDP and TaxonExtrasLWDP, so two
					// naming patterns share one series.
					case JobAllFields.FIELD_JJTDXDT:
                        currObj.TaxExtrasJTDDollrsPd = (double)value;
                        break;
					case JobAllFields.FIELD_JYTDXDT:
                        currObj.TaxExtrasYTDDollrsPd = (double)value;
                        break;
					case JobAllFields.FIELD_JQTDXDT:
                        currObj.TaxExtrasQTDDollrsPd = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXDT:
                        currObj.TaxExtrasMTDDollrsPd = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXDPT:
                        currObj.TaxExtrasLMDollrsPd = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXDPT:
                        currObj.TaxExtrasNMDollrsPd = (double)value;
                        break;
					case JobAllFields.FIELD_JPTDXDT:
                        currObj.TaxonExtrasWTDDP = (double)value;
                        break;
					case JobAllFields.FIELD_JLPXDPT:
                        currObj.TaxonExtrasLWDP = (double)value;
                        break;
					// ExtrasTotalTaxAmount is stored as given and not summed from the series
					// above.
					case JobAllFields.FIELD_JTXXAMT:
                        currObj.ExtrasTotalTaxAmount = (double)value;
                        break;
					case JobAllFields.FIELD_JTXLEST:
                        currObj.ExtrasTotalLaborEstimt = (double)value;
                        break;
					// JAXLUES and, further down, JAXEUES write the X-coded unit estimates as
					// doubles, placed between the JTX amount cases.
					case JobAllFields.FIELD_JAXLUES:
                        currObj.ExtrasTotlLabrUntsEst = (double)value;
                        break;
					case JobAllFields.FIELD_JTXMEST:
                        currObj.ExtrasTotalMaterialEst = (double)value;
                        break;
					case JobAllFields.FIELD_JTXSEST:
                        currObj.ExtraTotalSubEstimate = (double)value;
                        break;
					case JobAllFields.FIELD_JTXEEST:
                        currObj.ExtraTotalEqpmentEstmt = (double)value;
                        break;
					case JobAllFields.FIELD_JAXEUES:
                        currObj.ExtrTotlEqpmntUntsEst = (double)value;
                        break;
					case JobAllFields.FIELD_JTXBEST:
                        currObj.ExtraTotalOverheadEst = (double)value;
                        break;
					case JobAllFields.FIELD_JTXOEST:
                        currObj.ExtraTotalOtherEstimat = (double)value;
                        break;
					// X-coded category commitments, six cases with heavily abbreviated property
					// names.
					case JobAllFields.FIELD_JTXLCOM:
                        currObj.ExtraTotalLabrCommtmnt = (double)value;
                        break;
					case JobAllFields.FIELD_JTXMCOM:
                        currObj.ExtraTotalMatCommitmnt = (double)value;
                        break;
					case JobAllFields.FIELD_JTXSCOM:
                        currObj.ExtraTotalSubCommitmnt = (double)value;
                        break;
					case JobAllFields.FIELD_JTXECOM:
                        currObj.ExtrTotlEqpmntCommtmnt = (double)value;
                        break;
					case JobAllFields.FIELD_JTXBCOM:
                        currObj.ExtraTotlOvrhdCommtmnt = (double)value;
                        break;
					case JobAllFields.FIELD_JTXOCOM:
                        currObj.ExtraTotalOthrCommtmnt = (double)value;
                        break;
					// X-coded invoiced commitments by category, six cases with labels running
					// JCOMXIL to JCOMXIO.
					case JobAllFields.FIELD_JCOMXIL:
                        currObj.ExtraCommtmntInvLabr = (double)value;
                        break;
					case JobAllFields.FIELD_JCOMXIM:
                        currObj.ExtrCommtmntInvMatrl = (double)value;
                        break;
					case JobAllFields.FIELD_JCOMXIS:
                        currObj.ExtraCommitmntInvSub = (double)value;
                        break;
					case JobAllFields.FIELD_JCOMXIE:
                        currObj.ExtrCommtmntInvEqpmn = (double)value;
                        break;
					case JobAllFields.FIELD_JCOMXIB:
                        currObj.ExtrCommtmntInvOvrhd = (double)value;
                        break;
					case JobAllFields.FIELD_JCOMXIO:
                        currObj.ExtraCommtmntInvOthr = (double)value;
                        break;
					// X-coded category costs for JJTDX, JMTDX, JLMX and JNMX, eight cases each,
					// followed by a four-case JPTDX block.
					case JobAllFields.FIELD_JJTDXLC:
                        currObj.ExtrasJTDLaborCost = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXLU:
                        currObj.ExtrasJTDLaborUnits = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXMC:
                        currObj.ExtrasJTDMaterialCost = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXSC:
                        currObj.ExtrasJTDSubCost = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXEC:
                        currObj.ExtrasJTDEquipmentCost = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXEU:
                        currObj.ExtrasJTDEquipmentUnts = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXBC:
                        currObj.ExtrasJTDOverheadCost = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXOC:
                        currObj.ExtrasJTDOtherCost = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXLC:
                        currObj.ExtrasMTDLaborCost = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXLU:
                        currObj.ExtrasMTDLaborUnits = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXMC:
                        currObj.ExtrasMTDMaterialCost = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXSC:
                        currObj.ExtrasMTDSubCost = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXEC:
                        currObj.ExtrasMTDEquipmentCost = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXEU:
                        currObj.ExtrasMTDEquipmentUnts = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXBC:
                        currObj.ExtrasMTDOverheadCost = (double)value;
                        break;
					case JobAllFields.FIELD_JMTDXOC:
                        currObj.ExtrasMTDOtherCost = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXLC:
                        currObj.ExtrasLMLaborCost = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXLU:
                        currObj.ExtrasLMLaborUnits = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXMC:
                        currObj.ExtrasLMMaterialCost = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXSC:
                        currObj.ExtrasLMSubCost = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXEC:
                        currObj.ExtrasLMEquipmentCost = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXEU:
                        currObj.ExtrasLMEquipmentUnits = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXBC:
                        currObj.ExtrasLMOverheadCost = (double)value;
                        break;
					case JobAllFields.FIELD_JLMXOC:
                        currObj.ExtrasLMOtherCost = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXLC:
                        currObj.ExtrasNMLaborCost = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXLU:
                        currObj.ExtrasNMLaborUnits = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXMC:
                        currObj.ExtrasNMMaterialCost = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXSC:
                        currObj.ExtrasNMSubCost = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXEC:
                        currObj.ExtrasNMEquipmentCost = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXEU:
                        currObj.ExtrasNMEquipmentUnits = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXBC:
                        currObj.ExtrasNMOverheadCost = (double)value;
                        break;
					case JobAllFields.FIELD_JNMXOC:
                        currObj.ExtrasNMOtherCost = (double)value;
                        break;
					// The JPTDX block writes ExtrasWTD properties for labor and equipment only.
					case JobAllFields.FIELD_JPTDXLC:
                        currObj.ExtrasWTDLaborCost = (double)value;
                        break;
					case JobAllFields.FIELD_JPTDXLU:
                        currObj.ExtrasWTDLaborUnits = (double)value;
                        break;
					case JobAllFields.FIELD_JPTDXEC:
                        currObj.ExtrasWTDEquipmentCost = (double)value;
                        break;
					case JobAllFields.FIELD_JPTDXEU:
                        currObj.ExtrasWTDEquipmentUnts = (double)value;
                        break;
					// X-coded JTD paid by category, six cases; JJTDXED writes
					// ExtrsJTDEqpmntDllrsPd, which drops letters from Extras.
					case JobAllFields.FIELD_JJTDXLD:
                        currObj.ExtrasJTDLaborDllrsPd = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXMD:
                        currObj.ExtrasJTDMatDllrsPaid = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXSD:
                        currObj.ExtrasJTDSubDllrsPaid = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXED:
                        currObj.ExtrsJTDEqpmntDllrsPd = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXBD:
                        currObj.ExtrasJTDOvrhdDllrsPd = (double)value;
                        break;
					case JobAllFields.FIELD_JJTDXOD:
                        currObj.ExtrasJTDOtherDllrsPd = (double)value;
                        break;
					// X-coded amount slots: three ExtrasMscAmt, six ExtrasMscCCAmt and four
					// ExtrasMscCatAmt cases.
					case JobAllFields.FIELD_JXEFA1:
                        currObj.ExtrasMscAmt1 = (double)value;
                        break;
					case JobAllFields.FIELD_JXEFA2:
                        currObj.ExtrasMscAmt2 = (double)value;
                        break;
					case JobAllFields.FIELD_JXEFA3:
                        currObj.ExtrasMscAmt3 = (double)value;
                        break;
					case JobAllFields.FIELD_JXPFA1:
                        currObj.ExtrasMscCCAmt1 = (double)value;
                        break;
					case JobAllFields.FIELD_JXPFA2:
                        currObj.ExtrasMscCCAmt2 = (double)value;
                        break;
					case JobAllFields.FIELD_JXPFA3:
                        currObj.ExtrasMscCCAmt3 = (double)value;
                        break;
					case JobAllFields.FIELD_JXPFA4:
                        currObj.ExtrasMscCCAmt4 = (double)value;
                        break;
					case JobAllFields.FIELD_JXPFA5:
                        currObj.ExtrasMscCCAmt5 = (double)value;
                        break;
					case JobAllFields.FIELD_JXPFA6:
                        currObj.ExtrasMscCCAmt6 = (double)value;
                        break;
					case JobAllFields.FIELD_JXCFA1:
                        currObj.ExtrasMscCatAmt1 = (double)value;
                        break;
					case JobAllFields.FIELD_JXCFA2:
                        currObj.ExtrasMscCatAmt2 = (double)value;
                        break;
					case JobAllFields.FIELD_JXCFA3:
                        currObj.ExtrasMscCatAmt3 = (double)value;
                        break;
					case JobAllFields.FIELD_JXCFA4:
                        currObj.ExtrasMscCatAmt4 = (double)value;
                        break;
					// X-coded custom totals, six doubles with no date beside them.
					case JobAllFields.FIELD_JFRMTX1:
                        currObj.ExtrasCustomTotal1 = (double)value;
                        break;
					case JobAllFields.FIELD_JFRMTX2:
                        currObj.ExtrasCustomTotal2 = (double)value;
                        break;
					case JobAllFields.FIELD_JFRMTX3:
                        currObj.ExtrasCustomTotal3 = (double)value;
                        break;
					case JobAllFields.FIELD_JFRMTX4:
                        currObj.ExtrasCustomTotal4 = (double)value;
                        break;
					case JobAllFields.FIELD_JFRMTX5:
                        currObj.ExtrasCustomTotal5 = (double)value;
                        break;
					case JobAllFields.FIELD_JFRMTX6:
                        currObj.ExtrasCustomTotal6 = (double)value;
                        break;
					// OperatorStamp is a string stored as given.
					case JobAllFields.FIELD_JOSTAMP:
                        currObj.OperatorStamp = (string)value;
                        break;
					// JDSTAMP and JTSTAMP share DateTimeStamp: this case takes year, month and day
					// from value and keeps hour, minute and second from the current stamp. Because
					// each case keeps the other half, the two can arrive in either order and the
					// stamp ends up whole.
					case JobAllFields.FIELD_JDSTAMP:
                        // Unboxes to non-nullable DateTime, so DBNull.Value throws
                        // InvalidCastException here, unlike the nullable date cases above.
                        DateTime tempJDSTAMP1 = (DateTime)value;
                        // Milliseconds are not carried over, and the new value has
                        // DateTimeKind.Unspecified. For example, a stamp at 08:15:20 on one day
                        // and a value at 23:59:59 on another day give the value's day at 08:15:20;
                        // only the date part of value matters.
                        currObj.DateTimeStamp = new DateTime(tempJDSTAMP1.Year, tempJDSTAMP1.Month, tempJDSTAMP1.Day, currObj.DateTimeStamp.Hour, currObj.DateTimeStamp.Minute, currObj.DateTimeStamp.Second);
                        break;
					// Mirror of JDSTAMP: hour, minute and second come from value, while year,
					// month and day come from the current stamp.
					case JobAllFields.FIELD_JTSTAMP:
						// Also a non-nullable unbox, so only a boxed DateTime is accepted; the
						// date part of this value is discarded.
						DateTime tempJTSTAMP2 = (DateTime)value;
                        // For example, a stamp on day D at 08:15:20 and a value at 14:30:45 give
                        // day D at 14:30:45. If JTSTAMP is set first on a fresh entity, the date
                        // is whatever DateTimeStamp held before, until JDSTAMP replaces it.
                        currObj.DateTimeStamp = new DateTime(currObj.DateTimeStamp.Year, currObj.DateTimeStamp.Month, currObj.DateTimeStamp.Day, tempJTSTAMP2.Hour, tempJTSTAMP2.Minute, tempJTSTAMP2.Second);
                        break;
				}
			}
		}

		/// <summary>
		/// Gets the value of a field value.
		/// </summary>
		/// <param name="dataObject">The data object.</param>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns></returns>
		public object GetField(object dataObject, string fieldName)
		{
			// Same guard as SetField: for a null or foreign object the switch is skipped and null
			// comes back.
			JobAllFields currObj = dataObject as JobAllFields;
			// Starts as null, so any name without a case, including null or a differently cased
			// name, returns null; a caller cannot tell that apart from a text field that is itself
			// null.
			object retVal = null;
			if ( currObj != null )
			{
                // Each case boxes the property value as object. No conversion to database types
                // happens here, so the caller receives the entity's own types, and empty values
                // come back as null rather than DBNull.
                switch (fieldName)
                {
                    // The key is read like any other string; GetField does not check that it is
                    // set.
                    case JobAllFields.KEY_JOB:
                        retVal = currObj.Job;
                        break;
                    case JobAllFields.FIELD_JDESC:
                        retVal = currObj.Description;
                        break;
                    case JobAllFields.FIELD_JADDR1:
                        retVal = currObj.Address1;
                        break;
                    case JobAllFields.FIELD_JADDR2:
                        retVal = currObj.Address2;
                        break;
                    case JobAllFields.FIELD_JCITY:
                        retVal = currObj.City;
                        break;
                    case JobAllFields.FIELD_JSTATE:
                        retVal = currObj.State;
                        break;
                    case JobAllFields.FIELD_JZIP:
                        retVal = currObj.ZIPCode;
                        break;
                    case JobAllFields.FIELD_JTYPE:
                        retVal = currObj.Type;
                        break;
                    // For this value to go back through SetField it must reach SetField as a boxed
                    // uint, whatever the caller does with it in between.
                    case JobAllFields.FIELD_JSIZE:
                        retVal = currObj.Size;
                        break;
                    case JobAllFields.FIELD_JUDESC:
                        retVal = currObj.UnitDescription;
                        break;
                    case JobAllFields.FIELD_JSECID:
                        retVal = currObj.SecurityID;
                        break;
                    case JobAllFields.FIELD_JSPHN:
                        retVal = currObj.SitePhoneNumber;
                        break;
                    case JobAllFields.FIELD_JFPHN:
                        retVal = currObj.FaxPhoneNumber;
                        break;
                    case JobAllFields.FIELD_JPHN:
                        retVal = currObj.MiscPhoneNumber;
                        break;
                    case JobAllFields.FIELD_JPRJMGR:
                        retVal = currObj.ProjectManager;
                        break;
                    case JobAllFields.FIELD_JTITL1:
                        retVal = currObj.MiscTitle1;
                        break;
                    case JobAllFields.FIELD_JTITL2:
                        retVal = currObj.MiscTitle2;
                        break;
                    case JobAllFields.FIELD_JTITL3:
                        retVal = currObj.MiscTitle3;
                        break;
                    case JobAllFields.FIELD_JTITL4:
                        retVal = currObj.MiscTitle4;
                        break;
                    case JobAllFields.FIELD_JPMEML:
                        retVal = currObj.ProjectManagerEmail;
                        break;
                    case JobAllFields.FIELD_JSPEML:
                        retVal = currObj.SuperintendentEmail;
                        break;
                    case JobAllFields.FIELD_JORDER1:
                        retVal = currObj.UserDefKey1;
                        break;
                    case JobAllFields.FIELD_JORDER2:
                        retVal = currObj.UserDefKey2;
                        break;
                    // Status and the other short-coded fields come back boxed from the entity;
                    // writing them back through SetField needs a boxed Int16 again.
                    case JobAllFields.FIELD_JSTATUS:
                        retVal = currObj.Status;
                        break;
                    case JobAllFields.FIELD_JCOMETH:
                        retVal = currObj.UsePJChangeManagement;
                        break;
                    case JobAllFields.FIELD_JEXTRAS:
                        retVal = currObj.Extras;
                        break;
                    // For the nullable dates, an empty value boxes to a null reference, not
                    // DBNull.Value. Feeding that null straight back into SetField fails at
                    // value.GetType(), so a caller copying fields between objects must turn null
                    // into DBNull.Value first.
                    case JobAllFields.FIELD_JESTSD:
                        retVal = currObj.EstimatedStartDate;
                        break;
                    case JobAllFields.FIELD_JESTCD:
                        retVal = currObj.EstimatedCompDate;
                        break;
                    case JobAllFields.FIELD_JREVSD:
                        retVal = currObj.RevisedStartDate;
                        break;
                    case JobAllFields.FIELD_JREVCD:
                        retVal = currObj.RevisedCompDate;
                        break;
                    case JobAllFields.FIELD_JACTSD:
                        retVal = currObj.ActualStartDate;
                        break;
                    case JobAllFields.FIELD_JACTCD:
                        retVal = currObj.ActualCompleteDate;
                        break;
                    case JobAllFields.FIELD_JLCUPD:
                        retVal = currObj.LastCostUpdate;
                        break;
                    // Checklist flags come back boxed; the twelve cases read independent
                    // properties.
                    case JobAllFields.FIELD_JCLST1:
                        retVal = currObj.Checklist1;
                        break;
                    case JobAllFields.FIELD_JCLST2:
                        retVal = currObj.Checklist2;
                        break;
                    case JobAllFields.FIELD_JCLST3:
                        retVal = currObj.Checklist3;
                        break;
                    case JobAllFields.FIELD_JCLST4:
                        retVal = currObj.Checklist4;
                        break;
                    case JobAllFields.FIELD_JCLST5:
                        retVal = currObj.Checklist5;
                        break;
                    case JobAllFields.FIELD_JCLST6:
                        retVal = currObj.Checklist6;
                        break;
                    case JobAllFields.FIELD_JCLST7:
                        retVal = currObj.Checklist7;
                        break;
                    case JobAllFields.FIELD_JCLST8:
                        retVal = currObj.Checklist8;
                        break;
                    case JobAllFields.FIELD_JCLST9:
                        retVal = currObj.Checklist9;
                        break;
                    case JobAllFields.FIELD_JCLST10:
                        retVal = currObj.Checklist10;
                        break;
                    case JobAllFields.FIELD_JCLST11:
                        retVal = currObj.Checklist11;
                        break;
                    case JobAllFields.FIELD_JCLST12:
                        retVal = currObj.Checklist12;
                        break;
                    case JobAllFields.FIELD_JARCUST:
                        retVal = currObj.ARCustomer;
                        break;
                    case JobAllFields.FIELD_JARTGRP:
                        retVal = currObj.JobTaxGroup;
                        break;
                    // Billing method and level are read back as stored; no code is turned into
                    // text.
                    case JobAllFields.FIELD_JBMETH:
                        retVal = currObj.BillingMethod;
                        break;
                    case JobAllFields.FIELD_JBLEVEL:
                        retVal = currObj.BillingLevel;
                        break;
                    case JobAllFields.FIELD_JREVACT:
                        // The two revenue account properties are returned under their own column
                        // codes, JREVACT here and JREVACC further down.
                        retVal = currObj.RevenueAccountJREVACT;
                        break;
                    case JobAllFields.FIELD_JRTNPCT:
                        retVal = currObj.RetainagePercentJRTNPCT;
                        break;
                    case JobAllFields.FIELD_JEXFC:
                        retVal = currObj.ExemptfromFinanceCharg;
                        break;
                    case JobAllFields.FIELD_JFCTYPE:
                        retVal = currObj.FinanceChargeType;
                        break;
                    case JobAllFields.FIELD_JFCPCNT:
                        retVal = currObj.FinanceChargePercentage;
                        break;
                    case JobAllFields.FIELD_JFCFLAT:
                        retVal = currObj.FinanceChargeFlatRate;
                        break;
                    case JobAllFields.FIELD_JSCOPE:
                        retVal = currObj.ScopeofWork;
                        break;
                    case JobAllFields.FIELD_JCERT:
                        retVal = currObj.DailyEntryControl;
                        break;
                    case JobAllFields.FIELD_JWCGRP:
                        retVal = currObj.WorkersCompGroup;
                        break;
                    case JobAllFields.FIELD_JPRBANK:
                        retVal = currObj.PRBankAccount;
                        break;
                    case JobAllFields.FIELD_JBURPCT:
                        retVal = currObj.BurdenPercent;
                        break;
                    case JobAllFields.FIELD_JWRKST:
                        retVal = currObj.WorkState;
                        break;
                    case JobAllFields.FIELD_JWRKCTY:
                        retVal = currObj.WorkLocal;
                        break;
                    case JobAllFields.FIELD_JCRTPRJ:
                        retVal = currObj.CertifiedProject;
                        break;
                    case JobAllFields.FIELD_JERCODE:
                        retVal = currObj.DefaultRevenueCode;
                        break;
                    case JobAllFields.FIELD_JHOLD:
                        retVal = currObj.OnHold;
                        break;
					case JobAllFields.FIELD_JAUTH:
                        retVal = currObj.ApprovalID;
                        break;
                    case JobAllFields.FIELD_JAPBANK:
                        retVal = currObj.APBankAccount;
                        break;
                    case JobAllFields.FIELD_JLTXGRP:
                        retVal = currObj.LaborTaxGroup;
                        break;
                    case JobAllFields.FIELD_JMTXGRP:
                        retVal = currObj.MaterialTaxGroup;
                        break;
                    case JobAllFields.FIELD_JSTXGRP:
                        retVal = currObj.SubcontractTaxGroup;
                        break;
                    case JobAllFields.FIELD_JETXGRP:
                        retVal = currObj.EquipmentTaxGroup;
                        break;
                    case JobAllFields.FIELD_JBTXGRP:
                        retVal = currObj.OverheadTaxGroup;
                        break;
                    case JobAllFields.FIELD_JOTXGRP:
                        retVal = currObj.OtherTaxGroup;
                        break;
                    case JobAllFields.FIELD_JCAGRP:
                        retVal = currObj.CostAccountGroup;
                        break;
                    case JobAllFields.FIELD_JPREFIX:
						retVal = currObj.CostAccountPrefix;
                        break;
                    case JobAllFields.FIELD_JCSTACC:
                        retVal = currObj.CostAccount;
                        break;
                    case JobAllFields.FIELD_JCOSACC:
                        retVal = currObj.CostofSalesAccount;
                        break;
                    case JobAllFields.FIELD_JREVACC:
                        retVal = currObj.RevenueAccountJREVACC;
                        break;
                    case JobAllFields.FIELD_JRVRMTH:
                        retVal = currObj.RevenueRecogMethod;
                        break;
                    case JobAllFields.FIELD_JCPSLW:
                        retVal = currObj.GenerateVendorType1LW;
                        break;
                    case JobAllFields.FIELD_JCUSCLA:
                        retVal = currObj.UseMinCommAmtForVendorType1LW;
                        break;
                    case JobAllFields.FIELD_JCMLSCA:
                        retVal = currObj.MinCommAmtForVendorType1LW;
                        break;
                    case JobAllFields.FIELD_JCMLWSA:
                        retVal = currObj.MinVendorType1LWAmt;
                        break;
                    case JobAllFields.FIELD_JCRSCR:
                        retVal = currObj.ReqVendorType1CertReps;
                        break;
                    case JobAllFields.FIELD_JCRSMA:
                        retVal = currObj.ReqVendorType1FinalCompApproval;
                        break;
                    case JobAllFields.FIELD_JCPPLW:
                        retVal = currObj.GenerateVendorType2LW;
                        break;
                    case JobAllFields.FIELD_JCUPCLA:
                        retVal = currObj.UseMinCommAmtForVendorType2LW;
                        break;
                    case JobAllFields.FIELD_JCMLPCA:
                        retVal = currObj.MinCommAmtForVendorType2LW;
                        break;
                    case JobAllFields.FIELD_JCMLWPA:
                        retVal = currObj.MinVendorType2LWAmt;
                        break;
                    case JobAllFields.FIELD_JCRPCR:
                        retVal = currObj.ReqVendorType2CertReps;
                        break;
                    case JobAllFields.FIELD_JCRPMA:
                        retVal = currObj.ReqVendorType2FinalCompApproval;
                        break;
                    case JobAllFields.FIELD_JCPOLW:
                        retVal = currObj.GenerateVendorType3LW;
                        break;
                    case JobAllFields.FIELD_JCUOCLA:
                        retVal = currObj.UseMinCommAmtForVendorType3LW;
                        break;
                    case JobAllFields.FIELD_JCMLOCA:
                        retVal = currObj.MinCommAmtForVendorType3LW;
                        break;
                    case JobAllFields.FIELD_JCMLWOA:
                        retVal = currObj.MinVendorType3LWAmt;
                        break;
                    case JobAllFields.FIELD_JCROCR:
                        retVal = currObj.ReqVendorType3CertReps;
                        break;
                    case JobAllFields.FIELD_JCROMA:
                        retVal = currObj.ReqVendorType3FinalCompApproval;
                        break;
                    case JobAllFields.FIELD_JCPELW:
                        retVal = currObj.GenerateVendorType4LW;
                        break;
                    case JobAllFields.FIELD_JCUECLA:
                        retVal = currObj.UseMinCommAmtForVendorType4LW;
                        break;
                    case JobAllFields.FIELD_JCMLECA:
                        retVal = currObj.MinCommAmtForVendorType4LW;
                        break;
                    case JobAllFields.FIELD_JCMLWEA:
                        retVal = currObj.MinVendorType4LWAmt;
                        break;
                    case JobAllFields.FIELD_JCRECR:
                        retVal = currObj.ReqVendorType4CertReps;
                        break;
                    case JobAllFields.FIELD_JCREMA:
                        retVal = currObj.ReqVendorType4FinalCompApproval;
                        break;
                    // LastDayofMonth comes back boxed from the entity; writing it back requires a
                    // boxed byte.
                    case JobAllFields.FIELD_JCLDOM:
                        retVal = currObj.LastDayofMonth;
                        break;
                    case JobAllFields.FIELD_JCLWCTD:
                        retVal = currObj.LWConditionalThruDate;
                        break;
                    case JobAllFields.FIELD_JCLWUTD:
                        retVal = currObj.LWUncondThruDate;
                        break;
                    case JobAllFields.FIELD_JCJUR:
                        retVal = currObj.Jurisdiction;
                        break;
                    case JobAllFields.FIELD_JCDWEND:
                        retVal = currObj.CertRptWeekEndingDay;
                        break;
                    case JobAllFields.FIELD_JCMCTOL:
                        retVal = currObj.MasterCmplncTolerance;
                        break;
                    case JobAllFields.FIELD_JCUST:
                        retVal = currObj.Customer;
                        break;
                    case JobAllFields.FIELD_JCNAME:
                        retVal = currObj.CustomerName;
                        break;
                    case JobAllFields.FIELD_JCADDR1:
                        retVal = currObj.CustomerAddress1;
                        break;
                    case JobAllFields.FIELD_JCADDR2:
                        retVal = currObj.CustomerAddress2;
                        break;
                    case JobAllFields.FIELD_JCCITY:
                        retVal = currObj.CustomerCity;
                        break;
                    case JobAllFields.FIELD_JCSTATE:
                        retVal = currObj.CustomerState;
                        break;
                    case JobAllFields.FIELD_JCZIP:
                        retVal = currObj.CustomerZIPCode;
                        break;
                    case JobAllFields.FIELD_JCCONT1:
                        retVal = currObj.CustomerContact1;
                        break;
                    case JobAllFields.FIELD_JCPHN1:
                        retVal = currObj.CustomerPhone1;
                        break;
                    case JobAllFields.FIELD_JCFAX:
                        retVal = currObj.CustomerFaxNumber;
                        break;
                    case JobAllFields.FIELD_JBADDR1:
                        retVal = currObj.BilltoAddress1;
                        break;
                    case JobAllFields.FIELD_JBADDR2:
                        retVal = currObj.BilltoAddress2;
                        break;
                    case JobAllFields.FIELD_JBCITY:
                        retVal = currObj.Billtocity;
                        break;
                    case JobAllFields.FIELD_JBSTATE:
                        retVal = currObj.Billtostate;
                        break;
                    case JobAllFields.FIELD_JBZIP:
                        retVal = currObj.BilltoZIPCode;
                        break;
                    case JobAllFields.FIELD_JCCONT2:
                        retVal = currObj.CustomerContact2;
                        break;
                    case JobAllFields.FIELD_JCPHN2:
                        retVal = currObj.CustomerPhone2;
                        break;
                    case JobAllFields.FIELD_JOWNCNT:
                        retVal = currObj.OwnerContractID;
                        break;
                    // ContractDate is another nullable date, so an empty value returns null here.
                    case JobAllFields.FIELD_JCDATE:
                        retVal = currObj.ContractDate;
                        break;
                    case JobAllFields.FIELD_JRETPCT:
                        retVal = currObj.RetainagePercentJRETPCT;
                        break;
                    case JobAllFields.FIELD_JCTYPE:
                        retVal = currObj.ContractType;
                        break;
                    case JobAllFields.FIELD_JCNT:
                        retVal = currObj.Contract;
                        break;
                    case JobAllFields.FIELD_JCNI:
                        retVal = currObj.Item;
                        break;
                    // The long run of amount cases returns each property boxed, with nothing
                    // rounded or formatted.
                    case JobAllFields.FIELD_JOCNT:
                        retVal = currObj.OriginalContractAmount;
                        break;
                    case JobAllFields.FIELD_JPCNTC:
                        retVal = currObj.PotentialContractChangs;
                        break;
                    case JobAllFields.FIELD_JPCNTC2:
                        retVal = currObj.SubmittedContractChangs;
                        break;
                    case JobAllFields.FIELD_JPCNTC3:
                        retVal = currObj.VerbalOkayContrctChngs;
                        break;
                    case JobAllFields.FIELD_JACNTC:
                        retVal = currObj.JTDAprvdContractChgs;
                        break;
                    case JobAllFields.FIELD_JRVCNT:
                        retVal = currObj.RevisedContractAmount;
                        break;
                    case JobAllFields.FIELD_JYTDACN:
                        retVal = currObj.YTDAprvdContractChgs;
                        break;
                    case JobAllFields.FIELD_JQTDACN:
                        retVal = currObj.QTDAprvdContractChgs;
                        break;
                    case JobAllFields.FIELD_JMTDACN:
                        retVal = currObj.MTDAprvdContractChgs;
                        break;
                    case JobAllFields.FIELD_JLMACN:
                        retVal = currObj.LMAprvdContractChgs;
                        break;
                    case JobAllFields.FIELD_JNMACN:
                        retVal = currObj.NMAprvdContractChgs;
                        break;
                    case JobAllFields.FIELD_JJTDWB:
                        retVal = currObj.JTDWorkBilled;
                        break;
                    case JobAllFields.FIELD_JYTDWB:
                        retVal = currObj.YTDWorkBilled;
                        break;
                    case JobAllFields.FIELD_JQTDWB:
                        retVal = currObj.QTDWorkBilled;
                        break;
                    case JobAllFields.FIELD_JMTDWB:
                        retVal = currObj.MTDWorkBilled;
                        break;
                    case JobAllFields.FIELD_JLMWB:
                        retVal = currObj.LMWorkBilled;
                        break;
                    case JobAllFields.FIELD_JNMWB:
                        retVal = currObj.NMWorkBilled;
                        break;
                    case JobAllFields.FIELD_JJTDRH:
                        retVal = currObj.JTDRetainageHeld;
                        break;
                    case JobAllFields.FIELD_JYTDRH:
                        retVal = currObj.YTDRetainageHeld;
                        break;
                    case JobAllFields.FIELD_JQTDRH:
                        retVal = currObj.QTDRetainageHeld;
                        break;
                    case JobAllFields.FIELD_JMTDRH:
                        retVal = currObj.MTDRetainageHeld;
                        break;
                    case JobAllFields.FIELD_JLMRH:
                        retVal = currObj.LMRetainageHeld;
                        break;
                    case JobAllFields.FIELD_JNMRH:
                        retVal = currObj.NMRetainageHeld;
                        break;
                    case JobAllFields.FIELD_JJTDPY:
                        retVal = currObj.JTDPayments;
                        break;
                    case JobAllFields.FIELD_JYTDPY:
                        retVal = currObj.YTDPayments;
                        break;
                    case JobAllFields.FIELD_JQTDPY:
                        retVal = currObj.QTDPayments;
                        break;
                    case JobAllFields.FIELD_JMTDPY:
                        retVal = currObj.MTDPayments;
                        break;
                    case JobAllFields.FIELD_JLMPY:
                        retVal = currObj.LMPayments;
                        break;
                    case JobAllFields.FIELD_JNMPY:
                        retVal = currObj.NMPayments;
                        break;
                    case JobAllFields.FIELD_JJTDADJ:
                        retVal = currObj.JTDAdjustment;
                        break;
                    case JobAllFields.FIELD_JYTDADJ:
                        retVal = currObj.YTDAdjustment;
                        break;
                    case JobAllFields.FIELD_JQTDADJ:
                        retVal = currObj.QTDAdjustment;
                        break;
                    case JobAllFields.FIELD_JMTDADJ:
                        retVal = currObj.MTDAdjustment;
                        break;
                    case JobAllFields.FIELD_JLMADJ:
                        retVal = currObj.LMAdjustment;
                        break;
                    case JobAllFields.FIELD_JNMADJ:
                        retVal = currObj.NMAdjustment;
                        break;
                    // JBLBAL returns ReceivableBalance, the same property its SetField case
                    // writes.
                    case JobAllFields.FIELD_JBLBAL:
                        retVal = currObj.ReceivableBalance;
                        break;
                    case JobAllFields.FIELD_JLSTDRR:
                        retVal = currObj.LastDraw;
                        break;
                    case JobAllFields.FIELD_JOESTFN:
                        retVal = currObj.OrigEstimateFinalized;
                        break;
                    case JobAllFields.FIELD_JOEST:
                        retVal = currObj.OriginalEstimate;
                        break;
                    case JobAllFields.FIELD_JPESTC:
                        retVal = currObj.PendingEstimateChanges;
                        break;
                    case JobAllFields.FIELD_JAESTC:
                        retVal = currObj.JTDAprvdEstimateChgs;
                        break;
                    case JobAllFields.FIELD_JTEST:
                        retVal = currObj.TotalEstimate;
                        break;
                    case JobAllFields.FIELD_JYTDAES:
                        retVal = currObj.YTDAprvdEstimateChgs;
                        break;
                    case JobAllFields.FIELD_JQTDAES:
                        retVal = currObj.QTDAprvdEstimateChgs;
                        break;
                    case JobAllFields.FIELD_JMTDAES:
                        retVal = currObj.MTDAprvdEstimateChgs;
                        break;
                    case JobAllFields.FIELD_JLMAES:
                        retVal = currObj.LMAprvdEstimateChgs;
                        break;
                    case JobAllFields.FIELD_JNMAES:
                        retVal = currObj.NMAprvdEstimateChgs;
                        break;
                    case JobAllFields.FIELD_JOCOM:
                        retVal = currObj.OriginalCommitment;
                        break;
                    case JobAllFields.FIELD_JPCOMC:
                        retVal = currObj.PendingCommitmentChangs;
                        break;
                    case JobAllFields.FIELD_JACOMC:
                        retVal = currObj.ApprovedCommitmentChngs;
                        break;
                    case JobAllFields.FIELD_JRVCOM:
                        retVal = currObj.RevisedCommitment;
                        break;
                    case JobAllFields.FIELD_JCOMI:
                        retVal = currObj.CommitmentInvoiced;
                        break;
                    case JobAllFields.FIELD_JJTDC:
                        retVal = currObj.JTDCost;
                        break;
                    case JobAllFields.FIELD_JYTDC:
                        retVal = currObj.YTDCost;
                        break;
                    case JobAllFields.FIELD_JQTDC:
                        retVal = currObj.QTDCost;
                        break;
                    case JobAllFields.FIELD_JMTDC:
                        retVal = currObj.MTDCost;
                        break;
                    case JobAllFields.FIELD_JLMC:
                        retVal = currObj.LMCost;
                        break;
                    case JobAllFields.FIELD_JNMC:
                        retVal = currObj.NMCost;
                        break;
                    // JPTDC returns WTDCost and JLPC returns LWCost, the same pairing SetField
                    // uses.
                    case JobAllFields.FIELD_JPTDC:
                        retVal = currObj.WTDCost;
                        break;
                    case JobAllFields.FIELD_JLPC:
                        retVal = currObj.LWCost;
                        break;
                    case JobAllFields.FIELD_JJTDCT:
                        retVal = currObj.TaxonJTDCost;
                        break;
                    case JobAllFields.FIELD_JYTDCT:
                        retVal = currObj.TaxonYTDCost;
                        break;
                    case JobAllFields.FIELD_JQTDCT:
                        retVal = currObj.TaxonQTDCost;
                        break;
                    case JobAllFields.FIELD_JMTDCT:
                        retVal = currObj.TaxonMTDCost;
                        break;
                    case JobAllFields.FIELD_JLMCT:
                        retVal = currObj.TaxonLMCost;
                        break;
                    case JobAllFields.FIELD_JNMCT:
                        retVal = currObj.TaxonNMCost;
                        break;
                    case JobAllFields.FIELD_JPTDCT:
                        retVal = currObj.TaxonWTDCost;
                        break;
                    case JobAllFields.FIELD_JLPCT:
                        retVal = currObj.TaxonLWCost;
                        break;
                    case JobAllFields.FIELD_JJTDDP:
                        retVal = currObj.JTDDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JYTDDP:
                        retVal = currObj.YTDDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JQTDDP:
                        retVal = currObj.QTDDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JMTDDP:
                        retVal = currObj.MTDDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JLMDP:
                        retVal = currObj.LMDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JNMDP:
                        retVal = currObj.NMDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JPTDDP:
                        retVal = currObj.WTDDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JLPDP:
                        retVal = currObj.LWDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JJTDDPT:
                        retVal = currObj.TaxonJTDDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JYTDDPT:
                        retVal = currObj.TaxonYTDDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JQTDDPT:
                        retVal = currObj.TaxonQTDDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JMTDDPT:
                        retVal = currObj.TaxonMTDDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JLMDPT:
                        retVal = currObj.TaxonLMDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JNMDPT:
                        retVal = currObj.TaxonNMDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JPTDDPT:
                        retVal = currObj.TaxonWTDDollarsPd;
                        break;
                    case JobAllFields.FIELD_JLPDPT:
                        retVal = currObj.TaxonLWDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JTXAMT:
                        retVal = currObj.TotalTaxAmount;
                        break;
                    case JobAllFields.FIELD_JTLEST:
                        retVal = currObj.TotalLaborEstimate;
                        break;
                    case JobAllFields.FIELD_JLUEST:
                        retVal = currObj.TotalLaborUnitsEst;
                        break;
                    case JobAllFields.FIELD_JTMEST:
                        retVal = currObj.TotalMaterialEstimate;
                        break;
                    case JobAllFields.FIELD_JTSEST:
                        retVal = currObj.TotalSubcontractEst;
                        break;
                    case JobAllFields.FIELD_JTEEST:
                        retVal = currObj.TotalEquipmentEstimate;
                        break;
                    case JobAllFields.FIELD_JEUEST:
                        retVal = currObj.TotalEquipmentUnitsEst;
                        break;
                    case JobAllFields.FIELD_JTBEST:
                        retVal = currObj.TotalOverheadEstimate;
                        break;
                    case JobAllFields.FIELD_JTOEST:
                        retVal = currObj.TotalOtherEstimate;
                        break;
                    case JobAllFields.FIELD_JTLCOM:
                        retVal = currObj.TotalLaborCommitment;
                        break;
                    case JobAllFields.FIELD_JTMCOM:
                        retVal = currObj.TotalMaterialCommitment;
                        break;
                    case JobAllFields.FIELD_JTSCOM:
                        retVal = currObj.TotalSubCommitment;
                        break;
                    case JobAllFields.FIELD_JTECOM:
                        retVal = currObj.TotalEquipmentCommitmnt;
                        break;
                    case JobAllFields.FIELD_JTBCOM:
                        retVal = currObj.TotalOverheadCommitment;
                        break;
                    case JobAllFields.FIELD_JTOCOM:
                        retVal = currObj.TotalOtherCommitment;
                        break;
                    case JobAllFields.FIELD_JCOMIL:
                        retVal = currObj.CommitmentInvoicdLabr;
                        break;
                    case JobAllFields.FIELD_JCOMIM:
                        retVal = currObj.CommitmentInvcedMatrl;
                        break;
                    case JobAllFields.FIELD_JCOMIS:
                        retVal = currObj.CommitmentInvoicedSub;
                        break;
                    case JobAllFields.FIELD_JCOMIE:
                        retVal = currObj.CommitmentInvcdEqpmnt;
                        break;
                    case JobAllFields.FIELD_JCOMIB:
                        retVal = currObj.CommitmentInvcedOvrhd;
                        break;
                    case JobAllFields.FIELD_JCOMIO:
                        retVal = currObj.CommitmentInvoicdOthr;
                        break;
                    case JobAllFields.FIELD_JJTDLC:
                        retVal = currObj.JTDLaborCost;
                        break;
                    case JobAllFields.FIELD_JJTDLU:
                        retVal = currObj.JTDLaborUnits;
                        break;
                    case JobAllFields.FIELD_JJTDMC:
                        retVal = currObj.JTDMaterialCost;
                        break;
                    case JobAllFields.FIELD_JJTDSC:
                        retVal = currObj.JTDSubcontractCost;
                        break;
                    case JobAllFields.FIELD_JJTDEC:
                        retVal = currObj.JTDEquipmentCost;
                        break;
                    case JobAllFields.FIELD_JJTDEU:
                        retVal = currObj.JTDEquipmentUnits;
                        break;
                    case JobAllFields.FIELD_JJTDBC:
                        retVal = currObj.JTDOverheadCost;
                        break;
                    case JobAllFields.FIELD_JJTDOC:
                        retVal = currObj.JTDOtherCost;
                        break;
                    case JobAllFields.FIELD_JMTDLC:
                        retVal = currObj.MTDLaborCost;
                        break;
                    case JobAllFields.FIELD_JMTDLU:
                        retVal = currObj.MTDLaborUnits;
                        break;
                    case JobAllFields.FIELD_JMTDMC:
                        retVal = currObj.MTDMaterialCost;
                        break;
                    case JobAllFields.FIELD_JMTDSC:
                        retVal = currObj.MTDSubcontractCost;
                        break;
                    case JobAllFields.FIELD_JMTDEC:
                        retVal = currObj.MTDEquipmentCost;
                        break;
                    case JobAllFields.FIELD_JMTDEU:
                        retVal = currObj.MTDEquipmentUnits;
                        break;
                    case JobAllFields.FIELD_JMTDBC:
                        retVal = currObj.MTDOverheadCost;
                        break;
                    case JobAllFields.FIELD_JMTDOC:
                        retVal = currObj.MTDOtherCost;
                        break;
                    case JobAllFields.FIELD_JLMLC:
                        retVal = currObj.LMLaborCost;
                        break;
                    case JobAllFields.FIELD_JLMLU:
                        retVal = currObj.LMLaborUnits;
                        break;
                    case JobAllFields.FIELD_JLMMC:
                        retVal = currObj.LMMaterialCost;
                        break;
                    case JobAllFields.FIELD_JLMSC:
                        retVal = currObj.LMSubcontractCost;
                        break;
                    case JobAllFields.FIELD_JLMEC:
                        retVal = currObj.LMEquipmentCost;
                        break;
                    case JobAllFields.FIELD_JLMEU:
                        retVal = currObj.LMEquipmentUnits;
                        break;
                    case JobAllFields.FIELD_JLMBC:
                        retVal = currObj.LMOverheadCost;
                        break;
                    case JobAllFields.FIELD_JLMOC:
                        retVal = currObj.LMOtherCost;
                        break;
                    case JobAllFields.FIELD_JNMLC:
                        retVal = currObj.NMLaborCost;
                        break;
                    case JobAllFields.FIELD_JNMLU:
                        retVal = currObj.NMLaborUnits;
                        break;
                    case JobAllFields.FIELD_JNMMC:
                        retVal = currObj.NMMaterialCost;
                        break;
                    case JobAllFields.FIELD_JNMSC:
                        retVal = currObj.NMSubcontractCost;
                        break;
                    case JobAllFields.FIELD_JNMEC:
                        retVal = currObj.NMEquipmentCost;
                        break;
                    case JobAllFields.FIELD_JNMEU:
                        retVal = currObj.NMEquipmentUnits;
                        break;
                    case JobAllFields.FIELD_JNMBC:
                        retVal = currObj.NMOverheadCost;
                        break;
                    case JobAllFields.FIELD_JNMOC:
                        retVal = currObj.NMOtherCost;
                        break;
                    case JobAllFields.FIELD_JPTDLC:
                        retVal = currObj.WTDLaborCost;
                        break;
                    case JobAllFields.FIELD_JPTDLU:
                        retVal = currObj.WTDLaborUnits;
                        break;
                    case JobAllFields.FIELD_JPTDEC:
                        retVal = currObj.WTDEquipmentCost;
                        break;
                    case JobAllFields.FIELD_JPTDEU:
                        retVal = currObj.WTDEquipmentUnits;
                        break;
                    case JobAllFields.FIELD_JJTDLDP:
                        retVal = currObj.JTDLaborDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JJTDMDP:
                        retVal = currObj.JTDMaterialDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JJTDSDP:
                        retVal = currObj.JTDSubDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JJTDEDP:
                        retVal = currObj.JTDEquipmentDollarsPd;
                        break;
                    case JobAllFields.FIELD_JJTDBDP:
                        retVal = currObj.JTDOverheadDollarsPaid;
                        break;
                    case JobAllFields.FIELD_JJTDODP:
                        retVal = currObj.JTDOtherDollarsPaid;
                        break;
                    // DateofLastReport returns null when empty, as with the other nullable dates.
                    case JobAllFields.FIELD_JLRDATE:
                        retVal = currObj.DateofLastReport;
                        break;
                    case JobAllFields.FIELD_JPCTCP:
                        retVal = currObj.PercentComplete;
                        break;
                    case JobAllFields.FIELD_JJFAM1:
                        retVal = currObj.MscAmt1;
                        break;
                    case JobAllFields.FIELD_JJFAM2:
                        retVal = currObj.MscAmt2;
                        break;
                    case JobAllFields.FIELD_JJFAM3:
                        retVal = currObj.MscAmt3;
                        break;
                    case JobAllFields.FIELD_JPFAM1:
                        retVal = currObj.MscCCAmt1;
                        break;
                    case JobAllFields.FIELD_JPFAM2:
                        retVal = currObj.MscCCAmt2;
                        break;
                    case JobAllFields.FIELD_JPFAM3:
                        retVal = currObj.MscCCAmt3;
                        break;
                    case JobAllFields.FIELD_JPFAM4:
                        retVal = currObj.MscCCAmt4;
                        break;
                    case JobAllFields.FIELD_JPFAM5:
                        retVal = currObj.MscCCAmt5;
                        break;
                    case JobAllFields.FIELD_JPFAM6:
                        retVal = currObj.MscCCAmt6;
                        break;
                    case JobAllFields.FIELD_JCFAM1:
                        retVal = currObj.MscCatAmt1;
                        break;
                    case JobAllFields.FIELD_JCFAM2:
                        retVal = currObj.MscCatAmt2;
                        break;
                    case JobAllFields.FIELD_JCFAM3:
                        retVal = currObj.MscCatAmt3;
                        break;
                    case JobAllFields.FIELD_JCFAM4:
                        retVal = currObj.MscCatAmt4;
                        break;
                    case JobAllFields.FIELD_JFRMT1:
                        retVal = currObj.CustomTotal1;
                        break;
                    case JobAllFields.FIELD_JFRMT2:
                        retVal = currObj.CustomTotal2;
                        break;
                    case JobAllFields.FIELD_JFRMT3:
                        retVal = currObj.CustomTotal3;
                        break;
                    case JobAllFields.FIELD_JFRMT4:
                        retVal = currObj.CustomTotal4;
                        break;
                    case JobAllFields.FIELD_JFRMT5:
                        retVal = currObj.CustomTotal5;
                        break;
                    case JobAllFields.FIELD_JFRMT6:
                        retVal = currObj.CustomTotal6;
                        break;
                    // LastCustomTotalUpdate is the last nullable date read here.
                    case JobAllFields.FIELD_JFRMDTE:
                        retVal = currObj.LastCustomTotalUpdate;
                        break;
					// The X-coded cases from here to JFRMTX6 each return a single property; base
					// and X-coded amounts are never combined.
					case JobAllFields.FIELD_JXOCNT:
                        retVal = currObj.ExtrasOrigContractAmnt;
                        break;
					case JobAllFields.FIELD_JXPCNTC:
                        retVal = currObj.ExtrsPotntlCntrctChngs;
                        break;
					case JobAllFields.FIELD_JXPCNT2:
                        retVal = currObj.ExtrsSbmttdCntrctChngs;
                        break;
					case JobAllFields.FIELD_JXPCNT3:
                        retVal = currObj.ExtrsVrblOkyCntrctChn;
                        break;
					case JobAllFields.FIELD_JXACNTC:
                        retVal = currObj.ExtrsJTDAprvdCntrcChg;
                        break;
					case JobAllFields.FIELD_JXRVCNT:
                        retVal = currObj.ExtrasRevisedCntrctAmt;
                        break;
					case JobAllFields.FIELD_JXYTDAC:
                        retVal = currObj.ExtrsYTDAprvdCntrcChg;
                        break;
					case JobAllFields.FIELD_JXQTDAC:
                        retVal = currObj.ExtrsQTDAprvdCntrcChg;
                        break;
					case JobAllFields.FIELD_JXMTDAC:
                        retVal = currObj.ExtrsMTDAprvdCntrcChg;
                        break;
					case JobAllFields.FIELD_JXLMAC:
                        retVal = currObj.ExtrsLMAprvdCntrcChgs;
                        break;
					case JobAllFields.FIELD_JXNMAC:
                        retVal = currObj.ExtrsNMAprvdCntrcChgs;
                        break;
					case JobAllFields.FIELD_JXJTDWB:
                        retVal = currObj.ExtrasJTDWorkBilled;
                        break;
					case JobAllFields.FIELD_JXYTDWB:
                        retVal = currObj.ExtrasYTDWorkBilled;
                        break;
					case JobAllFields.FIELD_JXQTDWB:
                        retVal = currObj.ExtrasQTDWorkBilled;
                        break;
					case JobAllFields.FIELD_JXMTDWB:
                        retVal = currObj.ExtrasMTDWorkBilled;
                        break;
					case JobAllFields.FIELD_JXLMWB:
                        retVal = currObj.ExtrasLMWorkBilled;
                        break;
					case JobAllFields.FIELD_JXNMWB:
                        retVal = currObj.ExtrasNMWorkBilled;
                        break;
					case JobAllFields.FIELD_JXJTDRH:
                        retVal = currObj.ExtrasJTDRetainageHeld;
                        break;
					case JobAllFields.FIELD_JXYTDRH:
                        retVal = currObj.ExtrasYTDRetainageHeld;
                        break;
					case JobAllFields.FIELD_JXQTDRH:
                        retVal = currObj.ExtrasQTDRetainageHeld;
                        break;
					case JobAllFields.FIELD_JXMTDRH:
                        retVal = currObj.ExtrasMTDRetainageHeld;
                        break;
					case JobAllFields.FIELD_JXLMRH:
                        retVal = currObj.ExtrasLMRetainageHeld;
                        break;
					case JobAllFields.FIELD_JXNMRH:
                        retVal = currObj.ExtrasNMRetainageHeld;
                        break;
					case JobAllFields.FIELD_JXJTDPY:
                        retVal = currObj.ExtrasJTDPayments;
                        break;
					case JobAllFields.FIELD_JXYTDPY:
                        retVal = currObj.ExtrasYTDPayments;
                        break;
					case JobAllFields.FIELD_JXQTDPY:
                        retVal = currObj.ExtrasQTDPayments;
                        break;
					case JobAllFields.FIELD_JXMTDPY:
                        retVal = currObj.ExtrasMTDPayments;
                        break;
					case JobAllFields.FIELD_JXLMPY:
                        retVal = currObj.ExtrasLMPayments;
                        break;
					case JobAllFields.FIELD_JXNMPY:
                        retVal = currObj.ExtrasNMPayments;
                        break;
					case JobAllFields.FIELD_JXJTDAD:
                        retVal = currObj.ExtrasJTDAdjustment;
                        break;
					case JobAllFields.FIELD_JXYTDAD:
                        retVal = currObj.ExtrasYTDAdjustment;
                        break;
					case JobAllFields.FIELD_JXQTDAD:
                        retVal = currObj.ExtrasQTDAdjustment;
                        break;
					case JobAllFields.FIELD_JXMTDAD:
                        retVal = currObj.ExtrasMTDAdjustment;
                        break;
					case JobAllFields.FIELD_JXLMAD:
                        retVal = currObj.ExtrasLMAdjustment;
                        break;
					case JobAllFields.FIELD_JXNMAD:
                        retVal = currObj.ExtrasNMAdjustment;
                        break;
					case JobAllFields.FIELD_JXBLBAL:
                        retVal = currObj.ExtrasBillingBalance;
                        break;
					case JobAllFields.FIELD_JOXEST:
                        retVal = currObj.ExtrasOriginalEstimate;
                        break;
					case JobAllFields.FIELD_JPXEST:
                        retVal = currObj.ExtrasPndngEstimatChgs;
                        break;
					case JobAllFields.FIELD_JAXEST:
                        retVal = currObj.ExtrasJTDAprvdEstChgs;
                        break;
					case JobAllFields.FIELD_JTXEST:
                        retVal = currObj.ExtrasTotalEstimate;
                        break;
					case JobAllFields.FIELD_JAXYTDE:
                        retVal = currObj.ExtrasYTDAprvdEstChgs;
                        break;
					case JobAllFields.FIELD_JAXQTDE:
                        retVal = currObj.ExtrasQTDAprvdEstChgs;
                        break;
					case JobAllFields.FIELD_JAXMTDE:
                        retVal = currObj.ExtrasMTDAprvdEstChgs;
                        break;
					case JobAllFields.FIELD_JAXLME:
                        retVal = currObj.ExtrasLMAprvdEstChgs;
                        break;
					case JobAllFields.FIELD_JAXNME:
                        retVal = currObj.ExtrasNMAprvdEstChgs;
                        break;
					case JobAllFields.FIELD_JOXCOM:
                        retVal = currObj.ExtraOriginalCommitment;
                        break;
					case JobAllFields.FIELD_JPXCOM:
                        retVal = currObj.ExtrPndngCommtmntChngs;
                        break;
					case JobAllFields.FIELD_JAXCOM:
                        retVal = currObj.ExtrApprvdCommtmntChng;
                        break;
					case JobAllFields.FIELD_JRVXCOM:
                        retVal = currObj.ExtraRevisedCommitment;
                        break;
					case JobAllFields.FIELD_JCOMXI:
                        retVal = currObj.ExtraCommitmentInvoiced;
                        break;
					case JobAllFields.FIELD_JJTDXC:
                        retVal = currObj.ExtrasJTDCost;
                        break;
					case JobAllFields.FIELD_JYTDXC:
                        retVal = currObj.ExtrasYTDCost;
                        break;
					case JobAllFields.FIELD_JQTDXC:
                        retVal = currObj.ExtrasQTDCost;
                        break;
					case JobAllFields.FIELD_JMTDXC:
                        retVal = currObj.ExtrasMTDCst;
                        break;
					case JobAllFields.FIELD_JLMXC:
                        retVal = currObj.ExtrasLMCost;
                        break;
					case JobAllFields.FIELD_JNMXC:
                        retVal = currObj.ExtrasNMCost;
                        break;
					case JobAllFields.FIELD_JPTDXC:
                        retVal = currObj.ExtrasWTDCost;
                        break;
					case JobAllFields.FIELD_JLPXC:
                        retVal = currObj.ExtrasLWCost;
                        break;
					case JobAllFields.FIELD_JJTDXCT:
                        retVal = currObj.TaxonExtrasJTDCost;
                        break;
					case JobAllFields.FIELD_JYTDXCT:
                        retVal = currObj.TaxonExtrasYTDCost;
                        break;
					case JobAllFields.FIELD_JQTDXCT:
                        retVal = currObj.TaxonExtrasQTDCost;
                        break;
					case JobAllFields.FIELD_JMTDXCT:
                        retVal = currObj.TaxonExtrasMTDCst;
                        break;
					case JobAllFields.FIELD_JLMXCT:
                        retVal = currObj.TaxonExtrasLMCost;
                        break;
					case JobAllFields.FIELD_JNMXCT:
                        retVal = currObj.TaxonExtrasNMCost;
                        break;
					case JobAllFields.FIELD_JPTDXCT:
                        retVal = currObj.TaxonExtrasWTDCost;
                        break;
					case JobAllFields.FIELD_JLPXCT:
                        retVal = currObj.TaxonExtrasLWCost;
                        break;
					case JobAllFields.FIELD_JJTDXDP:
                        retVal = currObj.ExtrasJTDDollarsPaid;
                        break;
					case JobAllFields.FIELD_JYTDXDP:
                        retVal = currObj.ExtrasYTDDollarsPaid;
                        break;
					case JobAllFields.FIELD_JQTDXDP:
                        retVal = currObj.ExtrasQTDDollarsPaid;
                        break;
					case JobAllFields.FIELD_JMTDXDP:
                        retVal = currObj.ExtrasMTDDollarsPaid;
                        break;
					case JobAllFields.FIELD_JLMXDP:
                        retVal = currObj.ExtrasLMDollarsPaid;
                        break;
					case JobAllFields.FIELD_JNMXDP:
                        retVal = currObj.ExtrasNMDollarsPaid;
                        break;
					case JobAllFields.FIELD_JPTDXDP:
                        retVal = currObj.ExtrasWTDDollarsPaid;
                        break;
					case JobAllFields.FIELD_JLPXDP:
                        retVal = currObj.ExtrasLWDollarsPaid;
                        break;
					case JobAllFields.FIELD_JJTDXDT:
                        retVal = currObj.TaxExtrasJTDDollrsPd;
                        break;
					case JobAllFields.FIELD_JYTDXDT:
                        retVal = currObj.TaxExtrasYTDDollrsPd;
                        break;
					case JobAllFields.FIELD_JQTDXDT:
                        retVal = currObj.TaxExtrasQTDDollrsPd;
                        break;
					case JobAllFields.FIELD_JMTDXDT:
                        retVal = currObj.TaxExtrasMTDDollrsPd;
                        break;
					case JobAllFields.FIELD_JLMXDPT:
                        retVal = currObj.TaxExtrasLMDollrsPd;
                        break;
					case JobAllFields.FIELD_JNMXDPT:
                        retVal = currObj.TaxExtrasNMDollrsPd;
                        break;
					// TaxonExtrasWTDDP and TaxonExtrasLWDP are read under JPTDXDT and JLPXDPT,
					// matching SetField.
					case JobAllFields.FIELD_JPTDXDT:
                        retVal = currObj.TaxonExtrasWTDDP;
                        break;
					case JobAllFields.FIELD_JLPXDPT:
                        retVal = currObj.TaxonExtrasLWDP;
                        break;
					case JobAllFields.FIELD_JTXXAMT:
                        retVal = currObj.ExtrasTotalTaxAmount;
                        break;
					case JobAllFields.FIELD_JTXLEST:
                        retVal = currObj.ExtrasTotalLaborEstimt;
                        break;
					case JobAllFields.FIELD_JAXLUES:
                        retVal = currObj.ExtrasTotlLabrUntsEst;
                        break;
					case JobAllFields.FIELD_JTXMEST:
                        retVal = currObj.ExtrasTotalMaterialEst;
                        break;
					case JobAllFields.FIELD_JTXSEST:
                        retVal = currObj.ExtraTotalSubEstimate;
                        break;
					case JobAllFields.FIELD_JTXEEST:
                        retVal = currObj.ExtraTotalEqpmentEstmt;
                        break;
					case JobAllFields.FIELD_JAXEUES:
                        retVal = currObj.ExtrTotlEqpmntUntsEst;
                        break;
					case JobAllFields.FIELD_JTXBEST:
                        retVal = currObj.ExtraTotalOverheadEst;
                        break;
					case JobAllFields.FIELD_JTXOEST:
                        retVal = currObj.ExtraTotalOtherEstimat;
                        break;
					case JobAllFields.FIELD_JTXLCOM:
                        retVal = currObj.ExtraTotalLabrCommtmnt;
                        break;
					case JobAllFields.FIELD_JTXMCOM:
                        retVal = currObj.ExtraTotalMatCommitmnt;
                        break;
					case JobAllFields.FIELD_JTXSCOM:
                        retVal = currObj.ExtraTotalSubCommitmnt;
                        break;
					case JobAllFields.FIELD_JTXECOM:
                        retVal = currObj.ExtrTotlEqpmntCommtmnt;
                        break;
					case JobAllFields.FIELD_JTXBCOM:
                        retVal = currObj.ExtraTotlOvrhdCommtmnt;
                        break;
					case JobAllFields.FIELD_JTXOCOM:
                        retVal = currObj.ExtraTotalOthrCommtmnt;
                        break;
					case JobAllFields.FIELD_JCOMXIL:
                        retVal = currObj.ExtraCommtmntInvLabr;
                        break;
					case JobAllFields.FIELD_JCOMXIM:
                        retVal = currObj.ExtrCommtmntInvMatrl;
                        break;
					case JobAllFields.FIELD_JCOMXIS:
                        retVal = currObj.ExtraCommitmntInvSub;
                        break;
					case JobAllFields.FIELD_JCOMXIE:
                        retVal = currObj.ExtrCommtmntInvEqpmn;
                        break;
					case JobAllFields.FIELD_JCOMXIB:
                        retVal = currObj.ExtrCommtmntInvOvrhd;
                        break;
					case JobAllFields.FIELD_JCOMXIO:
                        retVal = currObj.ExtraCommtmntInvOthr;
                        break;
					case JobAllFields.FIELD_JJTDXLC:
                        retVal = currObj.ExtrasJTDLaborCost;
                        break;
					case JobAllFields.FIELD_JJTDXLU:
                        retVal = currObj.ExtrasJTDLaborUnits;
                        break;
					case JobAllFields.FIELD_JJTDXMC:
                        retVal = currObj.ExtrasJTDMaterialCost;
                        break;
					case JobAllFields.FIELD_JJTDXSC:
                        retVal = currObj.ExtrasJTDSubCost;
                        break;
					case JobAllFields.FIELD_JJTDXEC:
                        retVal = currObj.ExtrasJTDEquipmentCost;
                        break;
					case JobAllFields.FIELD_JJTDXEU:
                        retVal = currObj.ExtrasJTDEquipmentUnts;
                        break;
					case JobAllFields.FIELD_JJTDXBC:
                        retVal = currObj.ExtrasJTDOverheadCost;
                        break;
					case JobAllFields.FIELD_JJTDXOC:
                        retVal = currObj.ExtrasJTDOtherCost;
                        break;
					case JobAllFields.FIELD_JMTDXLC:
                        retVal = currObj.ExtrasMTDLaborCost;
                        break;
					case JobAllFields.FIELD_JMTDXLU:
                        retVal = currObj.ExtrasMTDLaborUnits;
                        break;
					case JobAllFields.FIELD_JMTDXMC:
                        retVal = currObj.ExtrasMTDMaterialCost;
                        break;
					case JobAllFields.FIELD_JMTDXSC:
                        retVal = currObj.ExtrasMTDSubCost;
                        break;
					case JobAllFields.FIELD_JMTDXEC:
                        retVal = currObj.ExtrasMTDEquipmentCost;
                        break;
					case JobAllFields.FIELD_JMTDXEU:
                        retVal = currObj.ExtrasMTDEquipmentUnts;
                        break;
					case JobAllFields.FIELD_JMTDXBC:
                        retVal = currObj.ExtrasMTDOverheadCost;
                        break;
					case JobAllFields.FIELD_JMTDXOC:
                        retVal = currObj.ExtrasMTDOtherCost;
                        break;
					case JobAllFields.FIELD_JLMXLC:
                        retVal = currObj.ExtrasLMLaborCost;
                        break;
					case JobAllFields.FIELD_JLMXLU:
                        retVal = currObj.ExtrasLMLaborUnits;
                        break;
					case JobAllFields.FIELD_JLMXMC:
                        retVal = currObj.ExtrasLMMaterialCost;
                        break;
					case JobAllFields.FIELD_JLMXSC:
                        retVal = currObj.ExtrasLMSubCost;
                        break;
					case JobAllFields.FIELD_JLMXEC:
                        retVal = currObj.ExtrasLMEquipmentCost;
                        break;
					case JobAllFields.FIELD_JLMXEU:
                        retVal = currObj.ExtrasLMEquipmentUnits;
                        break;
					case JobAllFields.FIELD_JLMXBC:
                        retVal = currObj.ExtrasLMOverheadCost;
                        break;
					case JobAllFields.FIELD_JLMXOC:
                        retVal = currObj.ExtrasLMOtherCost;
                        break;
					case JobAllFields.FIELD_JNMXLC:
                        retVal = currObj.ExtrasNMLaborCost;
                        break;
					case JobAllFields.FIELD_JNMXLU:
                        retVal = currObj.ExtrasNMLaborUnits;
                        break;
					case JobAllFields.FIELD_JNMXMC:
                        retVal = currObj.ExtrasNMMaterialCost;
                        break;
					case JobAllFields.FIELD_JNMXSC:
                        retVal = currObj.ExtrasNMSubCost;
                        break;
					case JobAllFields.FIELD_JNMXEC:
                        retVal = currObj.ExtrasNMEquipmentCost;
                        break;
					case JobAllFields.FIELD_JNMXEU:
                        retVal = currObj.ExtrasNMEquipmentUnits;
                        break;
					case JobAllFields.FIELD_JNMXBC:
                        retVal = currObj.ExtrasNMOverheadCost;
                        break;
					case JobAllFields.FIELD_JNMXOC:
                        retVal = currObj.ExtrasNMOtherCost;
                        break;
					case JobAllFields.FIELD_JPTDXLC:
                        retVal = currObj.ExtrasWTDLaborCost;
                        break;
					case JobAllFields.FIELD_JPTDXLU:
                        retVal = currObj.ExtrasWTDLaborUnits;
                        break;
					case JobAllFields.FIELD_JPTDXEC:
                        retVal = currObj.ExtrasWTDEquipmentCost;
                        break;
					case JobAllFields.FIELD_JPTDXEU:
                        retVal = currObj.ExtrasWTDEquipmentUnts;
                        break;
					case JobAllFields.FIELD_JJTDXLD:
                        retVal = currObj.ExtrasJTDLaborDllrsPd;
                        break;
					case JobAllFields.FIELD_JJTDXMD:
                        retVal = currObj.ExtrasJTDMatDllrsPaid;
                        break;
					case JobAllFields.FIELD_JJTDXSD:
                        retVal = currObj.ExtrasJTDSubDllrsPaid;
                        break;
					case JobAllFields.FIELD_JJTDXED:
                        retVal = currObj.ExtrsJTDEqpmntDllrsPd;
                        break;
					case JobAllFields.FIELD_JJTDXBD:
                        retVal = currObj.ExtrasJTDOvrhdDllrsPd;
                        break;
					case JobAllFields.FIELD_JJTDXOD:
                        retVal = currObj.ExtrasJTDOtherDllrsPd;
                        break;
					case JobAllFields.FIELD_JXEFA1:
                        retVal = currObj.ExtrasMscAmt1;
                        break;
					case JobAllFields.FIELD_JXEFA2:
                        retVal = currObj.ExtrasMscAmt2;
                        break;
					case JobAllFields.FIELD_JXEFA3:
                        retVal = currObj.ExtrasMscAmt3;
                        break;
					case JobAllFields.FIELD_JXPFA1:
                        retVal = currObj.ExtrasMscCCAmt1;
                        break;
					case JobAllFields.FIELD_JXPFA2:
                        retVal = currObj.ExtrasMscCCAmt2;
                        break;
					case JobAllFields.FIELD_JXPFA3:
                        retVal = currObj.ExtrasMscCCAmt3;
                        break;
					case JobAllFields.FIELD_JXPFA4:
                        retVal = currObj.ExtrasMscCCAmt4;
                        break;
					case JobAllFields.FIELD_JXPFA5:
                        retVal = currObj.ExtrasMscCCAmt5;
                        break;
					case JobAllFields.FIELD_JXPFA6:
                        retVal = currObj.ExtrasMscCCAmt6;
                        break;
					case JobAllFields.FIELD_JXCFA1:
                        retVal = currObj.ExtrasMscCatAmt1;
                        break;
					case JobAllFields.FIELD_JXCFA2:
                        retVal = currObj.ExtrasMscCatAmt2;
                        break;
					case JobAllFields.FIELD_JXCFA3:
                        retVal = currObj.ExtrasMscCatAmt3;
                        break;
					case JobAllFields.FIELD_JXCFA4:
                        retVal = currObj.ExtrasMscCatAmt4;
                        break;
					case JobAllFields.FIELD_JFRMTX1:
                        retVal = currObj.ExtrasCustomTotal1;
                        break;
					case JobAllFields.FIELD_JFRMTX2:
                        retVal = currObj.ExtrasCustomTotal2;
                        break;
					case JobAllFields.FIELD_JFRMTX3:
                        retVal = currObj.ExtrasCustomTotal3;
                        break;
					case JobAllFields.FIELD_JFRMTX4:
                        retVal = currObj.ExtrasCustomTotal4;
                        break;
					case JobAllFields.FIELD_JFRMTX5:
                        retVal = currObj.ExtrasCustomTotal5;
                        break;
					case JobAllFields.FIELD_JFRMTX6:
                        retVal = currObj.ExtrasCustomTotal6;
                        break;
					// OperatorStamp returns as stored.
					case JobAllFields.FIELD_JOSTAMP:
                        retVal = currObj.OperatorStamp;
                        break;
					// Both stamp names return the whole DateTimeStamp, date and time together,
					// rather than the half each one sets in SetField; a caller wanting only the
					// date or only the time must take that part itself.
					case JobAllFields.FIELD_JDSTAMP:
                        retVal = currObj.DateTimeStamp;
                        break;
					// Same value as JDSTAMP. Passing it back through SetField under JTSTAMP copies
					// only its time, and under JDSTAMP only its date, so both writes are needed to
					// copy the full stamp.
					case JobAllFields.FIELD_JTSTAMP:
						retVal = currObj.DateTimeStamp;
                        break;
				}
			}
			// Single exit point; retVal is null unless a case assigned it.
			return retVal;
			
		}

		#endregion

		#region IDataMapperNotesAndAttachments Members

		/// <summary>
		/// Returns null rather than an empty list when the object is not a JobAllFields, so a
		/// caller must check for null before iterating.
		/// </summary>
		public System.Collections.ArrayList GetLinks(object dataObject)
		{
			JobAllFields currObj = dataObject as JobAllFields;
			if (currObj == null)
				return null;
			
			// Returns the entity's Links value as it stands.
			return currObj.Links;
		}

		/// <summary>
		/// Unlike GetLinks, a foreign or null object yields string.Empty, so an empty result does
		/// not show that the job has no notes.
		/// </summary>
		public string GetNotes(object dataObject)
		{
			JobAllFields currObj = dataObject as JobAllFields;
			if (currObj == null)
				return string.Empty;
			return currObj.Notes;
		}

		/// <summary>
		/// Ignores the call for an object that is not a JobAllFields, so the links are dropped
		/// silently.
		/// </summary>
		public void SetLinks(object dataObject, ArrayList value)
		{
			JobAllFields currObj = dataObject as JobAllFields;
			if (currObj != null)
			{
				// The value goes to the Links setter with no null check, so null is passed
				// through.
				currObj.Links = value;
			}
		}

		/// <summary>
		/// Does nothing, like SetLinks, when the object is not a JobAllFields.
		/// </summary>
		public void SetNotes(object dataObject, string value)
		{
			JobAllFields currObj = dataObject as JobAllFields;
			if (currObj != null)
			{
				// Passes the string to the Notes setter unchanged, including null or an empty
				// string.
				currObj.Notes = value;
			}
		}

		#endregion
	}
}
