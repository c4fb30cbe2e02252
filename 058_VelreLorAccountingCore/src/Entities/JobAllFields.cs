/*
 * Holds one job record as a flat set of change-notifying properties, plus public string constants
 * naming the record's fields. Every property keeps its value in a private backing field of the
 * same name. Its setter stores the value as given and then calls the inherited OnPropertyChanged;
 * its getter returns the stored value unchanged. No property is computed from another, and no
 * setter checks ranges or cross-field rules, so totals, balances and revised amounts stay exactly
 * as last assigned. PrimaryKey has no field of its own: it reads and writes Job, so the key and
 * the Job property can never disagree.
 */
using System;
using System.Collections;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Every field of a job record, keyed by the job code. The FIELD_ and KEY_ constants are the record field names.
    /// </summary>
    public class JobAllFields : EntityBaseNotesAndAttachments<string>
    {
        /// <summary>
        /// This is the one constant with the KEY_ prefix; every other constant below uses FIELD_.
        /// Because these are const fields, the compiler copies their values into any calling
        /// assembly. Changing a value here therefore has no effect on callers until they are
        /// rebuilt.
        /// </summary>
        public const string KEY_JOB = "JOB";
        /// <summary>
        /// In every constant of this list, the value is the constant's name with the FIELD_ or KEY_
        /// prefix removed; for example, FIELD_JDESC holds "JDESC". A field name read from data can
        /// therefore be matched to its constant by adding the prefix back. Nothing in this class
        /// reads these constants, so their order here has no runtime effect.
        /// </summary>
        public const string FIELD_JDESC = "JDESC";
        public const string FIELD_JADDR1 = "JADDR1";
        public const string FIELD_JADDR2 = "JADDR2";
        public const string FIELD_JCITY = "JCITY";
        public const string FIELD_JSTATE = "JSTATE";
        public const string FIELD_JZIP = "JZIP";
        public const string FIELD_JTYPE = "JTYPE";
        public const string FIELD_JSIZE = "JSIZE";
        public const string FIELD_JUDESC = "JUDESC";
        public const string FIELD_JSECID = "JSECID";
        public const string FIELD_JSPHN = "JSPHN";
        public const string FIELD_JFPHN = "JFPHN";
        public const string FIELD_JPHN = "JPHN";
        public const string FIELD_JPRJMGR = "JPRJMGR";
        public const string FIELD_JTITL1 = "JTITL1";
        public const string FIELD_JTITL2 = "JTITL2";
        public const string FIELD_JTITL3 = "JTITL3";
        public const string FIELD_JTITL4 = "JTITL4";
        public const string FIELD_JPMEML = "JPMEML";
        public const string FIELD_JSPEML = "JSPEML";
        public const string FIELD_JORDER1 = "JORDER1";
        public const string FIELD_JORDER2 = "JORDER2";
        public const string FIELD_JSTATUS = "JSTATUS";
        public const string FIELD_JCOMETH = "JCOMETH";
        public const string FIELD_JEXTRAS = "JEXTRAS";
        public const string FIELD_JESTSD = "JESTSD";
        public const string FIELD_JESTCD = "JESTCD";
        public const string FIELD_JREVSD = "JREVSD";
        public const string FIELD_JREVCD = "JREVCD";
        public const string FIELD_JACTSD = "JACTSD";
        public const string FIELD_JACTCD = "JACTCD";
        public const string FIELD_JLCUPD = "JLCUPD";
        /// <summary>
        /// The series runs from JCLST1 to JCLST12, twelve numbered constants in all. The digit is
        /// part of the string value, so code that builds these names in a loop must produce "JCLST"
        /// followed by 1 through 12, with no zero padding; "JCLST01" matches none of them.
        /// </summary>
        public const string FIELD_JCLST1 = "JCLST1";
        public const string FIELD_JCLST2 = "JCLST2";
        public const string FIELD_JCLST3 = "JCLST3";
        public const string FIELD_JCLST4 = "JCLST4";
        public const string FIELD_JCLST5 = "JCLST5";
        public const string FIELD_JCLST6 = "JCLST6";
        public const string FIELD_JCLST7 = "JCLST7";
        public const string FIELD_JCLST8 = "JCLST8";
        public const string FIELD_JCLST9 = "JCLST9";
        public const string FIELD_JCLST10 = "JCLST10";
        public const string FIELD_JCLST11 = "JCLST11";
        public const string FIELD_JCLST12 = "JCLST12";
        public const string FIELD_JARCUST = "JARCUST";
        public const string FIELD_JARTGRP = "JARTGRP";
        public const string FIELD_JBMETH = "JBMETH";
        public const string FIELD_JBLEVEL = "JBLEVEL";
        public const string FIELD_JREVACT = "JREVACT";
        /// <summary>
        /// FIELD_JRTNPCT and FIELD_JRETPCT further down are two different names with two different
        /// values. The two retainage properties below carry these names as suffixes, which keeps
        /// them apart in code that works by property name.
        /// </summary>
        public const string FIELD_JRTNPCT = "JRTNPCT";
        public const string FIELD_JEXFC = "JEXFC";
        public const string FIELD_JFCTYPE = "JFCTYPE";
        public const string FIELD_JFCPCNT = "JFCPCNT";
        public const string FIELD_JFCFLAT = "JFCFLAT";
        public const string FIELD_JSCOPE = "JSCOPE";
        public const string FIELD_JCERT = "JCERT";
        public const string FIELD_JWCGRP = "JWCGRP";
        public const string FIELD_JPRBANK = "JPRBANK";
        public const string FIELD_JBURPCT = "JBURPCT";
        public const string FIELD_JWRKST = "JWRKST";
        public const string FIELD_JWRKCTY = "JWRKCTY";
        public const string FIELD_JCRTPRJ = "JCRTPRJ";
        public const string FIELD_JERCODE = "JERCODE";
        public const string FIELD_JHOLD = "JHOLD";
        public const string FIELD_JAUTH = "JAUTH";
        public const string FIELD_JAPBANK = "JAPBANK";
        public const string FIELD_JLTXGRP = "JLTXGRP";
        public const string FIELD_JMTXGRP = "JMTXGRP";
        public const string FIELD_JSTXGRP = "JSTXGRP";
        public const string FIELD_JETXGRP = "JETXGRP";
        public const string FIELD_JBTXGRP = "JBTXGRP";
        public const string FIELD_JOTXGRP = "JOTXGRP";
        public const string FIELD_JCAGRP = "JCAGRP";
        public const string FIELD_JPREFIX = "JPREFIX";
        public const string FIELD_JCSTACC = "JCSTACC";
        public const string FIELD_JCOSACC = "JCOSACC";
        /// <summary>
        /// FIELD_JREVACC here and FIELD_JREVACT above are distinct constants. The two revenue
        /// account properties are told apart by the same suffixes, RevenueAccountJREVACT and
        /// RevenueAccountJREVACC.
        /// </summary>
        public const string FIELD_JREVACC = "JREVACC";
        public const string FIELD_JRVRMTH = "JRVRMTH";
        public const string FIELD_JCPSLW = "JCPSLW";
        public const string FIELD_JCUSCLA = "JCUSCLA";
        public const string FIELD_JCMLSCA = "JCMLSCA";
        public const string FIELD_JCMLWSA = "JCMLWSA";
        public const string FIELD_JCRSCR = "JCRSCR";
        public const string FIELD_JCRSMA = "JCRSMA";
        public const string FIELD_JCPPLW = "JCPPLW";
        public const string FIELD_JCUPCLA = "JCUPCLA";
        public const string FIELD_JCMLPCA = "JCMLPCA";
        public const string FIELD_JCMLWPA = "JCMLWPA";
        public const string FIELD_JCRPCR = "JCRPCR";
        public const string FIELD_JCRPMA = "JCRPMA";
        public const string FIELD_JCPOLW = "JCPOLW";
        public const string FIELD_JCUOCLA = "JCUOCLA";
        public const string FIELD_JCMLOCA = "JCMLOCA";
        public const string FIELD_JCMLWOA = "JCMLWOA";
        public const string FIELD_JCROCR = "JCROCR";
        public const string FIELD_JCROMA = "JCROMA";
        public const string FIELD_JCPELW = "JCPELW";
        public const string FIELD_JCUECLA = "JCUECLA";
        public const string FIELD_JCMLECA = "JCMLECA";
        public const string FIELD_JCMLWEA = "JCMLWEA";
        public const string FIELD_JCRECR = "JCRECR";
        public const string FIELD_JCREMA = "JCREMA";
        public const string FIELD_JCLDOM = "JCLDOM";
        public const string FIELD_JCLWCTD = "JCLWCTD";
        public const string FIELD_JCLWUTD = "JCLWUTD";
        public const string FIELD_JCJUR = "JCJUR";
        public const string FIELD_JCDWEND = "JCDWEND";
        public const string FIELD_JCMCTOL = "JCMCTOL";
        public const string FIELD_JCUST = "JCUST";
        public const string FIELD_JCNAME = "JCNAME";
        public const string FIELD_JCADDR1 = "JCADDR1";
        public const string FIELD_JCADDR2 = "JCADDR2";
        public const string FIELD_JCCITY = "JCCITY";
        public const string FIELD_JCSTATE = "JCSTATE";
        public const string FIELD_JCZIP = "JCZIP";
        public const string FIELD_JCCONT1 = "JCCONT1";
        /// <summary>
        /// The phone and contact names are split: JCCONT1 and JCPHN1 sit here, while JCCONT2 and
        /// JCPHN2 come after the bill-to names. Anyone scanning the list for a matching pair has to
        /// look in both places.
        /// </summary>
        public const string FIELD_JCPHN1 = "JCPHN1";
        public const string FIELD_JCFAX = "JCFAX";
        public const string FIELD_JBADDR1 = "JBADDR1";
        public const string FIELD_JBADDR2 = "JBADDR2";
        public const string FIELD_JBCITY = "JBCITY";
        public const string FIELD_JBSTATE = "JBSTATE";
        public const string FIELD_JBZIP = "JBZIP";
        public const string FIELD_JCCONT2 = "JCCONT2";
        public const string FIELD_JCPHN2 = "JCPHN2";
        public const string FIELD_JOWNCNT = "JOWNCNT";
        public const string FIELD_JCDATE = "JCDATE";
        /// <summary>
        /// FIELD_JRETPCT is the second retainage name. It is separate from FIELD_JRTNPCT above, and
        /// both are kept side by side.
        /// </summary>
        public const string FIELD_JRETPCT = "JRETPCT";
        public const string FIELD_JCTYPE = "JCTYPE";
        public const string FIELD_JCNT = "JCNT";
        public const string FIELD_JCNI = "JCNI";
        public const string FIELD_JOCNT = "JOCNT";
        /// <summary>
        /// The numbered series here starts without a digit: JPCNTC, then JPCNTC2 and JPCNTC3. Code
        /// that builds these names in a loop must special-case the first entry, because "JPCNTC1"
        /// is not among the values.
        /// </summary>
        public const string FIELD_JPCNTC = "JPCNTC";
        public const string FIELD_JPCNTC2 = "JPCNTC2";
        public const string FIELD_JPCNTC3 = "JPCNTC3";
        public const string FIELD_JACNTC = "JACNTC";
        public const string FIELD_JRVCNT = "JRVCNT";
        /// <summary>
        /// From here on, names follow a repeating set of endings: JTD, YTD, QTD, MTD, LM and NM,
        /// with PTD and LP in some sets. Each ending is a separate constant with its own string
        /// value; nothing in the class relates one to another.
        /// </summary>
        public const string FIELD_JYTDACN = "JYTDACN";
        public const string FIELD_JQTDACN = "JQTDACN";
        public const string FIELD_JMTDACN = "JMTDACN";
        public const string FIELD_JLMACN = "JLMACN";
        public const string FIELD_JNMACN = "JNMACN";
        public const string FIELD_JJTDWB = "JJTDWB";
        public const string FIELD_JYTDWB = "JYTDWB";
        public const string FIELD_JQTDWB = "JQTDWB";
        public const string FIELD_JMTDWB = "JMTDWB";
        public const string FIELD_JLMWB = "JLMWB";
        public const string FIELD_JNMWB = "JNMWB";
        public const string FIELD_JJTDRH = "JJTDRH";
        public const string FIELD_JYTDRH = "JYTDRH";
        public const string FIELD_JQTDRH = "JQTDRH";
        public const string FIELD_JMTDRH = "JMTDRH";
        public const string FIELD_JLMRH = "JLMRH";
        public const string FIELD_JNMRH = "JNMRH";
        public const string FIELD_JJTDPY = "JJTDPY";
        public const string FIELD_JYTDPY = "JYTDPY";
        public const string FIELD_JQTDPY = "JQTDPY";
        public const string FIELD_JMTDPY = "JMTDPY";
        public const string FIELD_JLMPY = "JLMPY";
        public const string FIELD_JNMPY = "JNMPY";
        public const string FIELD_JJTDADJ = "JJTDADJ";
        public const string FIELD_JYTDADJ = "JYTDADJ";
        public const string FIELD_JQTDADJ = "JQTDADJ";
        public const string FIELD_JMTDADJ = "JMTDADJ";
        public const string FIELD_JLMADJ = "JLMADJ";
        public const string FIELD_JNMADJ = "JNMADJ";
        /// <summary>
        /// FIELD_JBLBAL has a counterpart FIELD_JXBLBAL further down, which repeats the same stem
        /// with an X inserted.
        /// </summary>
        public const string FIELD_JBLBAL = "JBLBAL";
        public const string FIELD_JLSTDRR = "JLSTDRR";
        public const string FIELD_JOESTFN = "JOESTFN";
        public const string FIELD_JOEST = "JOEST";
        public const string FIELD_JPESTC = "JPESTC";
        public const string FIELD_JAESTC = "JAESTC";
        public const string FIELD_JTEST = "JTEST";
        public const string FIELD_JYTDAES = "JYTDAES";
        public const string FIELD_JQTDAES = "JQTDAES";
        public const string FIELD_JMTDAES = "JMTDAES";
        public const string FIELD_JLMAES = "JLMAES";
        public const string FIELD_JNMAES = "JNMAES";
        public const string FIELD_JOCOM = "JOCOM";
        public const string FIELD_JPCOMC = "JPCOMC";
        public const string FIELD_JACOMC = "JACOMC";
        public const string FIELD_JRVCOM = "JRVCOM";
        public const string FIELD_JCOMI = "JCOMI";
        public const string FIELD_JJTDC = "JJTDC";
        public const string FIELD_JYTDC = "JYTDC";
        public const string FIELD_JQTDC = "JQTDC";
        public const string FIELD_JMTDC = "JMTDC";
        public const string FIELD_JLMC = "JLMC";
        public const string FIELD_JNMC = "JNMC";
        public const string FIELD_JPTDC = "JPTDC";
        public const string FIELD_JLPC = "JLPC";
        public const string FIELD_JJTDCT = "JJTDCT";
        public const string FIELD_JYTDCT = "JYTDCT";
        public const string FIELD_JQTDCT = "JQTDCT";
        public const string FIELD_JMTDCT = "JMTDCT";
        public const string FIELD_JLMCT = "JLMCT";
        public const string FIELD_JNMCT = "JNMCT";
        public const string FIELD_JPTDCT = "JPTDCT";
        public const string FIELD_JLPCT = "JLPCT";
        public const string FIELD_JJTDDP = "JJTDDP";
        public const string FIELD_JYTDDP = "JYTDDP";
        public const string FIELD_JQTDDP = "JQTDDP";
        public const string FIELD_JMTDDP = "JMTDDP";
        public const string FIELD_JLMDP = "JLMDP";
        public const string FIELD_JNMDP = "JNMDP";
        public const string FIELD_JPTDDP = "JPTDDP";
        public const string FIELD_JLPDP = "JLPDP";
        public const string FIELD_JJTDDPT = "JJTDDPT";
        public const string FIELD_JYTDDPT = "JYTDDPT";
        public const string FIELD_JQTDDPT = "JQTDDPT";
        public const string FIELD_JMTDDPT = "JMTDDPT";
        public const string FIELD_JLMDPT = "JLMDPT";
        public const string FIELD_JNMDPT = "JNMDPT";
        public const string FIELD_JPTDDPT = "JPTDDPT";
        public const string FIELD_JLPDPT = "JLPDPT";
        public const string FIELD_JTXAMT = "JTXAMT";
        public const string FIELD_JTLEST = "JTLEST";
        public const string FIELD_JLUEST = "JLUEST";
        public const string FIELD_JTMEST = "JTMEST";
        public const string FIELD_JTSEST = "JTSEST";
        public const string FIELD_JTEEST = "JTEEST";
        public const string FIELD_JEUEST = "JEUEST";
        public const string FIELD_JTBEST = "JTBEST";
        public const string FIELD_JTOEST = "JTOEST";
        public const string FIELD_JTLCOM = "JTLCOM";
        public const string FIELD_JTMCOM = "JTMCOM";
        public const string FIELD_JTSCOM = "JTSCOM";
        public const string FIELD_JTECOM = "JTECOM";
        public const string FIELD_JTBCOM = "JTBCOM";
        public const string FIELD_JTOCOM = "JTOCOM";
        public const string FIELD_JCOMIL = "JCOMIL";
        public const string FIELD_JCOMIM = "JCOMIM";
        public const string FIELD_JCOMIS = "JCOMIS";
        public const string FIELD_JCOMIE = "JCOMIE";
        public const string FIELD_JCOMIB = "JCOMIB";
        public const string FIELD_JCOMIO = "JCOMIO";
        public const string FIELD_JJTDLC = "JJTDLC";
        public const string FIELD_JJTDLU = "JJTDLU";
        public const string FIELD_JJTDMC = "JJTDMC";
        public const string FIELD_JJTDSC = "JJTDSC";
        public const string FIELD_JJTDEC = "JJTDEC";
        public const string FIELD_JJTDEU = "JJTDEU";
        public const string FIELD_JJTDBC = "JJTDBC";
        public const string FIELD_JJTDOC = "JJTDOC";
        public const string FIELD_JMTDLC = "JMTDLC";
        public const string FIELD_JMTDLU = "JMTDLU";
        public const string FIELD_JMTDMC = "JMTDMC";
        public const string FIELD_JMTDSC = "JMTDSC";
        public const string FIELD_JMTDEC = "JMTDEC";
        public const string FIELD_JMTDEU = "JMTDEU";
        public const string FIELD_JMTDBC = "JMTDBC";
        public const string FIELD_JMTDOC = "JMTDOC";
        public const string FIELD_JLMLC = "JLMLC";
        public const string FIELD_JLMLU = "JLMLU";
        public const string FIELD_JLMMC = "JLMMC";
        public const string FIELD_JLMSC = "JLMSC";
        public const string FIELD_JLMEC = "JLMEC";
        public const string FIELD_JLMEU = "JLMEU";
        public const string FIELD_JLMBC = "JLMBC";
        public const string FIELD_JLMOC = "JLMOC";
        public const string FIELD_JNMLC = "JNMLC";
        public const string FIELD_JNMLU = "JNMLU";
        public const string FIELD_JNMMC = "JNMMC";
        public const string FIELD_JNMSC = "JNMSC";
        public const string FIELD_JNMEC = "JNMEC";
        public const string FIELD_JNMEU = "JNMEU";
        public const string FIELD_JNMBC = "JNMBC";
        public const string FIELD_JNMOC = "JNMOC";
        public const string FIELD_JPTDLC = "JPTDLC";
        public const string FIELD_JPTDLU = "JPTDLU";
        public const string FIELD_JPTDEC = "JPTDEC";
        public const string FIELD_JPTDEU = "JPTDEU";
        public const string FIELD_JJTDLDP = "JJTDLDP";
        public const string FIELD_JJTDMDP = "JJTDMDP";
        public const string FIELD_JJTDSDP = "JJTDSDP";
        public const string FIELD_JJTDEDP = "JJTDEDP";
        public const string FIELD_JJTDBDP = "JJTDBDP";
        public const string FIELD_JJTDODP = "JJTDODP";
        public const string FIELD_JLRDATE = "JLRDATE";
        public const string FIELD_JPCTCP = "JPCTCP";
        /// <summary>
        /// The numbered groups here have different lengths: JJFAM has three entries, JPFAM six,
        /// JCFAM four and JFRMT six. A loop over any one group needs that group's own upper bound.
        /// </summary>
        public const string FIELD_JJFAM1 = "JJFAM1";
        public const string FIELD_JJFAM2 = "JJFAM2";
        public const string FIELD_JJFAM3 = "JJFAM3";
        public const string FIELD_JPFAM1 = "JPFAM1";
        public const string FIELD_JPFAM2 = "JPFAM2";
        public const string FIELD_JPFAM3 = "JPFAM3";
        public const string FIELD_JPFAM4 = "JPFAM4";
        public const string FIELD_JPFAM5 = "JPFAM5";
        public const string FIELD_JPFAM6 = "JPFAM6";
        public const string FIELD_JCFAM1 = "JCFAM1";
        public const string FIELD_JCFAM2 = "JCFAM2";
        public const string FIELD_JCFAM3 = "JCFAM3";
        public const string FIELD_JCFAM4 = "JCFAM4";
        public const string FIELD_JFRMT1 = "JFRMT1";
        public const string FIELD_JFRMT2 = "JFRMT2";
        public const string FIELD_JFRMT3 = "JFRMT3";
        public const string FIELD_JFRMT4 = "JFRMT4";
        public const string FIELD_JFRMT5 = "JFRMT5";
        public const string FIELD_JFRMT6 = "JFRMT6";
        public const string FIELD_JFRMDTE = "JFRMDTE";
        /// <summary>
        /// From here the names largely repeat the earlier list with an X inserted. The position of
        /// the X and the shortened endings vary, so the names cannot be derived mechanically from
        /// their counterparts; for example, JPCNTC2 becomes JXPCNT2, and JYTDACN becomes JXYTDAC.
        /// </summary>
        public const string FIELD_JXOCNT = "JXOCNT";
        /// <summary>
        /// JXPCNTC, JXPCNT2 and JXPCNT3 do not share one stem: the first ends in C, the later two
        /// drop it. A loop building these names must treat the first entry separately.
        /// </summary>
        public const string FIELD_JXPCNTC = "JXPCNTC";
        public const string FIELD_JXPCNT2 = "JXPCNT2";
        public const string FIELD_JXPCNT3 = "JXPCNT3";
        public const string FIELD_JXACNTC = "JXACNTC";
        public const string FIELD_JXRVCNT = "JXRVCNT";
        public const string FIELD_JXYTDAC = "JXYTDAC";
        public const string FIELD_JXQTDAC = "JXQTDAC";
        public const string FIELD_JXMTDAC = "JXMTDAC";
        public const string FIELD_JXLMAC = "JXLMAC";
        public const string FIELD_JXNMAC = "JXNMAC";
        public const string FIELD_JXJTDWB = "JXJTDWB";
        public const string FIELD_JXYTDWB = "JXYTDWB";
        public const string FIELD_JXQTDWB = "JXQTDWB";
        public const string FIELD_JXMTDWB = "JXMTDWB";
        public const string FIELD_JXLMWB = "JXLMWB";
        public const string FIELD_JXNMWB = "JXNMWB";
        public const string FIELD_JXJTDRH = "JXJTDRH";
        public const string FIELD_JXYTDRH = "JXYTDRH";
        public const string FIELD_JXQTDRH = "JXQTDRH";
        public const string FIELD_JXMTDRH = "JXMTDRH";
        public const string FIELD_JXLMRH = "JXLMRH";
        public const string FIELD_JXNMRH = "JXNMRH";
        public const string FIELD_JXJTDPY = "JXJTDPY";
        public const string FIELD_JXYTDPY = "JXYTDPY";
        public const string FIELD_JXQTDPY = "JXQTDPY";
        public const string FIELD_JXMTDPY = "JXMTDPY";
        public const string FIELD_JXLMPY = "JXLMPY";
        public const string FIELD_JXNMPY = "JXNMPY";
        public const string FIELD_JXJTDAD = "JXJTDAD";
        public const string FIELD_JXYTDAD = "JXYTDAD";
        public const string FIELD_JXQTDAD = "JXQTDAD";
        public const string FIELD_JXMTDAD = "JXMTDAD";
        public const string FIELD_JXLMAD = "JXLMAD";
        public const string FIELD_JXNMAD = "JXNMAD";
        public const string FIELD_JXBLBAL = "JXBLBAL";
        public const string FIELD_JOXEST = "JOXEST";
        public const string FIELD_JPXEST = "JPXEST";
        public const string FIELD_JAXEST = "JAXEST";
        public const string FIELD_JTXEST = "JTXEST";
        public const string FIELD_JAXYTDE = "JAXYTDE";
        public const string FIELD_JAXQTDE = "JAXQTDE";
        public const string FIELD_JAXMTDE = "JAXMTDE";
        public const string FIELD_JAXLME = "JAXLME";
        public const string FIELD_JAXNME = "JAXNME";
        public const string FIELD_JOXCOM = "JOXCOM";
        public const string FIELD_JPXCOM = "JPXCOM";
        public const string FIELD_JAXCOM = "JAXCOM";
        public const string FIELD_JRVXCOM = "JRVXCOM";
        public const string FIELD_JCOMXI = "JCOMXI";
        public const string FIELD_JJTDXC = "JJTDXC";
        public const string FIELD_JYTDXC = "JYTDXC";
        public const string FIELD_JQTDXC = "JQTDXC";
        public const string FIELD_JMTDXC = "JMTDXC";
        public const string FIELD_JLMXC = "JLMXC";
        public const string FIELD_JNMXC = "JNMXC";
        public const string FIELD_JPTDXC = "JPTDXC";
        public const string FIELD_JLPXC = "JLPXC";
        public const string FIELD_JJTDXCT = "JJTDXCT";
        public const string FIELD_JYTDXCT = "JYTDXCT";
        public const string FIELD_JQTDXCT = "JQTDXCT";
        public const string FIELD_JMTDXCT = "JMTDXCT";
        public const string FIELD_JLMXCT = "JLMXCT";
        public const string FIELD_JNMXCT = "JNMXCT";
        public const string FIELD_JPTDXCT = "JPTDXCT";
        public const string FIELD_JLPXCT = "JLPXCT";
        public const string FIELD_JJTDXDP = "JJTDXDP";
        public const string FIELD_JYTDXDP = "JYTDXDP";
        public const string FIELD_JQTDXDP = "JQTDXDP";
        public const string FIELD_JMTDXDP = "JMTDXDP";
        public const string FIELD_JLMXDP = "JLMXDP";
        public const string FIELD_JNMXDP = "JNMXDP";
        public const string FIELD_JPTDXDP = "JPTDXDP";
        public const string FIELD_JLPXDP = "JLPXDP";
        public const string FIELD_JJTDXDT = "JJTDXDT";
        public const string FIELD_JYTDXDT = "JYTDXDT";
        public const string FIELD_JQTDXDT = "JQTDXDT";
        public const string FIELD_JMTDXDT = "JMTDXDT";
        /// <summary>
        /// JLMXDPT and JNMXDPT keep the full DPT ending, while their neighbours JMTDXDT, JPTDXDT
        /// and JQTDXDT end in XDT. Each value must be used exactly as written.
        /// </summary>
        public const string FIELD_JLMXDPT = "JLMXDPT";
        public const string FIELD_JNMXDPT = "JNMXDPT";
        public const string FIELD_JPTDXDT = "JPTDXDT";
        public const string FIELD_JLPXDPT = "JLPXDPT";
        public const string FIELD_JTXXAMT = "JTXXAMT";
        public const string FIELD_JTXLEST = "JTXLEST";
        public const string FIELD_JAXLUES = "JAXLUES";
        public const string FIELD_JTXMEST = "JTXMEST";
        public const string FIELD_JTXSEST = "JTXSEST";
        public const string FIELD_JTXEEST = "JTXEEST";
        public const string FIELD_JAXEUES = "JAXEUES";
        public const string FIELD_JTXBEST = "JTXBEST";
        public const string FIELD_JTXOEST = "JTXOEST";
        public const string FIELD_JTXLCOM = "JTXLCOM";
        public const string FIELD_JTXMCOM = "JTXMCOM";
        public const string FIELD_JTXSCOM = "JTXSCOM";
        public const string FIELD_JTXECOM = "JTXECOM";
        public const string FIELD_JTXBCOM = "JTXBCOM";
        public const string FIELD_JTXOCOM = "JTXOCOM";
        public const string FIELD_JCOMXIL = "JCOMXIL";
        public const string FIELD_JCOMXIM = "JCOMXIM";
        public const string FIELD_JCOMXIS = "JCOMXIS";
        public const string FIELD_JCOMXIE = "JCOMXIE";
        public const string FIELD_JCOMXIB = "JCOMXIB";
        public const string FIELD_JCOMXIO = "JCOMXIO";
        public const string FIELD_JJTDXLC = "JJTDXLC";
        public const string FIELD_JJTDXLU = "JJTDXLU";
        public const string FIELD_JJTDXMC = "JJTDXMC";
        public const string FIELD_JJTDXSC = "JJTDXSC";
        public const string FIELD_JJTDXEC = "JJTDXEC";
        public const string FIELD_JJTDXEU = "JJTDXEU";
        public const string FIELD_JJTDXBC = "JJTDXBC";
        public const string FIELD_JJTDXOC = "JJTDXOC";
        public const string FIELD_JMTDXLC = "JMTDXLC";
        public const string FIELD_JMTDXLU = "JMTDXLU";
        public const string FIELD_JMTDXMC = "JMTDXMC";
        public const string FIELD_JMTDXSC = "JMTDXSC";
        public const string FIELD_JMTDXEC = "JMTDXEC";
        public const string FIELD_JMTDXEU = "JMTDXEU";
        public const string FIELD_JMTDXBC = "JMTDXBC";
        public const string FIELD_JMTDXOC = "JMTDXOC";
        public const string FIELD_JLMXLC = "JLMXLC";
        public const string FIELD_JLMXLU = "JLMXLU";
        public const string FIELD_JLMXMC = "JLMXMC";
        public const string FIELD_JLMXSC = "JLMXSC";
        public const string FIELD_JLMXEC = "JLMXEC";
        public const string FIELD_JLMXEU = "JLMXEU";
        public const string FIELD_JLMXBC = "JLMXBC";
        public const string FIELD_JLMXOC = "JLMXOC";
        public const string FIELD_JNMXLC = "JNMXLC";
        public const string FIELD_JNMXLU = "JNMXLU";
        public const string FIELD_JNMXMC = "JNMXMC";
        public const string FIELD_JNMXSC = "JNMXSC";
        public const string FIELD_JNMXEC = "JNMXEC";
        public const string FIELD_JNMXEU = "JNMXEU";
        public const string FIELD_JNMXBC = "JNMXBC";
        public const string FIELD_JNMXOC = "JNMXOC";
        public const string FIELD_JPTDXLC = "JPTDXLC";
        public const string FIELD_JPTDXLU = "JPTDXLU";
        public const string FIELD_JPTDXEC = "JPTDXEC";
        public const string FIELD_JPTDXEU = "JPTDXEU";
        public const string FIELD_JJTDXLD = "JJTDXLD";
        public const string FIELD_JJTDXMD = "JJTDXMD";
        public const string FIELD_JJTDXSD = "JJTDXSD";
        public const string FIELD_JJTDXED = "JJTDXED";
        public const string FIELD_JJTDXBD = "JJTDXBD";
        public const string FIELD_JJTDXOD = "JJTDXOD";
        public const string FIELD_JXEFA1 = "JXEFA1";
        public const string FIELD_JXEFA2 = "JXEFA2";
        public const string FIELD_JXEFA3 = "JXEFA3";
        public const string FIELD_JXPFA1 = "JXPFA1";
        public const string FIELD_JXPFA2 = "JXPFA2";
        public const string FIELD_JXPFA3 = "JXPFA3";
        public const string FIELD_JXPFA4 = "JXPFA4";
        public const string FIELD_JXPFA5 = "JXPFA5";
        public const string FIELD_JXPFA6 = "JXPFA6";
        public const string FIELD_JXCFA1 = "JXCFA1";
        public const string FIELD_JXCFA2 = "JXCFA2";
        public const string FIELD_JXCFA3 = "JXCFA3";
        public const string FIELD_JXCFA4 = "JXCFA4";
        public const string FIELD_JFRMTX1 = "JFRMTX1";
        public const string FIELD_JFRMTX2 = "JFRMTX2";
        public const string FIELD_JFRMTX3 = "JFRMTX3";
        public const string FIELD_JFRMTX4 = "JFRMTX4";
        public const string FIELD_JFRMTX5 = "JFRMTX5";
        public const string FIELD_JFRMTX6 = "JFRMTX6";
        /// <summary>
        /// The three STAMP constants close the list. Their values are as plain as the rest, with
        /// the prefix removed from the constant name.
        /// </summary>
        public const string FIELD_JOSTAMP = "JOSTAMP";
        public const string FIELD_JDSTAMP = "JDSTAMP";
        public const string FIELD_JTSTAMP = "JTSTAMP";

        /// <summary>
        /// Backing store for the Links override. It stays null until a value is assigned. Because
        /// it is a non-generic ArrayList, its items are typed as object and need a cast when they
        /// are read.
        /// </summary>
        private ArrayList _links;
        /// <summary>
        /// Backing store for the Notes override. It stays null until assigned.
        /// </summary>
        private string _notes;
        /// <summary>
        /// Backing store shared by Job and PrimaryKey; both read and write this one field through
        /// the Job property. A new instance has null here, so PrimaryKey is also null until one of
        /// them is set.
        /// </summary>
        private string _job;
        private string _description;
        private string _address1;
        private string _address2;
        private string _city;
        private string _state;
        private string _zIPCode;
        private string _type;
        /// <summary>
        /// Declared uint, so it holds 0 through 4294967295. A negative int cannot be assigned
        /// without an explicit cast, and in an unchecked context such a cast wraps around; for
        /// example, -1 becomes 4294967295.
        /// </summary>
        private uint _size;
        private string _unitDescription;
        private string _securityID;
        private string _sitePhoneNumber;
        private string _faxPhoneNumber;
        private string _miscPhoneNumber;
        private string _projectManager;
        private string _miscTitle1;
        private string _miscTitle2;
        private string _miscTitle3;
        private string _miscTitle4;
        private string _projectManagerEmail;
        private string _superintendentEmail;
        private string _userDefKey1;
        private string _userDefKey2;
        /// <summary>
        /// Declared short, so it holds -32768 through 32767. The class gives no meaning to
        /// particular values and does not restrict them.
        /// </summary>
        private short _status;
        private bool _usePJChangeManagement;
        private short _extras;
        /// <summary>
        /// The date fields are nullable, so null is distinct from any real date, DateTime.MinValue
        /// included. Each date starts as null on a new instance.
        /// </summary>
        private DateTime? _estimatedStartDate;
        private DateTime? _estimatedCompDate;
        private DateTime? _revisedStartDate;
        private DateTime? _revisedCompDate;
        private DateTime? _actualStartDate;
        private DateTime? _actualCompleteDate;
        private DateTime? _lastCostUpdate;
        /// <summary>
        /// The twelve checklist flags start false on a new instance and hold only true or false;
        /// the class keeps no third, unset state for them.
        /// </summary>
        private bool _checklist1;
        private bool _checklist2;
        private bool _checklist3;
        private bool _checklist4;
        private bool _checklist5;
        private bool _checklist6;
        private bool _checklist7;
        private bool _checklist8;
        private bool _checklist9;
        private bool _checklist10;
        private bool _checklist11;
        private bool _checklist12;
        private string _aRCustomer;
        private string _jobTaxGroup;
        /// <summary>
        /// Billing method and level are plain shorts with no enumeration behind them in this class,
        /// so any short value is accepted and kept.
        /// </summary>
        private short _billingMethod;
        private short _billingLevel;
        private string _revenueAccountJREVACT;
        /// <summary>
        /// Kept separate from _retainagePercentJRETPCT further down. The two are independent
        /// doubles, and setting one never changes the other.
        /// </summary>
        private double _retainagePercentJRTNPCT;
        private bool _exemptfromFinanceCharg;
        private short _financeChargeType;
        private double _financeChargePercentage;
        private double _financeChargeFlatRate;
        private string _scopeofWork;
        /// <summary>
        /// A short rather than a bool, so it can hold more than two values; the class neither
        /// limits nor interprets them.
        /// </summary>
        private short _dailyEntryControl;
        private string _workersCompGroup;
        private string _pRBankAccount;
        private double _burdenPercent;
        private string _workState;
        private string _workLocal;
        private string _certifiedProject;
        private string _defaultRevenueCode;
        private bool _onHold;
        private string _approvalID;
        private string _aPBankAccount;
        private string _laborTaxGroup;
        private string _materialTaxGroup;
        private string _subcontractTaxGroup;
        private string _equipmentTaxGroup;
        private string _overheadTaxGroup;
        private string _otherTaxGroup;
        /// <summary>
        /// The cost account group is a short, while the prefix and account next to it are strings.
        /// They are stored independently, and nothing here builds one from another.
        /// </summary>
        private short _costAccountGroup;
        private string _costAccountPrefix;
        private string _costAccount;
        private string _costofSalesAccount;
        private string _revenueAccountJREVACC;
        private short _revenueRecogMethod;
        /// <summary>
        /// Vendor settings come in four parallel blocks, numbered 1 through 4. Each block has the
        /// same six fields: two generate and use-minimum flags, two double amounts, and two
        /// requirement flags. Adding a fifth block would mean six new fields and six new properties
        /// following the same pattern.
        /// </summary>
        private bool _generateVendorType1LW;
        private bool _useMinCommAmtForVendorType1LW;
        private double _minCommAmtForVendorType1LW;
        private double _minVendorType1LWAmt;
        private bool _reqVendorType1CertReps;
        private bool _reqVendorType1FinalCompApproval;
        private bool _generateVendorType2LW;
        private bool _useMinCommAmtForVendorType2LW;
        private double _minCommAmtForVendorType2LW;
        private double _minVendorType2LWAmt;
        private bool _reqVendorType2CertReps;
        private bool _reqVendorType2FinalCompApproval;
        private bool _generateVendorType3LW;
        private bool _useMinCommAmtForVendorType3LW;
        private double _minCommAmtForVendorType3LW;
        private double _minVendorType3LWAmt;
        private bool _reqVendorType3CertReps;
        private bool _reqVendorType3FinalCompApproval;
        private bool _generateVendorType4LW;
        private bool _useMinCommAmtForVendorType4LW;
        private double _minCommAmtForVendorType4LW;
        private double _minVendorType4LWAmt;
        private bool _reqVendorType4CertReps;
        private bool _reqVendorType4FinalCompApproval;
        /// <summary>
        /// A byte, so it holds 0 through 255. The setter accepts any byte value unchanged.
        /// </summary>
        private byte _lastDayofMonth;
        /// <summary>
        /// These two are shorts, not DateTime values, so they hold numbers and not calendar dates.
        /// </summary>
        private short _lWConditionalThruDate;
        private short _lWUncondThruDate;
        private string _jurisdiction;
        private short _certRptWeekEndingDay;
        /// <summary>
        /// A double tolerance with no bounds enforced. Negative or very large values are kept as
        /// assigned.
        /// </summary>
        private double _masterCmplncTolerance;
        /// <summary>
        /// The customer and bill-to fields below are separate strings. Setting a customer field
        /// does not fill in or change the matching bill-to field.
        /// </summary>
        private string _customer;
        private string _customerName;
        private string _customerAddress1;
        private string _customerAddress2;
        private string _customerCity;
        private string _customerState;
        private string _customerZIPCode;
        private string _customerContact1;
        private string _customerPhone1;
        private string _customerFaxNumber;
        private string _billtoAddress1;
        private string _billtoAddress2;
        private string _billtocity;
        private string _billtostate;
        private string _billtoZIPCode;
        private string _customerContact2;
        private string _customerPhone2;
        private string _ownerContractID;
        /// <summary>
        /// Nullable like the other dates; null means no contract date has been set.
        /// </summary>
        private DateTime? _contractDate;
        /// <summary>
        /// The second retainage percentage, independent of _retainagePercentJRTNPCT. The class does
        /// not say whether a rate is stored as a whole number or as a fraction; for example, 10 and
        /// 0.10 are both kept as given.
        /// </summary>
        private double _retainagePercentJRETPCT;
        private string _contractType;
        private string _contract;
        private string _item;
        /// <summary>
        /// The amounts from here on are doubles that default to 0.0. None of them is derived from
        /// the others, so a revised amount is whatever was last assigned to it, not a sum of
        /// originals and changes.
        /// </summary>
        private double _originalContractAmount;
        private double _potentialContractChangs;
        private double _submittedContractChangs;
        private double _verbalOkayContrctChngs;
        private double _jTDAprvdContractChgs;
        private double _revisedContractAmount;
        private double _yTDAprvdContractChgs;
        private double _qTDAprvdContractChgs;
        private double _mTDAprvdContractChgs;
        private double _lMAprvdContractChgs;
        private double _nMAprvdContractChgs;
        private double _jTDWorkBilled;
        private double _yTDWorkBilled;
        private double _qTDWorkBilled;
        private double _mTDWorkBilled;
        private double _lMWorkBilled;
        private double _nMWorkBilled;
        private double _jTDRetainageHeld;
        private double _yTDRetainageHeld;
        private double _qTDRetainageHeld;
        private double _mTDRetainageHeld;
        private double _lMRetainageHeld;
        private double _nMRetainageHeld;
        private double _jTDPayments;
        private double _yTDPayments;
        private double _qTDPayments;
        private double _mTDPayments;
        private double _lMPayments;
        private double _nMPayments;
        private double _jTDAdjustment;
        private double _yTDAdjustment;
        private double _qTDAdjustment;
        private double _mTDAdjustment;
        private double _lMAdjustment;
        private double _nMAdjustment;
        private double _receivableBalance;
        /// <summary>
        /// The last draw is stored as a string, not as a number or a date.
        /// </summary>
        private string _lastDraw;
        /// <summary>
        /// A plain flag with no effect on any other field in this class; in particular,
        /// _originalEstimate can still be assigned when it is true.
        /// </summary>
        private bool _origEstimateFinalized;
        private double _originalEstimate;
        private double _pendingEstimateChanges;
        private double _jTDAprvdEstimateChgs;
        private double _totalEstimate;
        private double _yTDAprvdEstimateChgs;
        private double _qTDAprvdEstimateChgs;
        private double _mTDAprvdEstimateChgs;
        private double _lMAprvdEstimateChgs;
        private double _nMAprvdEstimateChgs;
        private double _originalCommitment;
        private double _pendingCommitmentChangs;
        private double _approvedCommitmentChngs;
        private double _revisedCommitment;
        private double _commitmentInvoiced;
        private double _jTDCost;
        private double _yTDCost;
        private double _qTDCost;
        private double _mTDCost;
        private double _lMCost;
        private double _nMCost;
        /// <summary>
        /// The cost fields add WTD and LW entries to the JTD through NM set. Each period value is
        /// stored on its own, with no roll-up from one period to another.
        /// </summary>
        private double _wTDCost;
        private double _lWCost;
        private double _taxonJTDCost;
        private double _taxonYTDCost;
        private double _taxonQTDCost;
        private double _taxonMTDCost;
        private double _taxonLMCost;
        private double _taxonNMCost;
        private double _taxonWTDCost;
        private double _taxonLWCost;
        private double _jTDDollarsPaid;
        private double _yTDDollarsPaid;
        private double _qTDDollarsPaid;
        private double _mTDDollarsPaid;
        private double _lMDollarsPaid;
        private double _nMDollarsPaid;
        private double _wTDDollarsPaid;
        private double _lWDollarsPaid;
        private double _taxonJTDDollarsPaid;
        private double _taxonYTDDollarsPaid;
        private double _taxonQTDDollarsPaid;
        private double _taxonMTDDollarsPaid;
        private double _taxonLMDollarsPaid;
        private double _taxonNMDollarsPaid;
        private double _taxonWTDDollarsPd;
        private double _taxonLWDollarsPaid;
        private double _totalTaxAmount;
        /// <summary>
        /// Category totals cover labor, material, subcontract, equipment, overhead and other. Only
        /// labor and equipment also have a units field, so units exist for two of the six
        /// categories.
        /// </summary>
        private double _totalLaborEstimate;
        private double _totalLaborUnitsEst;
        private double _totalMaterialEstimate;
        private double _totalSubcontractEst;
        private double _totalEquipmentEstimate;
        private double _totalEquipmentUnitsEst;
        private double _totalOverheadEstimate;
        private double _totalOtherEstimate;
        private double _totalLaborCommitment;
        private double _totalMaterialCommitment;
        private double _totalSubCommitment;
        private double _totalEquipmentCommitmnt;
        private double _totalOverheadCommitment;
        private double _totalOtherCommitment;
        private double _commitmentInvoicdLabr;
        private double _commitmentInvcedMatrl;
        private double _commitmentInvoicedSub;
        private double _commitmentInvcdEqpmnt;
        private double _commitmentInvcedOvrhd;
        private double _commitmentInvoicdOthr;
        private double _jTDLaborCost;
        private double _jTDLaborUnits;
        private double _jTDMaterialCost;
        private double _jTDSubcontractCost;
        private double _jTDEquipmentCost;
        private double _jTDEquipmentUnits;
        private double _jTDOverheadCost;
        private double _jTDOtherCost;
        private double _mTDLaborCost;
        private double _mTDLaborUnits;
        private double _mTDMaterialCost;
        private double _mTDSubcontractCost;
        private double _mTDEquipmentCost;
        private double _mTDEquipmentUnits;
        private double _mTDOverheadCost;
        private double _mTDOtherCost;
        private double _lMLaborCost;
        private double _lMLaborUnits;
        private double _lMMaterialCost;
        private double _lMSubcontractCost;
        private double _lMEquipmentCost;
        private double _lMEquipmentUnits;
        private double _lMOverheadCost;
        private double _lMOtherCost;
        private double _nMLaborCost;
        private double _nMLaborUnits;
        private double _nMMaterialCost;
        private double _nMSubcontractCost;
        private double _nMEquipmentCost;
        private double _nMEquipmentUnits;
        private double _nMOverheadCost;
        private double _nMOtherCost;
        /// <summary>
        /// The WTD breakdown keeps only labor and equipment, cost and units. It does not cover all
        /// six categories as the JTD, MTD, LM and NM blocks do.
        /// </summary>
        private double _wTDLaborCost;
        private double _wTDLaborUnits;
        private double _wTDEquipmentCost;
        private double _wTDEquipmentUnits;
        private double _jTDLaborDollarsPaid;
        private double _jTDMaterialDollarsPaid;
        private double _jTDSubDollarsPaid;
        private double _jTDEquipmentDollarsPd;
        private double _jTDOverheadDollarsPaid;
        private double _jTDOtherDollarsPaid;
        /// <summary>
        /// Nullable date; null until a report date is assigned.
        /// </summary>
        private DateTime? _dateofLastReport;
        private double _percentComplete;
        /// <summary>
        /// The miscellaneous amount groups have different sizes: three general amounts, six with CC
        /// in the name, and four with Cat in the name.
        /// </summary>
        private double _mscAmt1;
        private double _mscAmt2;
        private double _mscAmt3;
        private double _mscCCAmt1;
        private double _mscCCAmt2;
        private double _mscCCAmt3;
        private double _mscCCAmt4;
        private double _mscCCAmt5;
        private double _mscCCAmt6;
        private double _mscCatAmt1;
        private double _mscCatAmt2;
        private double _mscCatAmt3;
        private double _mscCatAmt4;
        private double _customTotal1;
        private double _customTotal2;
        private double _customTotal3;
        private double _customTotal4;
        private double _customTotal5;
        private double _customTotal6;
        /// <summary>
        /// Nullable and independent of the six custom totals above. Assigning a custom total does
        /// not update this date.
        /// </summary>
        private DateTime? _lastCustomTotalUpdate;
        /// <summary>
        /// From here on, the fields repeat the amount groups above under Extras-style names. The
        /// prefixes are spelled inconsistently (_extras, _extrs, _extra, _extr), so each name must
        /// be used exactly as written.
        /// </summary>
        private double _extrasOrigContractAmnt;
        private double _extrsPotntlCntrctChngs;
        private double _extrsSbmttdCntrctChngs;
        private double _extrsVrblOkyCntrctChn;
        private double _extrsJTDAprvdCntrcChg;
        private double _extrasRevisedCntrctAmt;
        private double _extrsYTDAprvdCntrcChg;
        private double _extrsQTDAprvdCntrcChg;
        private double _extrsMTDAprvdCntrcChg;
        private double _extrsLMAprvdCntrcChgs;
        private double _extrsNMAprvdCntrcChgs;
        private double _extrasJTDWorkBilled;
        private double _extrasYTDWorkBilled;
        private double _extrasQTDWorkBilled;
        private double _extrasMTDWorkBilled;
        private double _extrasLMWorkBilled;
        private double _extrasNMWorkBilled;
        private double _extrasJTDRetainageHeld;
        private double _extrasYTDRetainageHeld;
        private double _extrasQTDRetainageHeld;
        private double _extrasMTDRetainageHeld;
        private double _extrasLMRetainageHeld;
        private double _extrasNMRetainageHeld;
        private double _extrasJTDPayments;
        private double _extrasYTDPayments;
        private double _extrasQTDPayments;
        private double _extrasMTDPayments;
        private double _extrasLMPayments;
        private double _extrasNMPayments;
        private double _extrasJTDAdjustment;
        private double _extrasYTDAdjustment;
        private double _extrasQTDAdjustment;
        private double _extrasMTDAdjustment;
        private double _extrasLMAdjustment;
        private double _extrasNMAdjustment;
        private double _extrasBillingBalance;
        private double _extrasOriginalEstimate;
        private double _extrasPndngEstimatChgs;
        private double _extrasJTDAprvdEstChgs;
        private double _extrasTotalEstimate;
        private double _extrasYTDAprvdEstChgs;
        private double _extrasQTDAprvdEstChgs;
        private double _extrasMTDAprvdEstChgs;
        private double _extrasLMAprvdEstChgs;
        private double _extrasNMAprvdEstChgs;
        private double _extraOriginalCommitment;
        private double _extrPndngCommtmntChngs;
        private double _extrApprvdCommtmntChng;
        private double _extraRevisedCommitment;
        private double _extraCommitmentInvoiced;
        private double _extrasJTDCost;
        private double _extrasYTDCost;
        private double _extrasQTDCost;
        private double _extrasMTDCst;
        private double _extrasLMCost;
        private double _extrasNMCost;
        private double _extrasWTDCost;
        private double _extrasLWCost;
        private double _taxonExtrasJTDCost;
        private double _taxonExtrasYTDCost;
        private double _taxonExtrasQTDCost;
        private double _taxonExtrasMTDCst;
        private double _taxonExtrasLMCost;
        private double _taxonExtrasNMCost;
        private double _taxonExtrasWTDCost;
        private double _taxonExtrasLWCost;
        private double _extrasJTDDollarsPaid;
        private double _extrasYTDDollarsPaid;
        private double _extrasQTDDollarsPaid;
        private double _extrasMTDDollarsPaid;
        private double _extrasLMDollarsPaid;
        private double _extrasNMDollarsPaid;
        private double _extrasWTDDollarsPaid;
        private double _extrasLWDollarsPaid;
        private double _taxExtrasJTDDollrsPd;
        private double _taxExtrasYTDDollrsPd;
        private double _taxExtrasQTDDollrsPd;
        private double _taxExtrasMTDDollrsPd;
        private double _taxExtrasLMDollrsPd;
        private double _taxExtrasNMDollrsPd;
        private double _taxonExtrasWTDDP;
        private double _taxonExtrasLWDP;
        /// <summary>
        /// The extras tax total is a separate stored value, not a sum of the extras tax-on-cost or
        /// tax-on-paid fields.
        /// </summary>
        private double _extrasTotalTaxAmount;
        private double _extrasTotalLaborEstimt;
        private double _extrasTotlLabrUntsEst;
        private double _extrasTotalMaterialEst;
        private double _extraTotalSubEstimate;
        private double _extraTotalEqpmentEstmt;
        private double _extrTotlEqpmntUntsEst;
        private double _extraTotalOverheadEst;
        private double _extraTotalOtherEstimat;
        private double _extraTotalLabrCommtmnt;
        private double _extraTotalMatCommitmnt;
        private double _extraTotalSubCommitmnt;
        private double _extrTotlEqpmntCommtmnt;
        private double _extraTotlOvrhdCommtmnt;
        private double _extraTotalOthrCommtmnt;
        private double _extraCommtmntInvLabr;
        private double _extrCommtmntInvMatrl;
        private double _extraCommitmntInvSub;
        private double _extrCommtmntInvEqpmn;
        private double _extrCommtmntInvOvrhd;
        private double _extraCommtmntInvOthr;
        private double _extrasJTDLaborCost;
        private double _extrasJTDLaborUnits;
        private double _extrasJTDMaterialCost;
        private double _extrasJTDSubCost;
        private double _extrasJTDEquipmentCost;
        private double _extrasJTDEquipmentUnts;
        private double _extrasJTDOverheadCost;
        private double _extrasJTDOtherCost;
        private double _extrasMTDLaborCost;
        private double _extrasMTDLaborUnits;
        private double _extrasMTDMaterialCost;
        private double _extrasMTDSubCost;
        private double _extrasMTDEquipmentCost;
        private double _extrasMTDEquipmentUnts;
        private double _extrasMTDOverheadCost;
        private double _extrasMTDOtherCost;
        private double _extrasLMLaborCost;
        private double _extrasLMLaborUnits;
        private double _extrasLMMaterialCost;
        private double _extrasLMSubCost;
        private double _extrasLMEquipmentCost;
        private double _extrasLMEquipmentUnits;
        private double _extrasLMOverheadCost;
        private double _extrasLMOtherCost;
        private double _extrasNMLaborCost;
        private double _extrasNMLaborUnits;
        private double _extrasNMMaterialCost;
        private double _extrasNMSubCost;
        private double _extrasNMEquipmentCost;
        private double _extrasNMEquipmentUnits;
        private double _extrasNMOverheadCost;
        private double _extrasNMOtherCost;
        private double _extrasWTDLaborCost;
        private double _extrasWTDLaborUnits;
        private double _extrasWTDEquipmentCost;
        private double _extrasWTDEquipmentUnts;
        private double _extrasJTDLaborDllrsPd;
        private double _extrasJTDMatDllrsPaid;
        private double _extrasJTDSubDllrsPaid;
        private double _extrsJTDEqpmntDllrsPd;
        private double _extrasJTDOvrhdDllrsPd;
        private double _extrasJTDOtherDllrsPd;
        private double _extrasMscAmt1;
        private double _extrasMscAmt2;
        private double _extrasMscAmt3;
        private double _extrasMscCCAmt1;
        private double _extrasMscCCAmt2;
        private double _extrasMscCCAmt3;
        private double _extrasMscCCAmt4;
        private double _extrasMscCCAmt5;
        private double _extrasMscCCAmt6;
        private double _extrasMscCatAmt1;
        private double _extrasMscCatAmt2;
        private double _extrasMscCatAmt3;
        private double _extrasMscCatAmt4;
        private double _extrasCustomTotal1;
        private double _extrasCustomTotal2;
        private double _extrasCustomTotal3;
        private double _extrasCustomTotal4;
        private double _extrasCustomTotal5;
        private double _extrasCustomTotal6;
        /// <summary>
        /// The last field, a string stamp. It is null until assigned and is not filled in
        /// automatically by this class.
        /// </summary>
        private string _operatorStamp;

        /// <summary>
        /// Overrides the base key and forwards both directions to Job. For example, assigning
        /// PrimaryKey = "J100" runs the Job setter: _job becomes "J100" and OnPropertyChanged is
        /// called once, from inside Job, and reading Job afterwards returns "J100".
        /// </summary>
        public override string PrimaryKey
        {
            // Reads the current Job value, so a later change to Job is seen here at once, with no
            // separate copy to keep in sync.
            get { return Job; }
            // Contains no call of its own to OnPropertyChanged. The notification comes from the
            // Job setter that this line invokes.
            set { Job = value; }
        }

        /// <summary>
        /// The setter replaces the stored reference and then notifies. Adding to or removing from
        /// the list it returns does not go through this setter, so such in-place changes raise no
        /// OnPropertyChanged from this class.
        /// </summary>
        public override ArrayList Links { get { return _links; } set { _links = value; OnPropertyChanged(); } }

        /// <summary>
        /// Overrides the base Notes member and keeps its value in _notes. Null and empty strings
        /// are stored as given.
        /// </summary>
        public override string Notes { get { return _notes; } set { _notes = value; OnPropertyChanged(); } }

        /// <summary>
        /// This is the record's key. Setting it also changes what PrimaryKey returns. Null is
        /// accepted and stored, because the setter does no check.
        /// </summary>
        public string Job { get { return _job; } set { _job = value; OnPropertyChanged(); } }

        /// <summary>
        /// This is the pattern for every property that follows: assign the backing field, then call
        /// OnPropertyChanged with no argument. There is no comparison with the old value, so
        /// assigning an equal value still notifies. There is also no trimming, length limit or
        /// range check.
        /// </summary>
        public string Description { get { return _description; } set { _description = value; OnPropertyChanged(); } }

        public string Address1 { get { return _address1; } set { _address1 = value; OnPropertyChanged(); } }

        public string Address2 { get { return _address2; } set { _address2 = value; OnPropertyChanged(); } }

        public string City { get { return _city; } set { _city = value; OnPropertyChanged(); } }

        public string State { get { return _state; } set { _state = value; OnPropertyChanged(); } }

        public string ZIPCode { get { return _zIPCode; } set { _zIPCode = value; OnPropertyChanged(); } }

        public string Type { get { return _type; } set { _type = value; OnPropertyChanged(); } }

        /// <summary>
        /// A uint property, so callers holding an int must cast explicitly; the setter then stores
        /// and notifies as usual.
        /// </summary>
        public uint Size { get { return _size; } set { _size = value; OnPropertyChanged(); } }

        public string UnitDescription { get { return _unitDescription; } set { _unitDescription = value; OnPropertyChanged(); } }

        public string SecurityID { get { return _securityID; } set { _securityID = value; OnPropertyChanged(); } }

        public string SitePhoneNumber { get { return _sitePhoneNumber; } set { _sitePhoneNumber = value; OnPropertyChanged(); } }

        public string FaxPhoneNumber { get { return _faxPhoneNumber; } set { _faxPhoneNumber = value; OnPropertyChanged(); } }

        public string MiscPhoneNumber { get { return _miscPhoneNumber; } set { _miscPhoneNumber = value; OnPropertyChanged(); } }

        public string ProjectManager { get { return _projectManager; } set { _projectManager = value; OnPropertyChanged(); } }

        public string MiscTitle1 { get { return _miscTitle1; } set { _miscTitle1 = value; OnPropertyChanged(); } }

        public string MiscTitle2 { get { return _miscTitle2; } set { _miscTitle2 = value; OnPropertyChanged(); } }

        public string MiscTitle3 { get { return _miscTitle3; } set { _miscTitle3 = value; OnPropertyChanged(); } }

        public string MiscTitle4 { get { return _miscTitle4; } set { _miscTitle4 = value; OnPropertyChanged(); } }

        public string ProjectManagerEmail { get { return _projectManagerEmail; } set { _projectManagerEmail = value; OnPropertyChanged(); } }

        public string SuperintendentEmail { get { return _superintendentEmail; } set { _superintendentEmail = value; OnPropertyChanged(); } }

        public string UserDefKey1 { get { return _userDefKey1; } set { _userDefKey1 = value; OnPropertyChanged(); } }

        public string UserDefKey2 { get { return _userDefKey2; } set { _userDefKey2 = value; OnPropertyChanged(); } }

        /// <summary>
        /// Any short is accepted. The class attaches no meaning to particular status values.
        /// </summary>
        public short Status { get { return _status; } set { _status = value; OnPropertyChanged(); } }

        /// <summary>
        /// A plain flag. Nothing in this class changes its behaviour based on it.
        /// </summary>
        public bool UsePJChangeManagement { get { return _usePJChangeManagement; } set { _usePJChangeManagement = value; OnPropertyChanged(); } }

        /// <summary>
        /// A short named Extras. Nothing in this class ties it to the Extras-prefixed amount
        /// properties further down; they are stored independently.
        /// </summary>
        public short Extras { get { return _extras; } set { _extras = value; OnPropertyChanged(); } }

        /// <summary>
        /// Each date property accepts null to clear the date. Assigning DateTime.MinValue stores a
        /// real date, not null, so HasValue stays true.
        /// </summary>
        public DateTime? EstimatedStartDate { get { return _estimatedStartDate; } set { _estimatedStartDate = value; OnPropertyChanged(); } }

        public DateTime? EstimatedCompDate { get { return _estimatedCompDate; } set { _estimatedCompDate = value; OnPropertyChanged(); } }

        public DateTime? RevisedStartDate { get { return _revisedStartDate; } set { _revisedStartDate = value; OnPropertyChanged(); } }

        public DateTime? RevisedCompDate { get { return _revisedCompDate; } set { _revisedCompDate = value; OnPropertyChanged(); } }

        public DateTime? ActualStartDate { get { return _actualStartDate; } set { _actualStartDate = value; OnPropertyChanged(); } }

        public DateTime? ActualCompleteDate { get { return _actualCompleteDate; } set { _actualCompleteDate = value; OnPropertyChanged(); } }

        /// <summary>
        /// Stored like any other date. It is not updated automatically when a cost property
        /// changes.
        /// </summary>
        public DateTime? LastCostUpdate { get { return _lastCostUpdate; } set { _lastCostUpdate = value; OnPropertyChanged(); } }

        /// <summary>
        /// Checklist1 through Checklist12 are twelve independent flags, each with its own field and
        /// notification.
        /// </summary>
        public bool Checklist1 { get { return _checklist1; } set { _checklist1 = value; OnPropertyChanged(); } }

        public bool Checklist2 { get { return _checklist2; } set { _checklist2 = value; OnPropertyChanged(); } }

        public bool Checklist3 { get { return _checklist3; } set { _checklist3 = value; OnPropertyChanged(); } }

        public bool Checklist4 { get { return _checklist4; } set { _checklist4 = value; OnPropertyChanged(); } }

        public bool Checklist5 { get { return _checklist5; } set { _checklist5 = value; OnPropertyChanged(); } }

        public bool Checklist6 { get { return _checklist6; } set { _checklist6 = value; OnPropertyChanged(); } }

        public bool Checklist7 { get { return _checklist7; } set { _checklist7 = value; OnPropertyChanged(); } }

        public bool Checklist8 { get { return _checklist8; } set { _checklist8 = value; OnPropertyChanged(); } }

        public bool Checklist9 { get { return _checklist9; } set { _checklist9 = value; OnPropertyChanged(); } }

        public bool Checklist10 { get { return _checklist10; } set { _checklist10 = value; OnPropertyChanged(); } }

        public bool Checklist11 { get { return _checklist11; } set { _checklist11 = value; OnPropertyChanged(); } }

        public bool Checklist12 { get { return _checklist12; } set { _checklist12 = value; OnPropertyChanged(); } }

        public string ARCustomer { get { return _aRCustomer; } set { _aRCustomer = value; OnPropertyChanged(); } }

        public string JobTaxGroup { get { return _jobTaxGroup; } set { _jobTaxGroup = value; OnPropertyChanged(); } }

        public short BillingMethod { get { return _billingMethod; } set { _billingMethod = value; OnPropertyChanged(); } }

        public short BillingLevel { get { return _billingLevel; } set { _billingLevel = value; OnPropertyChanged(); } }

        /// <summary>
        /// The JREVACT suffix is part of the property name, so code that looks this property up by
        /// name must include it. Its partner RevenueAccountJREVACC is a different property.
        /// </summary>
        public string RevenueAccountJREVACT { get { return _revenueAccountJREVACT; } set { _revenueAccountJREVACT = value; OnPropertyChanged(); } }

        /// <summary>
        /// The JRTNPCT suffix separates this from RetainagePercentJRETPCT. No range is enforced, so
        /// 10, 0.10 or a negative value is stored unchanged.
        /// </summary>
        public double RetainagePercentJRTNPCT { get { return _retainagePercentJRTNPCT; } set { _retainagePercentJRTNPCT = value; OnPropertyChanged(); } }

        /// <summary>
        /// The exemption flag does not clear or block the finance charge type, percentage or flat
        /// rate below; all four are set independently.
        /// </summary>
        public bool ExemptfromFinanceCharg { get { return _exemptfromFinanceCharg; } set { _exemptfromFinanceCharg = value; OnPropertyChanged(); } }

        /// <summary>
        /// A short with no enumeration in this class. Whatever value is given is stored, whatever
        /// the percentage and flat-rate properties hold.
        /// </summary>
        public short FinanceChargeType { get { return _financeChargeType; } set { _financeChargeType = value; OnPropertyChanged(); } }

        /// <summary>
        /// A percentage and a flat rate are both kept. The class does not pick one over the other
        /// or combine them.
        /// </summary>
        public double FinanceChargePercentage { get { return _financeChargePercentage; } set { _financeChargePercentage = value; OnPropertyChanged(); } }

        public double FinanceChargeFlatRate { get { return _financeChargeFlatRate; } set { _financeChargeFlatRate = value; OnPropertyChanged(); } }

        public string ScopeofWork { get { return _scopeofWork; } set { _scopeofWork = value; OnPropertyChanged(); } }

        public short DailyEntryControl { get { return _dailyEntryControl; } set { _dailyEntryControl = value; OnPropertyChanged(); } }

        public string WorkersCompGroup { get { return _workersCompGroup; } set { _workersCompGroup = value; OnPropertyChanged(); } }

        public string PRBankAccount { get { return _pRBankAccount; } set { _pRBankAccount = value; OnPropertyChanged(); } }

        /// <summary>
        /// Stored as given. The class does not say whether the value is a whole-number percent or a
        /// fraction.
        /// </summary>
        public double BurdenPercent { get { return _burdenPercent; } set { _burdenPercent = value; OnPropertyChanged(); } }

        public string WorkState { get { return _workState; } set { _workState = value; OnPropertyChanged(); } }

        public string WorkLocal { get { return _workLocal; } set { _workLocal = value; OnPropertyChanged(); } }

        public string CertifiedProject { get { return _certifiedProject; } set { _certifiedProject = value; OnPropertyChanged(); } }

        public string DefaultRevenueCode { get { return _defaultRevenueCode; } set { _defaultRevenueCode = value; OnPropertyChanged(); } }

        /// <summary>
        /// A plain flag that blocks no other setter; every property stays assignable while it is
        /// true.
        /// </summary>
        public bool OnHold { get { return _onHold; } set { _onHold = value; OnPropertyChanged(); } }

        public string ApprovalID { get { return _approvalID; } set { _approvalID = value; OnPropertyChanged(); } }

        public string APBankAccount { get { return _aPBankAccount; } set { _aPBankAccount = value; OnPropertyChanged(); } }

        public string LaborTaxGroup { get { return _laborTaxGroup; } set { _laborTaxGroup = value; OnPropertyChanged(); } }

        public string MaterialTaxGroup { get { return _materialTaxGroup; } set { _materialTaxGroup = value; OnPropertyChanged(); } }

        public string SubcontractTaxGroup { get { return _subcontractTaxGroup; } set { _subcontractTaxGroup = value; OnPropertyChanged(); } }

        public string EquipmentTaxGroup { get { return _equipmentTaxGroup; } set { _equipmentTaxGroup = value; OnPropertyChanged(); } }

        public string OverheadTaxGroup { get { return _overheadTaxGroup; } set { _overheadTaxGroup = value; OnPropertyChanged(); } }

        public string OtherTaxGroup { get { return _otherTaxGroup; } set { _otherTaxGroup = value; OnPropertyChanged(); } }

        /// <summary>
        /// A short group number, set independently of CostAccountPrefix and CostAccount. No account
        /// string is built from these parts here.
        /// </summary>
        public short CostAccountGroup { get { return _costAccountGroup; } set { _costAccountGroup = value; OnPropertyChanged(); } }

        public string CostAccountPrefix { get { return _costAccountPrefix; } set { _costAccountPrefix = value; OnPropertyChanged(); } }

        public string CostAccount { get { return _costAccount; } set { _costAccount = value; OnPropertyChanged(); } }

        public string CostofSalesAccount { get { return _costofSalesAccount; } set { _costofSalesAccount = value; OnPropertyChanged(); } }

        /// <summary>
        /// The counterpart of RevenueAccountJREVACT above. The two suffixes are the only thing
        /// telling these two properties apart.
        /// </summary>
        public string RevenueAccountJREVACC { get { return _revenueAccountJREVACC; } set { _revenueAccountJREVACC = value; OnPropertyChanged(); } }

        /// <summary>
        /// A short like the other method codes; any value is kept.
        /// </summary>
        public short RevenueRecogMethod { get { return _revenueRecogMethod; } set { _revenueRecogMethod = value; OnPropertyChanged(); } }

        /// <summary>
        /// First of the four vendor blocks. The Use flag and the two amounts next to it do not
        /// depend on one another: MinCommAmtForVendorType1LW keeps its value even when
        /// UseMinCommAmtForVendorType1LW is false.
        /// </summary>
        public bool GenerateVendorType1LW { get { return _generateVendorType1LW; } set { _generateVendorType1LW = value; OnPropertyChanged(); } }

        public bool UseMinCommAmtForVendorType1LW { get { return _useMinCommAmtForVendorType1LW; } set { _useMinCommAmtForVendorType1LW = value; OnPropertyChanged(); } }

        public double MinCommAmtForVendorType1LW { get { return _minCommAmtForVendorType1LW; } set { _minCommAmtForVendorType1LW = value; OnPropertyChanged(); } }

        public double MinVendorType1LWAmt { get { return _minVendorType1LWAmt; } set { _minVendorType1LWAmt = value; OnPropertyChanged(); } }

        public bool ReqVendorType1CertReps { get { return _reqVendorType1CertReps; } set { _reqVendorType1CertReps = value; OnPropertyChanged(); } }

        public bool ReqVendorType1FinalCompApproval { get { return _reqVendorType1FinalCompApproval; } set { _reqVendorType1FinalCompApproval = value; OnPropertyChanged(); } }

        /// <summary>
        /// The second vendor block repeats the six-property shape of block 1, each property with
        /// its own backing field.
        /// </summary>
        public bool GenerateVendorType2LW { get { return _generateVendorType2LW; } set { _generateVendorType2LW = value; OnPropertyChanged(); } }

        public bool UseMinCommAmtForVendorType2LW { get { return _useMinCommAmtForVendorType2LW; } set { _useMinCommAmtForVendorType2LW = value; OnPropertyChanged(); } }

        public double MinCommAmtForVendorType2LW { get { return _minCommAmtForVendorType2LW; } set { _minCommAmtForVendorType2LW = value; OnPropertyChanged(); } }

        public double MinVendorType2LWAmt { get { return _minVendorType2LWAmt; } set { _minVendorType2LWAmt = value; OnPropertyChanged(); } }

        public bool ReqVendorType2CertReps { get { return _reqVendorType2CertReps; } set { _reqVendorType2CertReps = value; OnPropertyChanged(); } }

        public bool ReqVendorType2FinalCompApproval { get { return _reqVendorType2FinalCompApproval; } set { _reqVendorType2FinalCompApproval = value; OnPropertyChanged(); } }

        /// <summary>
        /// The third vendor block follows the same six-property shape.
        /// </summary>
        public bool GenerateVendorType3LW { get { return _generateVendorType3LW; } set { _generateVendorType3LW = value; OnPropertyChanged(); } }

        public bool UseMinCommAmtForVendorType3LW { get { return _useMinCommAmtForVendorType3LW; } set { _useMinCommAmtForVendorType3LW = value; OnPropertyChanged(); } }

        public double MinCommAmtForVendorType3LW { get { return _minCommAmtForVendorType3LW; } set { _minCommAmtForVendorType3LW = value; OnPropertyChanged(); } }

        public double MinVendorType3LWAmt { get { return _minVendorType3LWAmt; } set { _minVendorType3LWAmt = value; OnPropertyChanged(); } }

        public bool ReqVendorType3CertReps { get { return _reqVendorType3CertReps; } set { _reqVendorType3CertReps = value; OnPropertyChanged(); } }

        public bool ReqVendorType3FinalCompApproval { get { return _reqVendorType3FinalCompApproval; } set { _reqVendorType3FinalCompApproval = value; OnPropertyChanged(); } }

        /// <summary>
        /// The fourth and last vendor block. The numbering stops at 4, and no collection indexes
        /// the blocks.
        /// </summary>
        public bool GenerateVendorType4LW { get { return _generateVendorType4LW; } set { _generateVendorType4LW = value; OnPropertyChanged(); } }

        public bool UseMinCommAmtForVendorType4LW { get { return _useMinCommAmtForVendorType4LW; } set { _useMinCommAmtForVendorType4LW = value; OnPropertyChanged(); } }

        public double MinCommAmtForVendorType4LW { get { return _minCommAmtForVendorType4LW; } set { _minCommAmtForVendorType4LW = value; OnPropertyChanged(); } }

        public double MinVendorType4LWAmt { get { return _minVendorType4LWAmt; } set { _minVendorType4LWAmt = value; OnPropertyChanged(); } }

        public bool ReqVendorType4CertReps { get { return _reqVendorType4CertReps; } set { _reqVendorType4CertReps = value; OnPropertyChanged(); } }

        public bool ReqVendorType4FinalCompApproval { get { return _reqVendorType4FinalCompApproval; } set { _reqVendorType4FinalCompApproval = value; OnPropertyChanged(); } }

        /// <summary>
        /// A byte property, so it holds 0 through 255. An int must be cast to byte before it can be
        /// assigned.
        /// </summary>
        public byte LastDayofMonth { get { return _lastDayofMonth; } set { _lastDayofMonth = value; OnPropertyChanged(); } }

        /// <summary>
        /// Both thru-date properties are shorts, so they carry numbers and not dates.
        /// </summary>
        public short LWConditionalThruDate { get { return _lWConditionalThruDate; } set { _lWConditionalThruDate = value; OnPropertyChanged(); } }

        public short LWUncondThruDate { get { return _lWUncondThruDate; } set { _lWUncondThruDate = value; OnPropertyChanged(); } }

        public string Jurisdiction { get { return _jurisdiction; } set { _jurisdiction = value; OnPropertyChanged(); } }

        /// <summary>
        /// A short day value, with no range limit in this class.
        /// </summary>
        public short CertRptWeekEndingDay { get { return _certRptWeekEndingDay; } set { _certRptWeekEndingDay = value; OnPropertyChanged(); } }

        public double MasterCmplncTolerance { get { return _masterCmplncTolerance; } set { _masterCmplncTolerance = value; OnPropertyChanged(); } }

        /// <summary>
        /// Customer holds its own string. Setting it does not load or change CustomerName or the
        /// address properties; each is assigned separately.
        /// </summary>
        public string Customer { get { return _customer; } set { _customer = value; OnPropertyChanged(); } }

        public string CustomerName { get { return _customerName; } set { _customerName = value; OnPropertyChanged(); } }

        public string CustomerAddress1 { get { return _customerAddress1; } set { _customerAddress1 = value; OnPropertyChanged(); } }

        public string CustomerAddress2 { get { return _customerAddress2; } set { _customerAddress2 = value; OnPropertyChanged(); } }

        public string CustomerCity { get { return _customerCity; } set { _customerCity = value; OnPropertyChanged(); } }

        public string CustomerState { get { return _customerState; } set { _customerState = value; OnPropertyChanged(); } }

        public string CustomerZIPCode { get { return _customerZIPCode; } set { _customerZIPCode = value; OnPropertyChanged(); } }

        public string CustomerContact1 { get { return _customerContact1; } set { _customerContact1 = value; OnPropertyChanged(); } }

        public string CustomerPhone1 { get { return _customerPhone1; } set { _customerPhone1 = value; OnPropertyChanged(); } }

        public string CustomerFaxNumber { get { return _customerFaxNumber; } set { _customerFaxNumber = value; OnPropertyChanged(); } }

        /// <summary>
        /// The bill-to address is stored apart from the customer address above. Leaving it unset
        /// keeps null here; nothing copies the customer address in.
        /// </summary>
        public string BilltoAddress1 { get { return _billtoAddress1; } set { _billtoAddress1 = value; OnPropertyChanged(); } }

        public string BilltoAddress2 { get { return _billtoAddress2; } set { _billtoAddress2 = value; OnPropertyChanged(); } }

        public string Billtocity { get { return _billtocity; } set { _billtocity = value; OnPropertyChanged(); } }

        public string Billtostate { get { return _billtostate; } set { _billtostate = value; OnPropertyChanged(); } }

        public string BilltoZIPCode { get { return _billtoZIPCode; } set { _billtoZIPCode = value; OnPropertyChanged(); } }

        public string CustomerContact2 { get { return _customerContact2; } set { _customerContact2 = value; OnPropertyChanged(); } }

        public string CustomerPhone2 { get { return _customerPhone2; } set { _customerPhone2 = value; OnPropertyChanged(); } }

        public string OwnerContractID { get { return _ownerContractID; } set { _ownerContractID = value; OnPropertyChanged(); } }

        /// <summary>
        /// Nullable; assign null to clear the contract date.
        /// </summary>
        public DateTime? ContractDate { get { return _contractDate; } set { _contractDate = value; OnPropertyChanged(); } }

        /// <summary>
        /// The second retainage rate, independent of RetainagePercentJRTNPCT. Setting one leaves
        /// the other unchanged.
        /// </summary>
        public double RetainagePercentJRETPCT { get { return _retainagePercentJRETPCT; } set { _retainagePercentJRETPCT = value; OnPropertyChanged(); } }

        public string ContractType { get { return _contractType; } set { _contractType = value; OnPropertyChanged(); } }

        public string Contract { get { return _contract; } set { _contract = value; OnPropertyChanged(); } }

        public string Item { get { return _item; } set { _item = value; OnPropertyChanged(); } }

        /// <summary>
        /// The contract amounts are independent. For example, setting OriginalContractAmount to
        /// 1000 and JTDAprvdContractChgs to 200 leaves RevisedContractAmount at its old value, not
        /// 1200, until it is assigned itself.
        /// </summary>
        public double OriginalContractAmount { get { return _originalContractAmount; } set { _originalContractAmount = value; OnPropertyChanged(); } }

        public double PotentialContractChangs { get { return _potentialContractChangs; } set { _potentialContractChangs = value; OnPropertyChanged(); } }

        public double SubmittedContractChangs { get { return _submittedContractChangs; } set { _submittedContractChangs = value; OnPropertyChanged(); } }

        public double VerbalOkayContrctChngs { get { return _verbalOkayContrctChngs; } set { _verbalOkayContrctChngs = value; OnPropertyChanged(); } }

        public double JTDAprvdContractChgs { get { return _jTDAprvdContractChgs; } set { _jTDAprvdContractChgs = value; OnPropertyChanged(); } }

        /// <summary>
        /// Stored, not computed. Callers must assign it whenever the amounts it should reflect
        /// change.
        /// </summary>
        public double RevisedContractAmount { get { return _revisedContractAmount; } set { _revisedContractAmount = value; OnPropertyChanged(); } }

        public double YTDAprvdContractChgs { get { return _yTDAprvdContractChgs; } set { _yTDAprvdContractChgs = value; OnPropertyChanged(); } }

        public double QTDAprvdContractChgs { get { return _qTDAprvdContractChgs; } set { _qTDAprvdContractChgs = value; OnPropertyChanged(); } }

        public double MTDAprvdContractChgs { get { return _mTDAprvdContractChgs; } set { _mTDAprvdContractChgs = value; OnPropertyChanged(); } }

        public double LMAprvdContractChgs { get { return _lMAprvdContractChgs; } set { _lMAprvdContractChgs = value; OnPropertyChanged(); } }

        public double NMAprvdContractChgs { get { return _nMAprvdContractChgs; } set { _nMAprvdContractChgs = value; OnPropertyChanged(); } }

        /// <summary>
        /// The billing amounts come in period sets, JTD, YTD, QTD, MTD, LM and NM, for work billed,
        /// retainage held, payments and adjustments. Each is its own stored double; updating one
        /// period does not update another.
        /// </summary>
        public double JTDWorkBilled { get { return _jTDWorkBilled; } set { _jTDWorkBilled = value; OnPropertyChanged(); } }

        public double YTDWorkBilled { get { return _yTDWorkBilled; } set { _yTDWorkBilled = value; OnPropertyChanged(); } }

        public double QTDWorkBilled { get { return _qTDWorkBilled; } set { _qTDWorkBilled = value; OnPropertyChanged(); } }

        public double MTDWorkBilled { get { return _mTDWorkBilled; } set { _mTDWorkBilled = value; OnPropertyChanged(); } }

        public double LMWorkBilled { get { return _lMWorkBilled; } set { _lMWorkBilled = value; OnPropertyChanged(); } }

        public double NMWorkBilled { get { return _nMWorkBilled; } set { _nMWorkBilled = value; OnPropertyChanged(); } }

        public double JTDRetainageHeld { get { return _jTDRetainageHeld; } set { _jTDRetainageHeld = value; OnPropertyChanged(); } }

        public double YTDRetainageHeld { get { return _yTDRetainageHeld; } set { _yTDRetainageHeld = value; OnPropertyChanged(); } }

        public double QTDRetainageHeld { get { return _qTDRetainageHeld; } set { _qTDRetainageHeld = value; OnPropertyChanged(); } }

        public double MTDRetainageHeld { get { return _mTDRetainageHeld; } set { _mTDRetainageHeld = value; OnPropertyChanged(); } }

        public double LMRetainageHeld { get { return _lMRetainageHeld; } set { _lMRetainageHeld = value; OnPropertyChanged(); } }

        public double NMRetainageHeld { get { return _nMRetainageHeld; } set { _nMRetainageHeld = value; OnPropertyChanged(); } }

        public double JTDPayments { get { return _jTDPayments; } set { _jTDPayments = value; OnPropertyChanged(); } }

        public double YTDPayments { get { return _yTDPayments; } set { _yTDPayments = value; OnPropertyChanged(); } }

        public double QTDPayments { get { return _qTDPayments; } set { _qTDPayments = value; OnPropertyChanged(); } }

        public double MTDPayments { get { return _mTDPayments; } set { _mTDPayments = value; OnPropertyChanged(); } }

        public double LMPayments { get { return _lMPayments; } set { _lMPayments = value; OnPropertyChanged(); } }

        public double NMPayments { get { return _nMPayments; } set { _nMPayments = value; OnPropertyChanged(); } }

        public double JTDAdjustment { get { return _jTDAdjustment; } set { _jTDAdjustment = value; OnPropertyChanged(); } }

        public double YTDAdjustment { get { return _yTDAdjustment; } set { _yTDAdjustment = value; OnPropertyChanged(); } }

        public double QTDAdjustment { get { return _qTDAdjustment; } set { _qTDAdjustment = value; OnPropertyChanged(); } }

        public double MTDAdjustment { get { return _mTDAdjustment; } set { _mTDAdjustment = value; OnPropertyChanged(); } }

        public double LMAdjustment { get { return _lMAdjustment; } set { _lMAdjustment = value; OnPropertyChanged(); } }

        public double NMAdjustment { get { return _nMAdjustment; } set { _nMAdjustment = value; OnPropertyChanged(); } }

        /// <summary>
        /// A stored balance. It is not recalculated from billed, retainage, payment or adjustment
        /// amounts in this class.
        /// </summary>
        public double ReceivableBalance { get { return _receivableBalance; } set { _receivableBalance = value; OnPropertyChanged(); } }

        /// <summary>
        /// A string, so values such as draw numbers are kept as text and compared as text, not as
        /// numbers.
        /// </summary>
        public string LastDraw { get { return _lastDraw; } set { _lastDraw = value; OnPropertyChanged(); } }

        /// <summary>
        /// Setting this flag does not stop later assignments to OriginalEstimate; the class
        /// enforces no freeze.
        /// </summary>
        public bool OrigEstimateFinalized { get { return _origEstimateFinalized; } set { _origEstimateFinalized = value; OnPropertyChanged(); } }

        public double OriginalEstimate { get { return _originalEstimate; } set { _originalEstimate = value; OnPropertyChanged(); } }

        public double PendingEstimateChanges { get { return _pendingEstimateChanges; } set { _pendingEstimateChanges = value; OnPropertyChanged(); } }

        public double JTDAprvdEstimateChgs { get { return _jTDAprvdEstimateChgs; } set { _jTDAprvdEstimateChgs = value; OnPropertyChanged(); } }

        /// <summary>
        /// TotalEstimate is assigned directly. It is not the sum of OriginalEstimate and the
        /// approved changes.
        /// </summary>
        public double TotalEstimate { get { return _totalEstimate; } set { _totalEstimate = value; OnPropertyChanged(); } }

        public double YTDAprvdEstimateChgs { get { return _yTDAprvdEstimateChgs; } set { _yTDAprvdEstimateChgs = value; OnPropertyChanged(); } }

        public double QTDAprvdEstimateChgs { get { return _qTDAprvdEstimateChgs; } set { _qTDAprvdEstimateChgs = value; OnPropertyChanged(); } }

        public double MTDAprvdEstimateChgs { get { return _mTDAprvdEstimateChgs; } set { _mTDAprvdEstimateChgs = value; OnPropertyChanged(); } }

        public double LMAprvdEstimateChgs { get { return _lMAprvdEstimateChgs; } set { _lMAprvdEstimateChgs = value; OnPropertyChanged(); } }

        public double NMAprvdEstimateChgs { get { return _nMAprvdEstimateChgs; } set { _nMAprvdEstimateChgs = value; OnPropertyChanged(); } }

        /// <summary>
        /// The commitment amounts are independent of one another. RevisedCommitment and
        /// CommitmentInvoiced are not derived from the original or change amounts.
        /// </summary>
        public double OriginalCommitment { get { return _originalCommitment; } set { _originalCommitment = value; OnPropertyChanged(); } }

        public double PendingCommitmentChangs { get { return _pendingCommitmentChangs; } set { _pendingCommitmentChangs = value; OnPropertyChanged(); } }

        public double ApprovedCommitmentChngs { get { return _approvedCommitmentChngs; } set { _approvedCommitmentChngs = value; OnPropertyChanged(); } }

        public double RevisedCommitment { get { return _revisedCommitment; } set { _revisedCommitment = value; OnPropertyChanged(); } }

        public double CommitmentInvoiced { get { return _commitmentInvoiced; } set { _commitmentInvoiced = value; OnPropertyChanged(); } }

        /// <summary>
        /// The cost periods add WTD and LW to JTD through NM, giving eight values per set. The
        /// tax-on-cost, dollars-paid and tax-on-paid sets follow the same eight periods.
        /// </summary>
        public double JTDCost { get { return _jTDCost; } set { _jTDCost = value; OnPropertyChanged(); } }

        public double YTDCost { get { return _yTDCost; } set { _yTDCost = value; OnPropertyChanged(); } }

        public double QTDCost { get { return _qTDCost; } set { _qTDCost = value; OnPropertyChanged(); } }

        public double MTDCost { get { return _mTDCost; } set { _mTDCost = value; OnPropertyChanged(); } }

        public double LMCost { get { return _lMCost; } set { _lMCost = value; OnPropertyChanged(); } }

        public double NMCost { get { return _nMCost; } set { _nMCost = value; OnPropertyChanged(); } }

        public double WTDCost { get { return _wTDCost; } set { _wTDCost = value; OnPropertyChanged(); } }

        public double LWCost { get { return _lWCost; } set { _lWCost = value; OnPropertyChanged(); } }

        /// <summary>
        /// Tax on cost is held apart from the cost itself. JTDCost does not include or update
        /// TaxonJTDCost.
        /// </summary>
        public double TaxonJTDCost { get { return _taxonJTDCost; } set { _taxonJTDCost = value; OnPropertyChanged(); } }

        public double TaxonYTDCost { get { return _taxonYTDCost; } set { _taxonYTDCost = value; OnPropertyChanged(); } }

        public double TaxonQTDCost { get { return _taxonQTDCost; } set { _taxonQTDCost = value; OnPropertyChanged(); } }

        public double TaxonMTDCost { get { return _taxonMTDCost; } set { _taxonMTDCost = value; OnPropertyChanged(); } }

        public double TaxonLMCost { get { return _taxonLMCost; } set { _taxonLMCost = value; OnPropertyChanged(); } }

        public double TaxonNMCost { get { return _taxonNMCost; } set { _taxonNMCost = value; OnPropertyChanged(); } }

        public double TaxonWTDCost { get { return _taxonWTDCost; } set { _taxonWTDCost = value; OnPropertyChanged(); } }

        public double TaxonLWCost { get { return _taxonLWCost; } set { _taxonLWCost = value; OnPropertyChanged(); } }

        public double JTDDollarsPaid { get { return _jTDDollarsPaid; } set { _jTDDollarsPaid = value; OnPropertyChanged(); } }

        public double YTDDollarsPaid { get { return _yTDDollarsPaid; } set { _yTDDollarsPaid = value; OnPropertyChanged(); } }

        public double QTDDollarsPaid { get { return _qTDDollarsPaid; } set { _qTDDollarsPaid = value; OnPropertyChanged(); } }

        public double MTDDollarsPaid { get { return _mTDDollarsPaid; } set { _mTDDollarsPaid = value; OnPropertyChanged(); } }

        public double LMDollarsPaid { get { return _lMDollarsPaid; } set { _lMDollarsPaid = value; OnPropertyChanged(); } }

        public double NMDollarsPaid { get { return _nMDollarsPaid; } set { _nMDollarsPaid = value; OnPropertyChanged(); } }

        public double WTDDollarsPaid { get { return _wTDDollarsPaid; } set { _wTDDollarsPaid = value; OnPropertyChanged(); } }

        public double LWDollarsPaid { get { return _lWDollarsPaid; } set { _lWDollarsPaid = value; OnPropertyChanged(); } }

        public double TaxonJTDDollarsPaid { get { return _taxonJTDDollarsPaid; } set { _taxonJTDDollarsPaid = value; OnPropertyChanged(); } }

        public double TaxonYTDDollarsPaid { get { return _taxonYTDDollarsPaid; } set { _taxonYTDDollarsPaid = value; OnPropertyChanged(); } }

        public double TaxonQTDDollarsPaid { get { return _taxonQTDDollarsPaid; } set { _taxonQTDDollarsPaid = value; OnPropertyChanged(); } }

        public double TaxonMTDDollarsPaid { get { return _taxonMTDDollarsPaid; } set { _taxonMTDDollarsPaid = value; OnPropertyChanged(); } }

        public double TaxonLMDollarsPaid { get { return _taxonLMDollarsPaid; } set { _taxonLMDollarsPaid = value; OnPropertyChanged(); } }

        public double TaxonNMDollarsPaid { get { return _taxonNMDollarsPaid; } set { _taxonNMDollarsPaid = value; OnPropertyChanged(); } }

        /// <summary>
        /// Named TaxonWTDDollarsPd, not TaxonWTDDollarsPaid like its neighbours. The spelling must
        /// be matched exactly wherever the name is used.
        /// </summary>
        public double TaxonWTDDollarsPd { get { return _taxonWTDDollarsPd; } set { _taxonWTDDollarsPd = value; OnPropertyChanged(); } }

        public double TaxonLWDollarsPaid { get { return _taxonLWDollarsPaid; } set { _taxonLWDollarsPaid = value; OnPropertyChanged(); } }

        /// <summary>
        /// A stored total that is not summed from the tax-on-cost or tax-on-paid properties.
        /// </summary>
        public double TotalTaxAmount { get { return _totalTaxAmount; } set { _totalTaxAmount = value; OnPropertyChanged(); } }

        /// <summary>
        /// The estimate and commitment totals are split into labor, material, subcontract,
        /// equipment, overhead and other. Units appear only for labor and equipment, and none of
        /// these is summed into TotalEstimate or RevisedCommitment.
        /// </summary>
        public double TotalLaborEstimate { get { return _totalLaborEstimate; } set { _totalLaborEstimate = value; OnPropertyChanged(); } }

        public double TotalLaborUnitsEst { get { return _totalLaborUnitsEst; } set { _totalLaborUnitsEst = value; OnPropertyChanged(); } }

        public double TotalMaterialEstimate { get { return _totalMaterialEstimate; } set { _totalMaterialEstimate = value; OnPropertyChanged(); } }

        public double TotalSubcontractEst { get { return _totalSubcontractEst; } set { _totalSubcontractEst = value; OnPropertyChanged(); } }

        public double TotalEquipmentEstimate { get { return _totalEquipmentEstimate; } set { _totalEquipmentEstimate = value; OnPropertyChanged(); } }

        public double TotalEquipmentUnitsEst { get { return _totalEquipmentUnitsEst; } set { _totalEquipmentUnitsEst = value; OnPropertyChanged(); } }

        public double TotalOverheadEstimate { get { return _totalOverheadEstimate; } set { _totalOverheadEstimate = value; OnPropertyChanged(); } }

        public double TotalOtherEstimate { get { return _totalOtherEstimate; } set { _totalOtherEstimate = value; OnPropertyChanged(); } }

        public double TotalLaborCommitment { get { return _totalLaborCommitment; } set { _totalLaborCommitment = value; OnPropertyChanged(); } }

        public double TotalMaterialCommitment { get { return _totalMaterialCommitment; } set { _totalMaterialCommitment = value; OnPropertyChanged(); } }

        public double TotalSubCommitment { get { return _totalSubCommitment; } set { _totalSubCommitment = value; OnPropertyChanged(); } }

        public double TotalEquipmentCommitmnt { get { return _totalEquipmentCommitmnt; } set { _totalEquipmentCommitmnt = value; OnPropertyChanged(); } }

        public double TotalOverheadCommitment { get { return _totalOverheadCommitment; } set { _totalOverheadCommitment = value; OnPropertyChanged(); } }

        public double TotalOtherCommitment { get { return _totalOtherCommitment; } set { _totalOtherCommitment = value; OnPropertyChanged(); } }

        /// <summary>
        /// Invoiced commitment is split by the same six categories. The names are shortened in
        /// different ways (Invoicd, Invced, Invcd), so each must be typed exactly.
        /// </summary>
        public double CommitmentInvoicdLabr { get { return _commitmentInvoicdLabr; } set { _commitmentInvoicdLabr = value; OnPropertyChanged(); } }

        public double CommitmentInvcedMatrl { get { return _commitmentInvcedMatrl; } set { _commitmentInvcedMatrl = value; OnPropertyChanged(); } }

        public double CommitmentInvoicedSub { get { return _commitmentInvoicedSub; } set { _commitmentInvoicedSub = value; OnPropertyChanged(); } }

        public double CommitmentInvcdEqpmnt { get { return _commitmentInvcdEqpmnt; } set { _commitmentInvcdEqpmnt = value; OnPropertyChanged(); } }

        public double CommitmentInvcedOvrhd { get { return _commitmentInvcedOvrhd; } set { _commitmentInvcedOvrhd = value; OnPropertyChanged(); } }

        public double CommitmentInvoicdOthr { get { return _commitmentInvoicdOthr; } set { _commitmentInvoicdOthr = value; OnPropertyChanged(); } }

        /// <summary>
        /// The per-category JTD costs are not summed into JTDCost. Each of the eight properties is
        /// set independently.
        /// </summary>
        public double JTDLaborCost { get { return _jTDLaborCost; } set { _jTDLaborCost = value; OnPropertyChanged(); } }

        public double JTDLaborUnits { get { return _jTDLaborUnits; } set { _jTDLaborUnits = value; OnPropertyChanged(); } }

        public double JTDMaterialCost { get { return _jTDMaterialCost; } set { _jTDMaterialCost = value; OnPropertyChanged(); } }

        public double JTDSubcontractCost { get { return _jTDSubcontractCost; } set { _jTDSubcontractCost = value; OnPropertyChanged(); } }

        public double JTDEquipmentCost { get { return _jTDEquipmentCost; } set { _jTDEquipmentCost = value; OnPropertyChanged(); } }

        public double JTDEquipmentUnits { get { return _jTDEquipmentUnits; } set { _jTDEquipmentUnits = value; OnPropertyChanged(); } }

        public double JTDOverheadCost { get { return _jTDOverheadCost; } set { _jTDOverheadCost = value; OnPropertyChanged(); } }

        public double JTDOtherCost { get { return _jTDOtherCost; } set { _jTDOtherCost = value; OnPropertyChanged(); } }

        /// <summary>
        /// The MTD, LM and NM blocks repeat the eight JTD category properties, each with its own
        /// field.
        /// </summary>
        public double MTDLaborCost { get { return _mTDLaborCost; } set { _mTDLaborCost = value; OnPropertyChanged(); } }

        public double MTDLaborUnits { get { return _mTDLaborUnits; } set { _mTDLaborUnits = value; OnPropertyChanged(); } }

        public double MTDMaterialCost { get { return _mTDMaterialCost; } set { _mTDMaterialCost = value; OnPropertyChanged(); } }

        public double MTDSubcontractCost { get { return _mTDSubcontractCost; } set { _mTDSubcontractCost = value; OnPropertyChanged(); } }

        public double MTDEquipmentCost { get { return _mTDEquipmentCost; } set { _mTDEquipmentCost = value; OnPropertyChanged(); } }

        public double MTDEquipmentUnits { get { return _mTDEquipmentUnits; } set { _mTDEquipmentUnits = value; OnPropertyChanged(); } }

        public double MTDOverheadCost { get { return _mTDOverheadCost; } set { _mTDOverheadCost = value; OnPropertyChanged(); } }

        public double MTDOtherCost { get { return _mTDOtherCost; } set { _mTDOtherCost = value; OnPropertyChanged(); } }

        public double LMLaborCost { get { return _lMLaborCost; } set { _lMLaborCost = value; OnPropertyChanged(); } }

        public double LMLaborUnits { get { return _lMLaborUnits; } set { _lMLaborUnits = value; OnPropertyChanged(); } }

        public double LMMaterialCost { get { return _lMMaterialCost; } set { _lMMaterialCost = value; OnPropertyChanged(); } }

        public double LMSubcontractCost { get { return _lMSubcontractCost; } set { _lMSubcontractCost = value; OnPropertyChanged(); } }

        public double LMEquipmentCost { get { return _lMEquipmentCost; } set { _lMEquipmentCost = value; OnPropertyChanged(); } }

        public double LMEquipmentUnits { get { return _lMEquipmentUnits; } set { _lMEquipmentUnits = value; OnPropertyChanged(); } }

        public double LMOverheadCost { get { return _lMOverheadCost; } set { _lMOverheadCost = value; OnPropertyChanged(); } }

        public double LMOtherCost { get { return _lMOtherCost; } set { _lMOtherCost = value; OnPropertyChanged(); } }

        public double NMLaborCost { get { return _nMLaborCost; } set { _nMLaborCost = value; OnPropertyChanged(); } }

        public double NMLaborUnits { get { return _nMLaborUnits; } set { _nMLaborUnits = value; OnPropertyChanged(); } }

        public double NMMaterialCost { get { return _nMMaterialCost; } set { _nMMaterialCost = value; OnPropertyChanged(); } }

        public double NMSubcontractCost { get { return _nMSubcontractCost; } set { _nMSubcontractCost = value; OnPropertyChanged(); } }

        public double NMEquipmentCost { get { return _nMEquipmentCost; } set { _nMEquipmentCost = value; OnPropertyChanged(); } }

        public double NMEquipmentUnits { get { return _nMEquipmentUnits; } set { _nMEquipmentUnits = value; OnPropertyChanged(); } }

        public double NMOverheadCost { get { return _nMOverheadCost; } set { _nMOverheadCost = value; OnPropertyChanged(); } }

        public double NMOtherCost { get { return _nMOtherCost; } set { _nMOtherCost = value; OnPropertyChanged(); } }

        /// <summary>
        /// The WTD breakdown has four properties, labor and equipment cost and units, not the full
        /// eight.
        /// </summary>
        public double WTDLaborCost { get { return _wTDLaborCost; } set { _wTDLaborCost = value; OnPropertyChanged(); } }

        public double WTDLaborUnits { get { return _wTDLaborUnits; } set { _wTDLaborUnits = value; OnPropertyChanged(); } }

        public double WTDEquipmentCost { get { return _wTDEquipmentCost; } set { _wTDEquipmentCost = value; OnPropertyChanged(); } }

        public double WTDEquipmentUnits { get { return _wTDEquipmentUnits; } set { _wTDEquipmentUnits = value; OnPropertyChanged(); } }

        /// <summary>
        /// Dollars paid by category covers the six categories at JTD only. There is no category
        /// split for the other periods.
        /// </summary>
        public double JTDLaborDollarsPaid { get { return _jTDLaborDollarsPaid; } set { _jTDLaborDollarsPaid = value; OnPropertyChanged(); } }

        public double JTDMaterialDollarsPaid { get { return _jTDMaterialDollarsPaid; } set { _jTDMaterialDollarsPaid = value; OnPropertyChanged(); } }

        public double JTDSubDollarsPaid { get { return _jTDSubDollarsPaid; } set { _jTDSubDollarsPaid = value; OnPropertyChanged(); } }

        public double JTDEquipmentDollarsPd { get { return _jTDEquipmentDollarsPd; } set { _jTDEquipmentDollarsPd = value; OnPropertyChanged(); } }

        public double JTDOverheadDollarsPaid { get { return _jTDOverheadDollarsPaid; } set { _jTDOverheadDollarsPaid = value; OnPropertyChanged(); } }

        public double JTDOtherDollarsPaid { get { return _jTDOtherDollarsPaid; } set { _jTDOtherDollarsPaid = value; OnPropertyChanged(); } }

        /// <summary>
        /// Nullable date; null until a report date is set.
        /// </summary>
        public DateTime? DateofLastReport { get { return _dateofLastReport; } set { _dateofLastReport = value; OnPropertyChanged(); } }

        /// <summary>
        /// Accepted as any double. The class does not limit it to a range or say whether it is a
        /// whole-number percent or a fraction.
        /// </summary>
        public double PercentComplete { get { return _percentComplete; } set { _percentComplete = value; OnPropertyChanged(); } }

        /// <summary>
        /// Three MscAmt, six MscCCAmt and four MscCatAmt properties. Each set has its own upper
        /// bound and no shared indexer.
        /// </summary>
        public double MscAmt1 { get { return _mscAmt1; } set { _mscAmt1 = value; OnPropertyChanged(); } }

        public double MscAmt2 { get { return _mscAmt2; } set { _mscAmt2 = value; OnPropertyChanged(); } }

        public double MscAmt3 { get { return _mscAmt3; } set { _mscAmt3 = value; OnPropertyChanged(); } }

        public double MscCCAmt1 { get { return _mscCCAmt1; } set { _mscCCAmt1 = value; OnPropertyChanged(); } }

        public double MscCCAmt2 { get { return _mscCCAmt2; } set { _mscCCAmt2 = value; OnPropertyChanged(); } }

        public double MscCCAmt3 { get { return _mscCCAmt3; } set { _mscCCAmt3 = value; OnPropertyChanged(); } }

        public double MscCCAmt4 { get { return _mscCCAmt4; } set { _mscCCAmt4 = value; OnPropertyChanged(); } }

        public double MscCCAmt5 { get { return _mscCCAmt5; } set { _mscCCAmt5 = value; OnPropertyChanged(); } }

        public double MscCCAmt6 { get { return _mscCCAmt6; } set { _mscCCAmt6 = value; OnPropertyChanged(); } }

        public double MscCatAmt1 { get { return _mscCatAmt1; } set { _mscCatAmt1 = value; OnPropertyChanged(); } }

        public double MscCatAmt2 { get { return _mscCatAmt2; } set { _mscCatAmt2 = value; OnPropertyChanged(); } }

        public double MscCatAmt3 { get { return _mscCatAmt3; } set { _mscCatAmt3 = value; OnPropertyChanged(); } }

        public double MscCatAmt4 { get { return _mscCatAmt4; } set { _mscCatAmt4 = value; OnPropertyChanged(); } }

        /// <summary>
        /// Six custom totals, each stored independently. Assigning one does not touch
        /// LastCustomTotalUpdate.
        /// </summary>
        public double CustomTotal1 { get { return _customTotal1; } set { _customTotal1 = value; OnPropertyChanged(); } }

        public double CustomTotal2 { get { return _customTotal2; } set { _customTotal2 = value; OnPropertyChanged(); } }

        public double CustomTotal3 { get { return _customTotal3; } set { _customTotal3 = value; OnPropertyChanged(); } }

        public double CustomTotal4 { get { return _customTotal4; } set { _customTotal4 = value; OnPropertyChanged(); } }

        public double CustomTotal5 { get { return _customTotal5; } set { _customTotal5 = value; OnPropertyChanged(); } }

        public double CustomTotal6 { get { return _customTotal6; } set { _customTotal6 = value; OnPropertyChanged(); } }

        /// <summary>
        /// Must be set by the caller, because changing CustomTotal1 through CustomTotal6 does not
        /// update it.
        /// </summary>
        public DateTime? LastCustomTotalUpdate { get { return _lastCustomTotalUpdate; } set { _lastCustomTotalUpdate = value; OnPropertyChanged(); } }

        /// <summary>
        /// The Extras properties from here on repeat the contract, billing, estimate, commitment,
        /// cost and miscellaneous groups above. They use their own backing fields and do not read
        /// or write the non-extras values.
        /// </summary>
        public double ExtrasOrigContractAmnt { get { return _extrasOrigContractAmnt; } set { _extrasOrigContractAmnt = value; OnPropertyChanged(); } }

        public double ExtrsPotntlCntrctChngs { get { return _extrsPotntlCntrctChngs; } set { _extrsPotntlCntrctChngs = value; OnPropertyChanged(); } }

        public double ExtrsSbmttdCntrctChngs { get { return _extrsSbmttdCntrctChngs; } set { _extrsSbmttdCntrctChngs = value; OnPropertyChanged(); } }

        /// <summary>
        /// Spelled ExtrsVrblOkyCntrctChn, with the final letters cut short. Lookups by name must
        /// use this exact spelling.
        /// </summary>
        public double ExtrsVrblOkyCntrctChn { get { return _extrsVrblOkyCntrctChn; } set { _extrsVrblOkyCntrctChn = value; OnPropertyChanged(); } }

        public double ExtrsJTDAprvdCntrcChg { get { return _extrsJTDAprvdCntrcChg; } set { _extrsJTDAprvdCntrcChg = value; OnPropertyChanged(); } }

        /// <summary>
        /// Stored like RevisedContractAmount and not computed from the extras original amount or
        /// approved changes.
        /// </summary>
        public double ExtrasRevisedCntrctAmt { get { return _extrasRevisedCntrctAmt; } set { _extrasRevisedCntrctAmt = value; OnPropertyChanged(); } }

        public double ExtrsYTDAprvdCntrcChg { get { return _extrsYTDAprvdCntrcChg; } set { _extrsYTDAprvdCntrcChg = value; OnPropertyChanged(); } }

        public double ExtrsQTDAprvdCntrcChg { get { return _extrsQTDAprvdCntrcChg; } set { _extrsQTDAprvdCntrcChg = value; OnPropertyChanged(); } }

        public double ExtrsMTDAprvdCntrcChg { get { return _extrsMTDAprvdCntrcChg; } set { _extrsMTDAprvdCntrcChg = value; OnPropertyChanged(); } }

        public double ExtrsLMAprvdCntrcChgs { get { return _extrsLMAprvdCntrcChgs; } set { _extrsLMAprvdCntrcChgs = value; OnPropertyChanged(); } }

        public double ExtrsNMAprvdCntrcChgs { get { return _extrsNMAprvdCntrcChgs; } set { _extrsNMAprvdCntrcChgs = value; OnPropertyChanged(); } }

        public double ExtrasJTDWorkBilled { get { return _extrasJTDWorkBilled; } set { _extrasJTDWorkBilled = value; OnPropertyChanged(); } }

        public double ExtrasYTDWorkBilled { get { return _extrasYTDWorkBilled; } set { _extrasYTDWorkBilled = value; OnPropertyChanged(); } }

        public double ExtrasQTDWorkBilled { get { return _extrasQTDWorkBilled; } set { _extrasQTDWorkBilled = value; OnPropertyChanged(); } }

        public double ExtrasMTDWorkBilled { get { return _extrasMTDWorkBilled; } set { _extrasMTDWorkBilled = value; OnPropertyChanged(); } }

        public double ExtrasLMWorkBilled { get { return _extrasLMWorkBilled; } set { _extrasLMWorkBilled = value; OnPropertyChanged(); } }

        public double ExtrasNMWorkBilled { get { return _extrasNMWorkBilled; } set { _extrasNMWorkBilled = value; OnPropertyChanged(); } }

        public double ExtrasJTDRetainageHeld { get { return _extrasJTDRetainageHeld; } set { _extrasJTDRetainageHeld = value; OnPropertyChanged(); } }

        public double ExtrasYTDRetainageHeld { get { return _extrasYTDRetainageHeld; } set { _extrasYTDRetainageHeld = value; OnPropertyChanged(); } }

        public double ExtrasQTDRetainageHeld { get { return _extrasQTDRetainageHeld; } set { _extrasQTDRetainageHeld = value; OnPropertyChanged(); } }

        public double ExtrasMTDRetainageHeld { get { return _extrasMTDRetainageHeld; } set { _extrasMTDRetainageHeld = value; OnPropertyChanged(); } }

        public double ExtrasLMRetainageHeld { get { return _extrasLMRetainageHeld; } set { _extrasLMRetainageHeld = value; OnPropertyChanged(); } }

        public double ExtrasNMRetainageHeld { get { return _extrasNMRetainageHeld; } set { _extrasNMRetainageHeld = value; OnPropertyChanged(); } }

        public double ExtrasJTDPayments { get { return _extrasJTDPayments; } set { _extrasJTDPayments = value; OnPropertyChanged(); } }

        public double ExtrasYTDPayments { get { return _extrasYTDPayments; } set { _extrasYTDPayments = value; OnPropertyChanged(); } }

        public double ExtrasQTDPayments { get { return _extrasQTDPayments; } set { _extrasQTDPayments = value; OnPropertyChanged(); } }

        public double ExtrasMTDPayments { get { return _extrasMTDPayments; } set { _extrasMTDPayments = value; OnPropertyChanged(); } }

        public double ExtrasLMPayments { get { return _extrasLMPayments; } set { _extrasLMPayments = value; OnPropertyChanged(); } }

        public double ExtrasNMPayments { get { return _extrasNMPayments; } set { _extrasNMPayments = value; OnPropertyChanged(); } }

        public double ExtrasJTDAdjustment { get { return _extrasJTDAdjustment; } set { _extrasJTDAdjustment = value; OnPropertyChanged(); } }

        public double ExtrasYTDAdjustment { get { return _extrasYTDAdjustment; } set { _extrasYTDAdjustment = value; OnPropertyChanged(); } }

        public double ExtrasQTDAdjustment { get { return _extrasQTDAdjustment; } set { _extrasQTDAdjustment = value; OnPropertyChanged(); } }

        public double ExtrasMTDAdjustment { get { return _extrasMTDAdjustment; } set { _extrasMTDAdjustment = value; OnPropertyChanged(); } }

        public double ExtrasLMAdjustment { get { return _extrasLMAdjustment; } set { _extrasLMAdjustment = value; OnPropertyChanged(); } }

        public double ExtrasNMAdjustment { get { return _extrasNMAdjustment; } set { _extrasNMAdjustment = value; OnPropertyChanged(); } }

        /// <summary>
        /// A stored balance for extras, independent of ReceivableBalance and of the extras billing
        /// period amounts.
        /// </summary>
        public double ExtrasBillingBalance { get { return _extrasBillingBalance; } set { _extrasBillingBalance = value; OnPropertyChanged(); } }

        public double ExtrasOriginalEstimate { get { return _extrasOriginalEstimate; } set { _extrasOriginalEstimate = value; OnPropertyChanged(); } }

        public double ExtrasPndngEstimatChgs { get { return _extrasPndngEstimatChgs; } set { _extrasPndngEstimatChgs = value; OnPropertyChanged(); } }

        public double ExtrasJTDAprvdEstChgs { get { return _extrasJTDAprvdEstChgs; } set { _extrasJTDAprvdEstChgs = value; OnPropertyChanged(); } }

        /// <summary>
        /// Assigned directly; not a sum of ExtrasOriginalEstimate and the extras estimate changes.
        /// </summary>
        public double ExtrasTotalEstimate { get { return _extrasTotalEstimate; } set { _extrasTotalEstimate = value; OnPropertyChanged(); } }

        public double ExtrasYTDAprvdEstChgs { get { return _extrasYTDAprvdEstChgs; } set { _extrasYTDAprvdEstChgs = value; OnPropertyChanged(); } }

        public double ExtrasQTDAprvdEstChgs { get { return _extrasQTDAprvdEstChgs; } set { _extrasQTDAprvdEstChgs = value; OnPropertyChanged(); } }

        public double ExtrasMTDAprvdEstChgs { get { return _extrasMTDAprvdEstChgs; } set { _extrasMTDAprvdEstChgs = value; OnPropertyChanged(); } }

        public double ExtrasLMAprvdEstChgs { get { return _extrasLMAprvdEstChgs; } set { _extrasLMAprvdEstChgs = value; OnPropertyChanged(); } }

        public double ExtrasNMAprvdEstChgs { get { return _extrasNMAprvdEstChgs; } set { _extrasNMAprvdEstChgs = value; OnPropertyChanged(); } }

        /// <summary>
        /// The extras commitment properties use Extra, Extr and Extras prefixes in turn, so each
        /// name must be matched as spelled.
        /// </summary>
        public double ExtraOriginalCommitment { get { return _extraOriginalCommitment; } set { _extraOriginalCommitment = value; OnPropertyChanged(); } }

        public double ExtrPndngCommtmntChngs { get { return _extrPndngCommtmntChngs; } set { _extrPndngCommtmntChngs = value; OnPropertyChanged(); } }

        public double ExtrApprvdCommtmntChng { get { return _extrApprvdCommtmntChng; } set { _extrApprvdCommtmntChng = value; OnPropertyChanged(); } }

        public double ExtraRevisedCommitment { get { return _extraRevisedCommitment; } set { _extraRevisedCommitment = value; OnPropertyChanged(); } }

        public double ExtraCommitmentInvoiced { get { return _extraCommitmentInvoiced; } set { _extraCommitmentInvoiced = value; OnPropertyChanged(); } }

        public double ExtrasJTDCost { get { return _extrasJTDCost; } set { _extrasJTDCost = value; OnPropertyChanged(); } }

        public double ExtrasYTDCost { get { return _extrasYTDCost; } set { _extrasYTDCost = value; OnPropertyChanged(); } }

        public double ExtrasQTDCost { get { return _extrasQTDCost; } set { _extrasQTDCost = value; OnPropertyChanged(); } }

        /// <summary>
        /// Spelled ExtrasMTDCst, while its neighbours end in Cost. The tax counterpart is
        /// TaxonExtrasMTDCst, with the same shortening.
        /// </summary>
        public double ExtrasMTDCst { get { return _extrasMTDCst; } set { _extrasMTDCst = value; OnPropertyChanged(); } }

        public double ExtrasLMCost { get { return _extrasLMCost; } set { _extrasLMCost = value; OnPropertyChanged(); } }

        public double ExtrasNMCost { get { return _extrasNMCost; } set { _extrasNMCost = value; OnPropertyChanged(); } }

        public double ExtrasWTDCost { get { return _extrasWTDCost; } set { _extrasWTDCost = value; OnPropertyChanged(); } }

        public double ExtrasLWCost { get { return _extrasLWCost; } set { _extrasLWCost = value; OnPropertyChanged(); } }

        /// <summary>
        /// Extras tax on cost is kept apart from extras cost, over the same eight periods.
        /// </summary>
        public double TaxonExtrasJTDCost { get { return _taxonExtrasJTDCost; } set { _taxonExtrasJTDCost = value; OnPropertyChanged(); } }

        public double TaxonExtrasYTDCost { get { return _taxonExtrasYTDCost; } set { _taxonExtrasYTDCost = value; OnPropertyChanged(); } }

        public double TaxonExtrasQTDCost { get { return _taxonExtrasQTDCost; } set { _taxonExtrasQTDCost = value; OnPropertyChanged(); } }

        public double TaxonExtrasMTDCst { get { return _taxonExtrasMTDCst; } set { _taxonExtrasMTDCst = value; OnPropertyChanged(); } }

        public double TaxonExtrasLMCost { get { return _taxonExtrasLMCost; } set { _taxonExtrasLMCost = value; OnPropertyChanged(); } }

        public double TaxonExtrasNMCost { get { return _taxonExtrasNMCost; } set { _taxonExtrasNMCost = value; OnPropertyChanged(); } }

        public double TaxonExtrasWTDCost { get { return _taxonExtrasWTDCost; } set { _taxonExtrasWTDCost = value; OnPropertyChanged(); } }

        public double TaxonExtrasLWCost { get { return _taxonExtrasLWCost; } set { _taxonExtrasLWCost = value; OnPropertyChanged(); } }

        public double ExtrasJTDDollarsPaid { get { return _extrasJTDDollarsPaid; } set { _extrasJTDDollarsPaid = value; OnPropertyChanged(); } }

        public double ExtrasYTDDollarsPaid { get { return _extrasYTDDollarsPaid; } set { _extrasYTDDollarsPaid = value; OnPropertyChanged(); } }

        public double ExtrasQTDDollarsPaid { get { return _extrasQTDDollarsPaid; } set { _extrasQTDDollarsPaid = value; OnPropertyChanged(); } }

        public double ExtrasMTDDollarsPaid { get { return _extrasMTDDollarsPaid; } set { _extrasMTDDollarsPaid = value; OnPropertyChanged(); } }

        public double ExtrasLMDollarsPaid { get { return _extrasLMDollarsPaid; } set { _extrasLMDollarsPaid = value; OnPropertyChanged(); } }

        public double ExtrasNMDollarsPaid { get { return _extrasNMDollarsPaid; } set { _extrasNMDollarsPaid = value; OnPropertyChanged(); } }

        public double ExtrasWTDDollarsPaid { get { return _extrasWTDDollarsPaid; } set { _extrasWTDDollarsPaid = value; OnPropertyChanged(); } }

        public double ExtrasLWDollarsPaid { get { return _extrasLWDollarsPaid; } set { _extrasLWDollarsPaid = value; OnPropertyChanged(); } }

        /// <summary>
        /// This set is prefixed TaxExtras rather than TaxonExtras, and ends in DollrsPd. The WTD
        /// and LW entries after it switch back to TaxonExtras with a DP ending.
        /// </summary>
        public double TaxExtrasJTDDollrsPd { get { return _taxExtrasJTDDollrsPd; } set { _taxExtrasJTDDollrsPd = value; OnPropertyChanged(); } }

        public double TaxExtrasYTDDollrsPd { get { return _taxExtrasYTDDollrsPd; } set { _taxExtrasYTDDollrsPd = value; OnPropertyChanged(); } }

        public double TaxExtrasQTDDollrsPd { get { return _taxExtrasQTDDollrsPd; } set { _taxExtrasQTDDollrsPd = value; OnPropertyChanged(); } }

        public double TaxExtrasMTDDollrsPd { get { return _taxExtrasMTDDollrsPd; } set { _taxExtrasMTDDollrsPd = value; OnPropertyChanged(); } }

        public double TaxExtrasLMDollrsPd { get { return _taxExtrasLMDollrsPd; } set { _taxExtrasLMDollrsPd = value; OnPropertyChanged(); } }

        public double TaxExtrasNMDollrsPd { get { return _taxExtrasNMDollrsPd; } set { _taxExtrasNMDollrsPd = value; OnPropertyChanged(); } }

        /// <summary>
        /// TaxonExtrasWTDDP and TaxonExtrasLWDP complete the eight periods of the extras
        /// tax-on-paid set begun by the TaxExtras properties.
        /// </summary>
        public double TaxonExtrasWTDDP { get { return _taxonExtrasWTDDP; } set { _taxonExtrasWTDDP = value; OnPropertyChanged(); } }

        public double TaxonExtrasLWDP { get { return _taxonExtrasLWDP; } set { _taxonExtrasLWDP = value; OnPropertyChanged(); } }

        /// <summary>
        /// A stored extras tax total; it is not summed from the extras tax properties.
        /// </summary>
        public double ExtrasTotalTaxAmount { get { return _extrasTotalTaxAmount; } set { _extrasTotalTaxAmount = value; OnPropertyChanged(); } }

        /// <summary>
        /// Extras estimate and commitment totals by the same six categories as the non-extras ones,
        /// with units for labor and equipment only.
        /// </summary>
        public double ExtrasTotalLaborEstimt { get { return _extrasTotalLaborEstimt; } set { _extrasTotalLaborEstimt = value; OnPropertyChanged(); } }

        public double ExtrasTotlLabrUntsEst { get { return _extrasTotlLabrUntsEst; } set { _extrasTotlLabrUntsEst = value; OnPropertyChanged(); } }

        public double ExtrasTotalMaterialEst { get { return _extrasTotalMaterialEst; } set { _extrasTotalMaterialEst = value; OnPropertyChanged(); } }

        public double ExtraTotalSubEstimate { get { return _extraTotalSubEstimate; } set { _extraTotalSubEstimate = value; OnPropertyChanged(); } }

        public double ExtraTotalEqpmentEstmt { get { return _extraTotalEqpmentEstmt; } set { _extraTotalEqpmentEstmt = value; OnPropertyChanged(); } }

        public double ExtrTotlEqpmntUntsEst { get { return _extrTotlEqpmntUntsEst; } set { _extrTotlEqpmntUntsEst = value; OnPropertyChanged(); } }

        public double ExtraTotalOverheadEst { get { return _extraTotalOverheadEst; } set { _extraTotalOverheadEst = value; OnPropertyChanged(); } }

        public double ExtraTotalOtherEstimat { get { return _extraTotalOtherEstimat; } set { _extraTotalOtherEstimat = value; OnPropertyChanged(); } }

        public double ExtraTotalLabrCommtmnt { get { return _extraTotalLabrCommtmnt; } set { _extraTotalLabrCommtmnt = value; OnPropertyChanged(); } }

        public double ExtraTotalMatCommitmnt { get { return _extraTotalMatCommitmnt; } set { _extraTotalMatCommitmnt = value; OnPropertyChanged(); } }

        public double ExtraTotalSubCommitmnt { get { return _extraTotalSubCommitmnt; } set { _extraTotalSubCommitmnt = value; OnPropertyChanged(); } }

        public double ExtrTotlEqpmntCommtmnt { get { return _extrTotlEqpmntCommtmnt; } set { _extrTotlEqpmntCommtmnt = value; OnPropertyChanged(); } }

        public double ExtraTotlOvrhdCommtmnt { get { return _extraTotlOvrhdCommtmnt; } set { _extraTotlOvrhdCommtmnt = value; OnPropertyChanged(); } }

        public double ExtraTotalOthrCommtmnt { get { return _extraTotalOthrCommtmnt; } set { _extraTotalOthrCommtmnt = value; OnPropertyChanged(); } }

        /// <summary>
        /// Extras invoiced commitment by category. The names shorten Commitment in several ways, so
        /// copy each name exactly.
        /// </summary>
        public double ExtraCommtmntInvLabr { get { return _extraCommtmntInvLabr; } set { _extraCommtmntInvLabr = value; OnPropertyChanged(); } }

        public double ExtrCommtmntInvMatrl { get { return _extrCommtmntInvMatrl; } set { _extrCommtmntInvMatrl = value; OnPropertyChanged(); } }

        public double ExtraCommitmntInvSub { get { return _extraCommitmntInvSub; } set { _extraCommitmntInvSub = value; OnPropertyChanged(); } }

        public double ExtrCommtmntInvEqpmn { get { return _extrCommtmntInvEqpmn; } set { _extrCommtmntInvEqpmn = value; OnPropertyChanged(); } }

        public double ExtrCommtmntInvOvrhd { get { return _extrCommtmntInvOvrhd; } set { _extrCommtmntInvOvrhd = value; OnPropertyChanged(); } }

        public double ExtraCommtmntInvOthr { get { return _extraCommtmntInvOthr; } set { _extraCommtmntInvOthr = value; OnPropertyChanged(); } }

        /// <summary>
        /// Extras category costs at JTD, repeated below for MTD, LM and NM; none of them is summed
        /// into ExtrasJTDCost or the other period totals.
        /// </summary>
        public double ExtrasJTDLaborCost { get { return _extrasJTDLaborCost; } set { _extrasJTDLaborCost = value; OnPropertyChanged(); } }

        public double ExtrasJTDLaborUnits { get { return _extrasJTDLaborUnits; } set { _extrasJTDLaborUnits = value; OnPropertyChanged(); } }

        public double ExtrasJTDMaterialCost { get { return _extrasJTDMaterialCost; } set { _extrasJTDMaterialCost = value; OnPropertyChanged(); } }

        public double ExtrasJTDSubCost { get { return _extrasJTDSubCost; } set { _extrasJTDSubCost = value; OnPropertyChanged(); } }

        public double ExtrasJTDEquipmentCost { get { return _extrasJTDEquipmentCost; } set { _extrasJTDEquipmentCost = value; OnPropertyChanged(); } }

        public double ExtrasJTDEquipmentUnts { get { return _extrasJTDEquipmentUnts; } set { _extrasJTDEquipmentUnts = value; OnPropertyChanged(); } }

        public double ExtrasJTDOverheadCost { get { return _extrasJTDOverheadCost; } set { _extrasJTDOverheadCost = value; OnPropertyChanged(); } }

        public double ExtrasJTDOtherCost { get { return _extrasJTDOtherCost; } set { _extrasJTDOtherCost = value; OnPropertyChanged(); } }

        public double ExtrasMTDLaborCost { get { return _extrasMTDLaborCost; } set { _extrasMTDLaborCost = value; OnPropertyChanged(); } }

        public double ExtrasMTDLaborUnits { get { return _extrasMTDLaborUnits; } set { _extrasMTDLaborUnits = value; OnPropertyChanged(); } }

        public double ExtrasMTDMaterialCost { get { return _extrasMTDMaterialCost; } set { _extrasMTDMaterialCost = value; OnPropertyChanged(); } }

        public double ExtrasMTDSubCost { get { return _extrasMTDSubCost; } set { _extrasMTDSubCost = value; OnPropertyChanged(); } }

        public double ExtrasMTDEquipmentCost { get { return _extrasMTDEquipmentCost; } set { _extrasMTDEquipmentCost = value; OnPropertyChanged(); } }

        public double ExtrasMTDEquipmentUnts { get { return _extrasMTDEquipmentUnts; } set { _extrasMTDEquipmentUnts = value; OnPropertyChanged(); } }

        public double ExtrasMTDOverheadCost { get { return _extrasMTDOverheadCost; } set { _extrasMTDOverheadCost = value; OnPropertyChanged(); } }

        public double ExtrasMTDOtherCost { get { return _extrasMTDOtherCost; } set { _extrasMTDOtherCost = value; OnPropertyChanged(); } }

        public double ExtrasLMLaborCost { get { return _extrasLMLaborCost; } set { _extrasLMLaborCost = value; OnPropertyChanged(); } }

        public double ExtrasLMLaborUnits { get { return _extrasLMLaborUnits; } set { _extrasLMLaborUnits = value; OnPropertyChanged(); } }

        public double ExtrasLMMaterialCost { get { return _extrasLMMaterialCost; } set { _extrasLMMaterialCost = value; OnPropertyChanged(); } }

        public double ExtrasLMSubCost { get { return _extrasLMSubCost; } set { _extrasLMSubCost = value; OnPropertyChanged(); } }

        public double ExtrasLMEquipmentCost { get { return _extrasLMEquipmentCost; } set { _extrasLMEquipmentCost = value; OnPropertyChanged(); } }

        public double ExtrasLMEquipmentUnits { get { return _extrasLMEquipmentUnits; } set { _extrasLMEquipmentUnits = value; OnPropertyChanged(); } }

        public double ExtrasLMOverheadCost { get { return _extrasLMOverheadCost; } set { _extrasLMOverheadCost = value; OnPropertyChanged(); } }

        public double ExtrasLMOtherCost { get { return _extrasLMOtherCost; } set { _extrasLMOtherCost = value; OnPropertyChanged(); } }

        public double ExtrasNMLaborCost { get { return _extrasNMLaborCost; } set { _extrasNMLaborCost = value; OnPropertyChanged(); } }

        public double ExtrasNMLaborUnits { get { return _extrasNMLaborUnits; } set { _extrasNMLaborUnits = value; OnPropertyChanged(); } }

        public double ExtrasNMMaterialCost { get { return _extrasNMMaterialCost; } set { _extrasNMMaterialCost = value; OnPropertyChanged(); } }

        public double ExtrasNMSubCost { get { return _extrasNMSubCost; } set { _extrasNMSubCost = value; OnPropertyChanged(); } }

        public double ExtrasNMEquipmentCost { get { return _extrasNMEquipmentCost; } set { _extrasNMEquipmentCost = value; OnPropertyChanged(); } }

        public double ExtrasNMEquipmentUnits { get { return _extrasNMEquipmentUnits; } set { _extrasNMEquipmentUnits = value; OnPropertyChanged(); } }

        public double ExtrasNMOverheadCost { get { return _extrasNMOverheadCost; } set { _extrasNMOverheadCost = value; OnPropertyChanged(); } }

        public double ExtrasNMOtherCost { get { return _extrasNMOtherCost; } set { _extrasNMOtherCost = value; OnPropertyChanged(); } }

        /// <summary>
        /// The extras WTD breakdown has only four properties, labor and equipment cost and units,
        /// like the non-extras WTD set.
        /// </summary>
        public double ExtrasWTDLaborCost { get { return _extrasWTDLaborCost; } set { _extrasWTDLaborCost = value; OnPropertyChanged(); } }

        public double ExtrasWTDLaborUnits { get { return _extrasWTDLaborUnits; } set { _extrasWTDLaborUnits = value; OnPropertyChanged(); } }

        public double ExtrasWTDEquipmentCost { get { return _extrasWTDEquipmentCost; } set { _extrasWTDEquipmentCost = value; OnPropertyChanged(); } }

        public double ExtrasWTDEquipmentUnts { get { return _extrasWTDEquipmentUnts; } set { _extrasWTDEquipmentUnts = value; OnPropertyChanged(); } }

        /// <summary>
        /// Extras dollars paid by category exist at JTD only. ExtrsJTDEqpmntDllrsPd drops letters
        /// from the Extras prefix, unlike its neighbours.
        /// </summary>
        public double ExtrasJTDLaborDllrsPd { get { return _extrasJTDLaborDllrsPd; } set { _extrasJTDLaborDllrsPd = value; OnPropertyChanged(); } }

        public double ExtrasJTDMatDllrsPaid { get { return _extrasJTDMatDllrsPaid; } set { _extrasJTDMatDllrsPaid = value; OnPropertyChanged(); } }

        public double ExtrasJTDSubDllrsPaid { get { return _extrasJTDSubDllrsPaid; } set { _extrasJTDSubDllrsPaid = value; OnPropertyChanged(); } }

        public double ExtrsJTDEqpmntDllrsPd { get { return _extrsJTDEqpmntDllrsPd; } set { _extrsJTDEqpmntDllrsPd = value; OnPropertyChanged(); } }

        public double ExtrasJTDOvrhdDllrsPd { get { return _extrasJTDOvrhdDllrsPd; } set { _extrasJTDOvrhdDllrsPd = value; OnPropertyChanged(); } }

        public double ExtrasJTDOtherDllrsPd { get { return _extrasJTDOtherDllrsPd; } set { _extrasJTDOtherDllrsPd = value; OnPropertyChanged(); } }

        /// <summary>
        /// The extras miscellaneous sets have the same sizes as the non-extras ones: three, six and
        /// four.
        /// </summary>
        public double ExtrasMscAmt1 { get { return _extrasMscAmt1; } set { _extrasMscAmt1 = value; OnPropertyChanged(); } }

        public double ExtrasMscAmt2 { get { return _extrasMscAmt2; } set { _extrasMscAmt2 = value; OnPropertyChanged(); } }

        public double ExtrasMscAmt3 { get { return _extrasMscAmt3; } set { _extrasMscAmt3 = value; OnPropertyChanged(); } }

        public double ExtrasMscCCAmt1 { get { return _extrasMscCCAmt1; } set { _extrasMscCCAmt1 = value; OnPropertyChanged(); } }

        public double ExtrasMscCCAmt2 { get { return _extrasMscCCAmt2; } set { _extrasMscCCAmt2 = value; OnPropertyChanged(); } }

        public double ExtrasMscCCAmt3 { get { return _extrasMscCCAmt3; } set { _extrasMscCCAmt3 = value; OnPropertyChanged(); } }

        public double ExtrasMscCCAmt4 { get { return _extrasMscCCAmt4; } set { _extrasMscCCAmt4 = value; OnPropertyChanged(); } }

        public double ExtrasMscCCAmt5 { get { return _extrasMscCCAmt5; } set { _extrasMscCCAmt5 = value; OnPropertyChanged(); } }

        public double ExtrasMscCCAmt6 { get { return _extrasMscCCAmt6; } set { _extrasMscCCAmt6 = value; OnPropertyChanged(); } }

        public double ExtrasMscCatAmt1 { get { return _extrasMscCatAmt1; } set { _extrasMscCatAmt1 = value; OnPropertyChanged(); } }

        public double ExtrasMscCatAmt2 { get { return _extrasMscCatAmt2; } set { _extrasMscCatAmt2 = value; OnPropertyChanged(); } }

        public double ExtrasMscCatAmt3 { get { return _extrasMscCatAmt3; } set { _extrasMscCatAmt3 = value; OnPropertyChanged(); } }

        public double ExtrasMscCatAmt4 { get { return _extrasMscCatAmt4; } set { _extrasMscCatAmt4 = value; OnPropertyChanged(); } }

        /// <summary>
        /// Six extras custom totals. LastCustomTotalUpdate is not updated by these setters either.
        /// </summary>
        public double ExtrasCustomTotal1 { get { return _extrasCustomTotal1; } set { _extrasCustomTotal1 = value; OnPropertyChanged(); } }

        public double ExtrasCustomTotal2 { get { return _extrasCustomTotal2; } set { _extrasCustomTotal2 = value; OnPropertyChanged(); } }

        public double ExtrasCustomTotal3 { get { return _extrasCustomTotal3; } set { _extrasCustomTotal3 = value; OnPropertyChanged(); } }

        public double ExtrasCustomTotal4 { get { return _extrasCustomTotal4; } set { _extrasCustomTotal4 = value; OnPropertyChanged(); } }

        public double ExtrasCustomTotal5 { get { return _extrasCustomTotal5; } set { _extrasCustomTotal5 = value; OnPropertyChanged(); } }

        public double ExtrasCustomTotal6 { get { return _extrasCustomTotal6; } set { _extrasCustomTotal6 = value; OnPropertyChanged(); } }

        /// <summary>
        /// The last property. It follows the same store-then-notify pattern and stays null until
        /// assigned.
        /// </summary>
        public string OperatorStamp { get { return _operatorStamp; } set { _operatorStamp = value; OnPropertyChanged(); } }
    }
}
