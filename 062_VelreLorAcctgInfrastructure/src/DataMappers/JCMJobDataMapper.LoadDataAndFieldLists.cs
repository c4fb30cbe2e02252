/*
 * Adapts job records to a data mapping interface by forwarding load notifications, listing every
 * field name, and naming the fields behind each numbered key. BeginLoadData and EndLoadData pass
 * the call on to the data object only when it implements INotifyLoadData; for any other object
 * they do nothing. GetFields and GetKeyFields build a fresh list on each call and keep no state in
 * the mapper, so no call depends on an earlier one. The caller decides when to bracket a load with
 * the two notification methods.
 */
using System;
using System.Collections.Generic;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
   public partial class JCMJobDataMapper : IEnhancedDataMapper
   {
      public void BeginLoadData(object dataObject)
      {
         // The as-cast yields null both for a null argument and for an object that does not
         // implement INotifyLoadData, so neither case throws; the notification is simply skipped.
         INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
         if ( notifyLoadData != null )
            notifyLoadData.BeginLoadData();
      }

      public void EndLoadData(object dataObject)
      {
         // Mirrors BeginLoadData with the same null-safe cast. Nothing here records whether
         // BeginLoadData ran first, so any pairing of the two calls is left to the caller and the
         // data object.
         INotifyLoadData notifyLoadData = dataObject as INotifyLoadData;
         if ( notifyLoadData != null )
            notifyLoadData.EndLoadData();
      }

      /// <summary>
      /// A new List is built on every call, so a caller that changes the result cannot affect later
      /// calls. Names come back in initializer order, starting with JOB and ending with JRWID and
      /// JRWVR. Every name returned by GetKeyFields also appears in this list.
      /// </summary>
      public IEnumerable<string> GetFields()
      {
         return new List<string>
         {
            "JOB", "JDESC", "JADDR1", "JADDR2", "JCITY", "JSTATE", "JZIP", "JTYPE", "JSIZE", "JUDESC",
            "JSECID", "JSPHN", "JFPHN", "JPHN", "JPRJMGR", "JTITL1", "JTITL2", "JTITL3", "JTITL4", "JPMEML",
            "JSPEML", "JORDER1", "JORDER2", "JSTATUS", "JCOMETH", "JEXTRAS", "JESTSD", "JESTCD", "JREVSD", "JREVCD",
            "JACTSD", "JACTCD", "JLCUPD", "JCLST1", "JCLST2", "JCLST3", "JCLST4", "JCLST5", "JCLST6", "JCLST7",
            "JCLST8", "JCLST9", "JCLST10", "JCLST11", "JCLST12", "JARCUST", "JARTGRP", "JBMETH", "JBLEVEL", "JREVACT",
            "JRTNPCT", "JEXFC", "JFCTYPE", "JFCPCNT", "JFCFLAT", "JSCOPE", "JCERT", "JWCGRP", "JPRBANK", "JBURPCT",
            "JWRKST", "JWRKCTY", "JERCODE", "JCRTPRJ", "JHOLD", "JAUTH", "JAPBANK", "JLTXGRP", "JMTXGRP", "JSTXGRP",
            "JETXGRP", "JBTXGRP", "JOTXGRP", "JCAGRP", "JPREFIX", "JCSTACC", "JCOSACC", "JREVACC", "JRVRMTH", "JCPSLW",
            "JCUSCLA", "JCMLSCA", "JCMLWSA", "JCRSCR", "JCRSMA", "JCPPLW", "JCUPCLA", "JCMLPCA", "JCMLWPA", "JCRPCR",
            "JCRPMA", "JCPOLW", "JCUOCLA", "JCMLOCA", "JCMLWOA", "JCROCR", "JCROMA", "JCPELW", "JCUECLA", "JCMLECA",
            "JCMLWEA", "JCRECR", "JCREMA", "JCLDOM", "JCLWCTD", "JCLWUTD", "JCJUR", "JCDWEND", "JCMCTOL", "JCUST",
            "JCNAME", "JCADDR1", "JCADDR2", "JCCITY", "JCSTATE", "JCZIP", "JCCONT1", "JCPHN1", "JCFAX", "JBADDR1",
            "JBADDR2", "JBCITY", "JBSTATE", "JBZIP", "JCCONT2", "JCPHN2", "JOWNCNT", "JCDATE", "JRETPCT", "JCTYPE",
            "JCNT", "JCNI", "JOCNT", "JPCNTC", "JPCNTC2", "JPCNTC3", "JACNTC", "JRVCNT", "JYTDACN", "JQTDACN",
            "JMTDACN", "JLMACN", "JNMACN", "JJTDWB", "JYTDWB", "JQTDWB", "JMTDWB", "JLMWB", "JNMWB", "JJTDRH",
            "JYTDRH", "JQTDRH", "JMTDRH", "JLMRH", "JNMRH", "JJTDPY", "JYTDPY", "JQTDPY", "JMTDPY", "JLMPY",
            "JNMPY", "JJTDADJ", "JYTDADJ", "JQTDADJ", "JMTDADJ", "JLMADJ", "JNMADJ", "JBLBAL", "JLSTDRR", "JOESTFN",
            "JOEST", "JPESTC", "JAESTC", "JTEST", "JYTDAES", "JQTDAES", "JMTDAES", "JLMAES", "JNMAES", "JOCOM",
            "JPCOMC", "JACOMC", "JRVCOM", "JCOMI", "JJTDC", "JYTDC", "JQTDC", "JMTDC", "JLMC", "JNMC",
            "JPTDC", "JLPC", "JJTDCT", "JYTDCT", "JQTDCT", "JMTDCT", "JLMCT", "JNMCT", "JPTDCT", "JLPCT",
            "JJTDDP", "JYTDDP", "JQTDDP", "JMTDDP", "JLMDP", "JNMDP", "JPTDDP", "JLPDP", "JJTDDPT", "JYTDDPT",
            "JQTDDPT", "JMTDDPT", "JLMDPT", "JNMDPT", "JPTDDPT", "JLPDPT", "JTXAMT", "JTLEST", "JLUEST", "JTMEST",
            "JTSEST", "JTEEST", "JEUEST", "JTBEST", "JTOEST", "JTLCOM", "JTMCOM", "JTSCOM", "JTECOM", "JTBCOM",
            "JTOCOM", "JCOMIL", "JCOMIM", "JCOMIS", "JCOMIE", "JCOMIB", "JCOMIO", "JJTDLC", "JJTDLU", "JJTDMC",
            "JJTDSC", "JJTDEC", "JJTDEU", "JJTDBC", "JJTDOC", "JMTDLC", "JMTDLU", "JMTDMC", "JMTDSC", "JMTDEC",
            "JMTDEU", "JMTDBC", "JMTDOC", "JLMLC", "JLMLU", "JLMMC", "JLMSC", "JLMEC", "JLMEU", "JLMBC",
            "JLMOC", "JNMLC", "JNMLU", "JNMMC", "JNMSC", "JNMEC", "JNMEU", "JNMBC", "JNMOC", "JPTDLC",
            "JPTDLU", "JPTDEC", "JPTDEU", "JJTDLDP", "JJTDMDP", "JJTDSDP", "JJTDEDP", "JJTDBDP", "JJTDODP", "JLRDATE",
            "JPCTCP", "JJFAM1", "JJFAM2", "JJFAM3", "JPFAM1", "JPFAM2", "JPFAM3", "JPFAM4", "JPFAM5", "JPFAM6",
            "JCFAM1", "JCFAM2", "JCFAM3", "JCFAM4", "JFRMT1", "JFRMT2", "JFRMT3", "JFRMT4", "JFRMT5", "JFRMT6",
            "JFRMDTE", "JXOCNT", "JXPCNTC", "JXPCNT2", "JXPCNT3", "JXACNTC", "JXRVCNT", "JXYTDAC", "JXQTDAC", "JXMTDAC",
            "JXLMAC", "JXNMAC", "JXJTDWB", "JXYTDWB", "JXQTDWB", "JXMTDWB", "JXLMWB", "JXNMWB", "JXJTDRH", "JXYTDRH",
            "JXQTDRH", "JXMTDRH", "JXLMRH", "JXNMRH", "JXJTDPY", "JXYTDPY", "JXQTDPY", "JXMTDPY", "JXLMPY", "JXNMPY",
            "JXJTDAD", "JXYTDAD", "JXQTDAD", "JXMTDAD", "JXLMAD", "JXNMAD", "JXBLBAL", "JOXEST", "JPXEST", "JAXEST",
            "JTXEST", "JAXYTDE", "JAXQTDE", "JAXMTDE", "JAXLME", "JAXNME", "JOXCOM", "JPXCOM", "JAXCOM", "JRVXCOM",
            "JCOMXI", "JJTDXC", "JYTDXC", "JQTDXC", "JMTDXC", "JLMXC", "JNMXC", "JPTDXC", "JLPXC", "JJTDXCT",
            "JYTDXCT", "JQTDXCT", "JMTDXCT", "JLMXCT", "JNMXCT", "JPTDXCT", "JLPXCT", "JJTDXDP", "JYTDXDP", "JQTDXDP",
            "JMTDXDP", "JLMXDP", "JNMXDP", "JPTDXDP", "JLPXDP", "JJTDXDT", "JYTDXDT", "JQTDXDT", "JMTDXDT", "JLMXDPT",
            "JNMXDPT", "JPTDXDT", "JLPXDPT", "JTXXAMT", "JTXLEST", "JAXLUES", "JTXMEST", "JTXSEST", "JTXEEST", "JAXEUES",
            "JTXBEST", "JTXOEST", "JTXLCOM", "JTXMCOM", "JTXSCOM", "JTXECOM", "JTXBCOM", "JTXOCOM", "JCOMXIL", "JCOMXIM",
            "JCOMXIS", "JCOMXIE", "JCOMXIB", "JCOMXIO", "JJTDXLC", "JJTDXLU", "JJTDXMC", "JJTDXSC", "JJTDXEC", "JJTDXEU",
            "JJTDXBC", "JJTDXOC", "JMTDXLC", "JMTDXLU", "JMTDXMC", "JMTDXSC", "JMTDXEC", "JMTDXEU", "JMTDXBC", "JMTDXOC",
            "JLMXLC", "JLMXLU", "JLMXMC", "JLMXSC", "JLMXEC", "JLMXEU", "JLMXBC", "JLMXOC", "JNMXLC", "JNMXLU",
            "JNMXMC", "JNMXSC", "JNMXEC", "JNMXEU", "JNMXBC", "JNMXOC", "JPTDXLC", "JPTDXLU", "JPTDXEC", "JPTDXEU",
            "JJTDXLD", "JJTDXMD", "JJTDXSD", "JJTDXED", "JJTDXBD", "JJTDXOD", "JXEFA1", "JXEFA2", "JXEFA3", "JXPFA1",
            "JXPFA2", "JXPFA3", "JXPFA4", "JXPFA5", "JXPFA6", "JXCFA1", "JXCFA2", "JXCFA3", "JXCFA4", "JFRMTX1",
            "JFRMTX2", "JFRMTX3", "JFRMTX4", "JFRMTX5", "JFRMTX6", "JOSTAMP", "JDSTAMP", "JTSTAMP", "JRWID", "JRWVR"
         };
      }

      /// <summary>
      /// Maps a key number to the ordered names of the fields that make up that key. Only 0, 9, 16,
      /// 17, 23, 27, 55 and 56 are handled, so the numbers are sparse, and any other value,
      /// including a negative one, throws rather than returning an empty list.
      /// </summary>
      public IEnumerable<string> GetKeyFields(int keyNum)
      {
       List<string> keyFields = new List<string>();
       // Every handled case adds its names to the same local list and breaks, so the list returned
       // at the end holds exactly the fields for one key.
       switch (keyNum)
       {
         case 0:
         {
           keyFields.Add("JOB");
            break;
         }

         case 9:
         {
           keyFields.Add("JCNT");
            break;
         }

         case 16:
         {
           keyFields.Add("JORDER1");
            break;
         }

         case 17:
         {
           keyFields.Add("JORDER2");
            break;
         }

         case 23:
         {
           keyFields.Add("JDESC");
            break;
         }

         // Key 27 is the only compound key here. The result order follows the Add calls, so
         // GetKeyFields(27) returns JCOMETH followed by JOB, and swapping the two lines would
         // change the key's field order seen by callers.
         case 27:
         {
           keyFields.Add("JCOMETH");
           keyFields.Add("JOB");
            break;
         }

         // Keys 55 and 56 each use a single field, JRWID and JRWVR respectively, which are the
         // last two names in GetFields.
         case 55:
         {
           keyFields.Add("JRWID");
            break;
         }

         case 56:
         {
           keyFields.Add("JRWVR");
            break;
         }

         default:
         {
            // Unsupported key numbers fail loudly with NotImplementedException. A caller that
            // probes key numbers must catch this exception, because the method never returns null
            // or an empty list.
            throw new NotImplementedException();
         }
       }

       // Reached only from a handled case, so the list always holds at least one field name.
       return keyFields;
      }
   }
}
