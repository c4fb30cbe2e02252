/*
 * Maps the named fields of a job-extra record onto properties of a JCJobExtra entity and back, and
 * exposes that entity's notes and links. GetFields lists the field names the mapper handles, and
 * GetKeyFields names the fields of index 0. SetField and GetField then route one field name at a
 * time through parallel switch statements to a single property. BeginLoadData and EndLoadData
 * bracket a load by forwarding to the object when it implements INotifyLoadData. The class keeps
 * no state of its own: every change lands on the object passed in, and an object of any other type
 * is ignored or answered with null or an empty string. The XDSTAMP and XTSTAMP fields share one
 * DateTimeStamp property, and each writes only its own half of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
  /// <summary>
  /// Provides a mapping between data objects and entities.
  /// </summary>
  public class JCJobExtraDataMapper : Sage.Data.CRE.IDataMapper, Sage.Data.CRE.IDataMapperNotesAndAttachments
  {
    #region IDataMapper Members

    /// <summary>
    /// Begin a load
    /// </summary>
    /// <param name="dataObject"></param>
    public void BeginLoadData(object dataObject)
    {
      // The as cast yields null instead of throwing when the object does not implement
      // INotifyLoadData. Plain objects, and a null argument, therefore pass through with no
      // notification and no error.
      Sage.Data.CRE.INotifyLoadData notify = dataObject as Sage.Data.CRE.INotifyLoadData;
      if (notify != null)
      {
        // The mapper records nothing about this call, so pairing it with a later EndLoadData on
        // the same object is left entirely to the caller.
        notify.BeginLoadData();
      }
    }
    
    /// <summary>
    /// End a load
    /// </summary>
    /// <param name="dataObject"></param>
    public void EndLoadData(object dataObject)
    {
      // Same null-safe check as BeginLoadData. Objects without INotifyLoadData get no end
      // notification, and nothing here checks that a begin was sent first.
      Sage.Data.CRE.INotifyLoadData notify = dataObject as Sage.Data.CRE.INotifyLoadData;
      if (notify != null)
      {
        // The mapper keeps no count of open loads, so each call is forwarded, even a repeated one.
        notify.EndLoadData();
      }
    }

    /// <summary>
    /// provide a list of all field names that this type supports
    /// </summary>
    /// <returns></returns>
    public IEnumerable<string> GetFields()
    {
      // A new list is built on every call, so a caller may add to or remove from the result
      // without affecting later calls. The names here are the same strings used as case labels in
      // SetField and GetField. A name added here without a matching case is accepted by both
      // methods, but SetField ignores it and GetField reads it as null.
      List<string> retFields = new List<string>();
      // XJOB and EXTRA come first; they are also the two fields GetKeyFields returns for index 0.
      retFields.Add("XJOB");
      retFields.Add("EXTRA");
      retFields.Add("XDESC");
      retFields.Add("XADDR1");
      retFields.Add("XADDR2");
      retFields.Add("XCITY");
      retFields.Add("XSTATE");
      retFields.Add("XZIP");
      retFields.Add("XSTATUS");
      retFields.Add("XEXFC");
      retFields.Add("XFCTYPE");
      retFields.Add("XFCPCNT");
      retFields.Add("XFCFLAT");
      // The seven names from XESTSD to XLCUPD are date fields for which SetField turns DBNull into
      // a null date.
      retFields.Add("XESTSD");
      retFields.Add("XESTCD");
      retFields.Add("XREVSD");
      retFields.Add("XREVCD");
      retFields.Add("XACTSD");
      retFields.Add("XACTCD");
      retFields.Add("XLCUPD");
      // XCNT and XCNI are read and written as strings, like the description and address fields
      // above.
      retFields.Add("XCNT");
      retFields.Add("XCNI");
      retFields.Add("XOCNT");
      retFields.Add("XPCNTC");
      retFields.Add("XPCNTC2");
      retFields.Add("XPCNTC3");
      retFields.Add("XACNTC");
      retFields.Add("XRVCNT");
      retFields.Add("XYTDACN");
      retFields.Add("XQTDACN");
      retFields.Add("XMTDACN");
      retFields.Add("XLMACN");
      retFields.Add("XNMACN");
      // Many fields below come in period groups that share a suffix, such as XJTDWB, XYTDWB,
      // XQTDWB, XMTDWB, XLMWB and XNMWB. Each group maps to properties with the matching JTD, YTD,
      // QTD, MTD, LM and NM prefixes.
      retFields.Add("XJTDWB");
      retFields.Add("XYTDWB");
      retFields.Add("XQTDWB");
      retFields.Add("XMTDWB");
      retFields.Add("XLMWB");
      retFields.Add("XNMWB");
      retFields.Add("XJTDRH");
      retFields.Add("XYTDRH");
      retFields.Add("XQTDRH");
      retFields.Add("XMTDRH");
      retFields.Add("XLMRH");
      retFields.Add("XNMRH");
      retFields.Add("XJTDPY");
      retFields.Add("XYTDPY");
      retFields.Add("XQTDPY");
      retFields.Add("XMTDPY");
      retFields.Add("XLMPY");
      retFields.Add("XNMPY");
      retFields.Add("XJTDADJ");
      retFields.Add("XYTDADJ");
      retFields.Add("XQTDADJ");
      retFields.Add("XMTDADJ");
      retFields.Add("XLMADJ");
      retFields.Add("XNMADJ");
      retFields.Add("XBLBAL");
      retFields.Add("XLSTDRR");
      retFields.Add("XOEST");
      retFields.Add("XPESTC");
      retFields.Add("XAESTC");
      retFields.Add("XTEST");
      retFields.Add("XYTDAES");
      retFields.Add("XQTDAES");
      retFields.Add("XMTDAES");
      retFields.Add("XLMAES");
      retFields.Add("XNMAES");
      retFields.Add("XOCOM");
      retFields.Add("XPCOMC");
      retFields.Add("XACOMC");
      retFields.Add("XRVCOM");
      retFields.Add("XCOMI");
      retFields.Add("XJTDC");
      retFields.Add("XYTDC");
      retFields.Add("XQTDC");
      retFields.Add("XMTDC");
      retFields.Add("XLMC");
      retFields.Add("XNMC");
      // XPTDC and XLPC extend the cost group with two more periods. SetField and GetField map them
      // to WTDCost and LWCost, so the PTD and LP column prefixes pair with the WTD and LW property
      // prefixes in every later group.
      retFields.Add("XPTDC");
      retFields.Add("XLPC");
      retFields.Add("XJTDCT");
      retFields.Add("XYTDCT");
      retFields.Add("XQTDCT");
      retFields.Add("XMTDCT");
      retFields.Add("XLMCT");
      retFields.Add("XNMCT");
      retFields.Add("XPTDCT");
      retFields.Add("XLPCT");
      retFields.Add("XJTDDP");
      retFields.Add("XYTDDP");
      retFields.Add("XQTDDP");
      retFields.Add("XMTDDP");
      retFields.Add("XLMDP");
      retFields.Add("XNMDP");
      retFields.Add("XPTDDP");
      retFields.Add("XLPDP");
      retFields.Add("XJTDDPT");
      retFields.Add("XYTDDPT");
      retFields.Add("XQTDDPT");
      retFields.Add("XMTDDPT");
      retFields.Add("XLMDPT");
      retFields.Add("XNMDPT");
      retFields.Add("XPTDDPT");
      retFields.Add("XLPDPT");
      retFields.Add("XTXAMT");
      retFields.Add("XTLEST");
      retFields.Add("XLUEST");
      retFields.Add("XTMEST");
      retFields.Add("XTSEST");
      retFields.Add("XTEEST");
      retFields.Add("XEUEST");
      retFields.Add("XTBEST");
      retFields.Add("XTOEST");
      retFields.Add("XTLCOM");
      retFields.Add("XTMCOM");
      retFields.Add("XTSCOM");
      retFields.Add("XTECOM");
      retFields.Add("XTBCOM");
      retFields.Add("XTOCOM");
      retFields.Add("XCOMIL");
      retFields.Add("XCOMIM");
      retFields.Add("XCOMIS");
      retFields.Add("XCOMIE");
      retFields.Add("XCOMIB");
      retFields.Add("XCOMIO");
      retFields.Add("XJTDLC");
      retFields.Add("XJTDLU");
      retFields.Add("XJTDMC");
      retFields.Add("XJTDSC");
      retFields.Add("XJTDEC");
      retFields.Add("XJTDEU");
      retFields.Add("XJTDBC");
      retFields.Add("XJTDOC");
      retFields.Add("XMTDLC");
      retFields.Add("XMTDLU");
      retFields.Add("XMTDMC");
      retFields.Add("XMTDSC");
      retFields.Add("XMTDEC");
      retFields.Add("XMTDEU");
      retFields.Add("XMTDBC");
      retFields.Add("XMTDOC");
      retFields.Add("XLMLC");
      retFields.Add("XLMLU");
      retFields.Add("XLMMC");
      retFields.Add("XLMSC");
      retFields.Add("XLMEC");
      retFields.Add("XLMEU");
      retFields.Add("XLMBC");
      retFields.Add("XLMOC");
      retFields.Add("XNMLC");
      retFields.Add("XNMLU");
      retFields.Add("XNMMC");
      retFields.Add("XNMSC");
      retFields.Add("XNMEC");
      retFields.Add("XNMEU");
      retFields.Add("XNMBC");
      retFields.Add("XNMOC");
      // Only four fields carry the PTD prefix here: labor cost and units, and equipment cost and
      // units. There are no PTD material, subcontract, overhead or other columns.
      retFields.Add("XPTDLC");
      retFields.Add("XPTDLU");
      retFields.Add("XPTDEC");
      retFields.Add("XPTDEU");
      retFields.Add("XJTDLDP");
      retFields.Add("XJTDMDP");
      retFields.Add("XJTDSDP");
      retFields.Add("XJTDEDP");
      retFields.Add("XJTDBDP");
      retFields.Add("XJTDODP");
      // XLRDATE is the eighth and last field for which SetField accepts DBNull.
      retFields.Add("XLRDATE");
      retFields.Add("XPCTCP");
      retFields.Add("XXFAM1");
      retFields.Add("XXFAM2");
      retFields.Add("XXFAM3");
      // XPFA1 to XPFA6 are numbered columns, but their properties are named StoredMaterial,
      // CostAtComp, CostToComp, LabHrsToComp, MscCCAmt5 and MscCCAmt6.
      retFields.Add("XPFA1");
      retFields.Add("XPFA2");
      retFields.Add("XPFA3");
      retFields.Add("XPFA4");
      retFields.Add("XPFA5");
      retFields.Add("XPFA6");
      retFields.Add("XCFA1");
      retFields.Add("XCFA2");
      retFields.Add("XCFA3");
      retFields.Add("XCFA4");
      retFields.Add("XFRMT1");
      retFields.Add("XFRMT2");
      retFields.Add("XFRMT3");
      retFields.Add("XFRMT4");
      retFields.Add("XFRMT5");
      retFields.Add("XFRMT6");
      // XDSTAMP and XTSTAMP are separate names here, but both resolve to the single DateTimeStamp
      // property.
      retFields.Add("XOSTAMP");
      retFields.Add("XDSTAMP");
      retFields.Add("XTSTAMP");

      // The 192 names are returned in the order they were added.
      return retFields;
    }

    /// <summary>
    /// provide a list of key fields for a specific index
    /// </summary>
    /// <param name="keyNum"></param>
    /// <returns></returns>
    public IEnumerable<string> GetKeyFields(int keyNum)
    {
      // Like GetFields, this builds a fresh list on every call, so the caller owns the result.
      List<string> retKeyFields = new List<string>();
  
      // Only index 0 is defined.
      switch (keyNum)
      {
        // Index 0 is a two-part key: a record is matched on the combination of Job and Extra, not
        // on either one alone.
        case 0:
          // Primary key
          retKeyFields.Add("XJOB");
          // EXTRA is added after XJOB, so the key list always comes back as XJOB then EXTRA.
          retKeyFields.Add("EXTRA");
          break;
  
        default:
          // Any other index, including 1 or a negative number, throws NotImplementedException
          // rather than returning an empty list. Callers therefore cannot discover the available
          // indexes by looping until the result comes back empty.
          throw new NotImplementedException();
      }
  
      // This line is reached only for index 0, so the list always holds exactly two names.
      return retKeyFields;
    }

    /// <summary>
    /// given a data object and the name of a field, set that field
    /// </summary>
    /// <param name="dataObject"></param>
    /// <param name="fieldName"></param>
    /// <param name="value"></param>
    public void SetField(object dataObject, string fieldName, object value)
    {
      // The as cast gives null for a null argument or any other type, and then the whole method
      // does nothing. No field is set and no exception is raised, so passing the wrong object type
      // goes unnoticed.
      JCJobExtra entity = dataObject as JCJobExtra;
      if (entity != null)
      {
        // Matching is an exact, case-sensitive string comparison. A name such as "xjob", or one
        // with trailing spaces, falls through to default and is dropped.
        switch (fieldName)
        {
          case "XJOB": 
            // A cast to String accepts a null reference and stores null. A DBNull value, or any
            // other non-string value, throws InvalidCastException, because the string cases have
            // no DBNull handling.
            entity.Job = (String)value;
            break;
  
          case "EXTRA": 
            // EXTRA is the second key field from GetKeyFields, and it follows the same string rule
            // as XJOB.
            entity.Extra = (String)value;
            break;
  
          case "XDESC": 
            // Description and the address fields follow the same string rule: null is kept, and
            // DBNull throws.
            entity.Description = (String)value;
            break;
  
          case "XADDR1": 
            entity.Address1 = (String)value;
            break;
  
          case "XADDR2": 
            entity.Address2 = (String)value;
            // The second address line is handled independently of the first, so either line can be
            // set alone.
            break;
  
          case "XCITY": 
            entity.City = (String)value;
            break;
  
          case "XSTATE": 
            entity.State = (String)value;
            break;
  
          case "XZIP": 
            entity.ZIPCode = (String)value;
            break;
  
          case "XSTATUS": 
            // Unboxing to Int16 needs a boxed Int16 exactly. A boxed Int32 holding 3 throws
            // InvalidCastException even though 3 fits in a short, so the value must arrive already
            // typed as Int16.
            entity.Status = (Int16)value;
            break;
  
          case "XEXFC": 
            // Likewise the boxed value must be a Boolean. A boxed 0 or 1 integer, or DBNull,
            // throws.
            entity.ExemptfromFinanceCharg = (Boolean)value;
            break;
  
          case "XFCTYPE": 
            // This case follows the same exact-type Int16 rule as XSTATUS.
            entity.FinanceChargeType = (Int16)value;
            break;
  
          case "XFCPCNT": 
            // Unboxing to Double requires a boxed double. A boxed decimal, float or int throws
            // InvalidCastException, as does DBNull, so numeric columns must be converted to double
            // before they are passed in.
            entity.FinanceChargePercentage = (Double)value;
            break;
  
          case "XFCFLAT": 
            entity.FinanceChargeFlatRate = (Double)value;
            break;
  
          case "XESTSD":
            // DBNull is the one empty marker this case accepts. It becomes a null date, so an
            // empty column later reads back from GetField as null.
            if (value is DBNull)
              entity.EstimatedStartDate = null;
            else
              entity.EstimatedStartDate = (DateTime?)value;
            break;
  
          case "XESTCD":
            // The else branch unboxes into DateTime?, which accepts a boxed DateTime or a null
            // reference. It throws for anything else, including a formatted date string.
            if (value is DBNull)
              entity.EstimatedCompDate = null;
            else
              entity.EstimatedCompDate = (DateTime?)value;
            break;
  
          case "XREVSD":
            // The revised and actual start and completion dates all repeat this pattern, so a
            // caller may pass DBNull for any of them.
            if (value is DBNull)
              entity.RevisedStartDate = null;
            else
              entity.RevisedStartDate = (DateTime?)value;
            break;
  
          case "XREVCD":
            // The revised completion date is independent of the revised start date; no ordering
            // between the two is checked.
            if (value is DBNull)
              entity.RevisedCompDate = null;
            else
              entity.RevisedCompDate = (DateTime?)value;
            break;
  
          case "XACTSD":
            if (value is DBNull)
              entity.ActualStartDate = null;
            else
              entity.ActualStartDate = (DateTime?)value;
            break;
  
          case "XACTCD":
            if (value is DBNull)
              entity.ActualCompleteDate = null;
            else
              entity.ActualCompleteDate = (DateTime?)value;
            break;
  
          case "XLCUPD":
            // LastCostUpdate is also nullable. Only the seven fields from XESTSD to XLCUPD, plus
            // XLRDATE, get this DBNull check.
            if (value is DBNull)
              entity.LastCostUpdate = null;
            else
              entity.LastCostUpdate = (DateTime?)value;
            break;
  
          case "XCNT": 
            // Contract and Item are the only strings between the dates and the amounts; from XOCNT
            // onward most fields are Double.
            entity.Contract = (String)value;
            break;
  
          case "XCNI": 
            entity.Item = (String)value;
            break;
  
          case "XOCNT": 
            // From here the amount cases unbox to Double with no DBNull check. A null amount
            // column must therefore be replaced by a double before it reaches SetField.
            entity.OriginalContractAmount = (Double)value;
            break;
  
          case "XPCNTC": 
            // The three pending contract-change columns differ only by a trailing number, but
            // their properties have distinct names: XPCNTC, XPCNTC2 and XPCNTC3 set
            // PotentialContractChangs, SubmittedContractChangs and VerbalOkayContrctChngs.
            entity.PotentialContractChangs = (Double)value;
            break;
  
          case "XPCNTC2": 
            entity.SubmittedContractChangs = (Double)value;
            break;
  
          case "XPCNTC3": 
            entity.VerbalOkayContrctChngs = (Double)value;
            break;
  
          case "XACNTC": 
            // XACNTC writes the JTD member of the approved contract changes. Its YTD, QTD, MTD, LM
            // and NM counterparts below use XYTDACN-style names instead.
            entity.JTDAprvdContractChgs = (Double)value;
            break;
  
          case "XRVCNT": 
            // RevisedContractAmount is stored exactly as given. This mapper does not derive it
            // from the original amount and the approved changes.
            entity.RevisedContractAmount = (Double)value;
            break;
  
          case "XYTDACN": 
            // Period values are stored one by one; nothing here checks a YTD value against its JTD
            // or MTD counterparts.
            entity.YTDAprvdContractChgs = (Double)value;
            break;
  
          case "XQTDACN": 
            entity.QTDAprvdContractChgs = (Double)value;
            break;
  
          case "XMTDACN": 
            entity.MTDAprvdContractChgs = (Double)value;
            break;
  
          case "XLMACN": 
            entity.LMAprvdContractChgs = (Double)value;
            break;
  
          case "XNMACN": 
            entity.NMAprvdContractChgs = (Double)value;
            break;
  
          case "XJTDWB": 
            // Work billed is the first full six-period group. Each name in it sets exactly one
            // property.
            entity.JTDWorkBilled = (Double)value;
            break;
  
          case "XYTDWB": 
            entity.YTDWorkBilled = (Double)value;
            break;
  
          case "XQTDWB": 
            entity.QTDWorkBilled = (Double)value;
            break;
  
          case "XMTDWB": 
            entity.MTDWorkBilled = (Double)value;
            break;
  
          case "XLMWB": 
            entity.LMWorkBilled = (Double)value;
            break;
  
          case "XNMWB": 
            entity.NMWorkBilled = (Double)value;
            break;
  
          case "XJTDRH": 
            // Retainage, payments and adjustments repeat the same six-period layout as work
            // billed.
            entity.JTDRetainageHeld = (Double)value;
            break;
  
          case "XYTDRH": 
            entity.YTDRetainageHeld = (Double)value;
            break;
  
          case "XQTDRH": 
            entity.QTDRetainageHeld = (Double)value;
            break;
  
          case "XMTDRH": 
            entity.MTDRetainageHeld = (Double)value;
            break;
  
          case "XLMRH": 
            entity.LMRetainageHeld = (Double)value;
            break;
  
          case "XNMRH": 
            entity.NMRetainageHeld = (Double)value;
            break;
  
          case "XJTDPY": 
            entity.JTDPayments = (Double)value;
            break;
  
          case "XYTDPY": 
            entity.YTDPayments = (Double)value;
            break;
  
          case "XQTDPY": 
            entity.QTDPayments = (Double)value;
            break;
  
          case "XMTDPY": 
            entity.MTDPayments = (Double)value;
            break;
  
          case "XLMPY": 
            entity.LMPayments = (Double)value;
            break;
  
          case "XNMPY": 
            entity.NMPayments = (Double)value;
            break;
  
          case "XJTDADJ": 
            entity.JTDAdjustment = (Double)value;
            break;
  
          case "XYTDADJ": 
            entity.YTDAdjustment = (Double)value;
            break;
  
          case "XQTDADJ": 
            entity.QTDAdjustment = (Double)value;
            break;
  
          case "XMTDADJ": 
            entity.MTDAdjustment = (Double)value;
            break;
  
          case "XLMADJ": 
            entity.LMAdjustment = (Double)value;
            break;
  
          case "XNMADJ": 
            entity.NMAdjustment = (Double)value;
            break;
  
          case "XBLBAL": 
            // BillingBalance is stored as given rather than computed from the billed, retainage
            // and payment figures.
            entity.BillingBalance = (Double)value;
            break;
  
          case "XLSTDRR": 
            // XLSTDRR is a string column among the amounts, so it follows the string rule, not the
            // Double one.
            entity.LastDraw = (String)value;
            break;
  
          case "XOEST": 
            // The estimate fields start here, with the original amount and pending changes stored
            // separately from the approved-change periods.
            entity.OriginalEstimate = (Double)value;
            break;
  
          case "XPESTC": 
            entity.PendingEstimateChanges = (Double)value;
            break;
  
          case "XAESTC": 
            // XAESTC pairs with JTDAprvdEstimateChgs, the JTD member of the approved estimate
            // change group, just as XACNTC does for contracts.
            entity.JTDAprvdEstimateChgs = (Double)value;
            break;
  
          case "XTEST": 
            // TotalEstimate is set directly; nothing here sums the original estimate and its
            // changes.
            entity.TotalEstimate = (Double)value;
            break;
  
          case "XYTDAES": 
            entity.YTDAprvdEstimateChgs = (Double)value;
            break;
  
          case "XQTDAES": 
            entity.QTDAprvdEstimateChgs = (Double)value;
            break;
  
          case "XMTDAES": 
            entity.MTDAprvdEstimateChgs = (Double)value;
            break;
  
          case "XLMAES": 
            entity.LMAprvdEstimateChgs = (Double)value;
            break;
  
          case "XNMAES": 
            entity.NMAprvdEstimateChgs = (Double)value;
            break;
  
          case "XOCOM": 
            // The commitment fields have no period variants; each is a single Double.
            entity.OriginalCommitment = (Double)value;
            break;
  
          case "XPCOMC": 
            entity.PendingCommitmentChangs = (Double)value;
            break;
  
          case "XACOMC": 
            entity.ApprovedCommitmentChngs = (Double)value;
            break;
  
          case "XRVCOM": 
            // RevisedCommitment is taken as given and is not recomputed from the original and
            // changed commitment.
            entity.RevisedCommitment = (Double)value;
            break;
  
          case "XCOMI": 
            entity.CommitmentInvoiced = (Double)value;
            break;
  
          case "XJTDC": 
            // The cost group has eight periods: JTD, YTD, QTD, MTD, LM and NM, plus the WTD and LW
            // pair that come from the XPTD and XLP column names.
            entity.JTDCost = (Double)value;
            break;
  
          case "XYTDC": 
            entity.YTDCost = (Double)value;
            break;
  
          case "XQTDC": 
            entity.QTDCost = (Double)value;
            break;
  
          case "XMTDC": 
            entity.MTDCost = (Double)value;
            break;
  
          case "XLMC": 
            entity.LMCost = (Double)value;
            break;
  
          case "XNMC": 
            entity.NMCost = (Double)value;
            break;
  
          case "XPTDC": 
            // The XPTD column prefix maps to the WTD property prefix here and in every later PTD
            // field.
            entity.WTDCost = (Double)value;
            break;
  
          case "XLPC": 
            // Likewise the XLP prefix maps to LW.
            entity.LWCost = (Double)value;
            break;
  
          case "XJTDCT": 
            // The tax-on-cost group mirrors the cost group period for period, with a T added to
            // each column name.
            entity.TaxonJTDCost = (Double)value;
            break;
  
          case "XYTDCT": 
            entity.TaxonYTDCost = (Double)value;
            break;
  
          case "XQTDCT": 
            entity.TaxonQTDCost = (Double)value;
            break;
  
          case "XMTDCT": 
            entity.TaxonMTDCost = (Double)value;
            break;
  
          case "XLMCT": 
            entity.TaxonLMCost = (Double)value;
            break;
  
          case "XNMCT": 
            entity.TaxonNMCost = (Double)value;
            break;
  
          case "XPTDCT": 
            entity.TaxonWTDCost = (Double)value;
            break;
  
          case "XLPCT": 
            entity.TaxonLWCost = (Double)value;
            break;
  
          case "XJTDDP": 
            // Dollars paid, and the tax on dollars paid, follow the same eight-period layout as
            // cost.
            entity.JTDDollarsPaid = (Double)value;
            break;
  
          case "XYTDDP": 
            entity.YTDDollarsPaid = (Double)value;
            break;
  
          case "XQTDDP": 
            entity.QTDDollarsPaid = (Double)value;
            break;
  
          case "XMTDDP": 
            entity.MTDDollarsPaid = (Double)value;
            break;
  
          case "XLMDP": 
            entity.LMDollarsPaid = (Double)value;
            break;
  
          case "XNMDP": 
            entity.NMDollarsPaid = (Double)value;
            break;
  
          case "XPTDDP": 
            entity.WTDDollarsPaid = (Double)value;
            break;
  
          case "XLPDP": 
            entity.LWDollarsPaid = (Double)value;
            break;
  
          case "XJTDDPT": 
            entity.TaxonJTDDollarsPaid = (Double)value;
            break;
  
          case "XYTDDPT": 
            entity.TaxonYTDDollarsPaid = (Double)value;
            break;
  
          case "XQTDDPT": 
            entity.TaxonQTDDollarsPaid = (Double)value;
            break;
  
          case "XMTDDPT": 
            entity.TaxonMTDDollarsPaid = (Double)value;
            break;
  
          case "XLMDPT": 
            entity.TaxonLMDollarsPaid = (Double)value;
            break;
  
          case "XNMDPT": 
            entity.TaxonNMDollarsPaid = (Double)value;
            break;
  
          case "XPTDDPT": 
            // This property alone in its group is spelled TaxonWTDDollarsPd. GetField reads the
            // same name, so both switches must change together.
            entity.TaxonWTDDollarsPd = (Double)value;
            break;
  
          case "XLPDPT": 
            entity.TaxonLWDollarsPaid = (Double)value;
            break;
  
          case "XTXAMT": 
            // TotalTaxAmount is stored independently of the period tax fields above.
            entity.TotalTaxAmount = (Double)value;
            break;
  
          case "XTLEST": 
            // The estimate, commitment and commitment-invoiced totals each cover the labor,
            // material, subcontract, equipment, overhead and other categories. Only the estimates
            // add unit counts, for labor and for equipment.
            entity.TotalLaborEstimate = (Double)value;
            break;
  
          case "XLUEST": 
            entity.TotalLaborUnitsEst = (Double)value;
            break;
  
          case "XTMEST": 
            entity.TotalMaterialEstimate = (Double)value;
            break;
  
          case "XTSEST": 
            entity.TotalSubcontractEst = (Double)value;
            break;
  
          case "XTEEST": 
            entity.TotalEquipmentEstimate = (Double)value;
            break;
  
          case "XEUEST": 
            // Equipment units sit beside equipment cost in the estimate group but are a separate
            // Double with no link to it.
            entity.TotalEquipmentUnitsEst = (Double)value;
            break;
  
          case "XTBEST": 
            entity.TotalOverheadEstimate = (Double)value;
            break;
  
          case "XTOEST": 
            entity.TotalOtherEstimate = (Double)value;
            break;
  
          case "XTLCOM": 
            // In these column names the letter B pairs with an Overhead property and O with an
            // Other property, both here and in the category groups below.
            entity.TotalLaborCommitment = (Double)value;
            break;
  
          case "XTMCOM": 
            entity.TotalMaterialCommitment = (Double)value;
            break;
  
          case "XTSCOM": 
            entity.TotalSubCommitment = (Double)value;
            break;
  
          case "XTECOM": 
            entity.TotalEquipmentCommitmnt = (Double)value;
            break;
  
          case "XTBCOM": 
            entity.TotalOverheadCommitment = (Double)value;
            break;
  
          case "XTOCOM": 
            entity.TotalOtherCommitment = (Double)value;
            break;
  
          case "XCOMIL": 
            // The commitment-invoiced split by category is stored separately from the single
            // CommitmentInvoiced total; the parts are not summed into it.
            entity.CommitmentInvoicdLabr = (Double)value;
            break;
  
          case "XCOMIM": 
            entity.CommitmentInvcedMatrl = (Double)value;
            break;
  
          case "XCOMIS": 
            entity.CommitmentInvoicedSub = (Double)value;
            break;
  
          case "XCOMIE": 
            entity.CommitmentInvcdEqpmnt = (Double)value;
            break;
  
          case "XCOMIB": 
            entity.CommitmentInvcedOvrhd = (Double)value;
            break;
  
          case "XCOMIO": 
            entity.CommitmentInvoicdOthr = (Double)value;
            break;
  
          case "XJTDLC": 
            // Category cost by period: JTD, MTD, LM and NM each carry eight fields. These are
            // labor cost and units, material, subcontract, equipment cost and units, overhead, and
            // other.
            entity.JTDLaborCost = (Double)value;
            break;
  
          case "XJTDLU": 
            entity.JTDLaborUnits = (Double)value;
            break;
  
          case "XJTDMC": 
            entity.JTDMaterialCost = (Double)value;
            break;
  
          case "XJTDSC": 
            entity.JTDSubcontractCost = (Double)value;
            break;
  
          case "XJTDEC": 
            entity.JTDEquipmentCost = (Double)value;
            break;
  
          case "XJTDEU": 
            entity.JTDEquipmentUnits = (Double)value;
            break;
  
          case "XJTDBC": 
            entity.JTDOverheadCost = (Double)value;
            break;
  
          case "XJTDOC": 
            entity.JTDOtherCost = (Double)value;
            break;
  
          case "XMTDLC": 
            entity.MTDLaborCost = (Double)value;
            break;
  
          case "XMTDLU": 
            entity.MTDLaborUnits = (Double)value;
            break;
  
          case "XMTDMC": 
            entity.MTDMaterialCost = (Double)value;
            break;
  
          case "XMTDSC": 
            entity.MTDSubcontractCost = (Double)value;
            break;
  
          case "XMTDEC": 
            entity.MTDEquipmentCost = (Double)value;
            break;
  
          case "XMTDEU": 
            entity.MTDEquipmentUnits = (Double)value;
            break;
  
          case "XMTDBC": 
            entity.MTDOverheadCost = (Double)value;
            break;
  
          case "XMTDOC": 
            entity.MTDOtherCost = (Double)value;
            break;
  
          case "XLMLC": 
            entity.LMLaborCost = (Double)value;
            break;
  
          case "XLMLU": 
            entity.LMLaborUnits = (Double)value;
            break;
  
          case "XLMMC": 
            entity.LMMaterialCost = (Double)value;
            break;
  
          case "XLMSC": 
            entity.LMSubcontractCost = (Double)value;
            break;
  
          case "XLMEC": 
            entity.LMEquipmentCost = (Double)value;
            break;
  
          case "XLMEU": 
            entity.LMEquipmentUnits = (Double)value;
            break;
  
          case "XLMBC": 
            entity.LMOverheadCost = (Double)value;
            break;
  
          case "XLMOC": 
            entity.LMOtherCost = (Double)value;
            break;
  
          case "XNMLC": 
            entity.NMLaborCost = (Double)value;
            break;
  
          case "XNMLU": 
            entity.NMLaborUnits = (Double)value;
            break;
  
          case "XNMMC": 
            entity.NMMaterialCost = (Double)value;
            break;
  
          case "XNMSC": 
            entity.NMSubcontractCost = (Double)value;
            break;
  
          case "XNMEC": 
            entity.NMEquipmentCost = (Double)value;
            break;
  
          case "XNMEU": 
            entity.NMEquipmentUnits = (Double)value;
            break;
  
          case "XNMBC": 
            entity.NMOverheadCost = (Double)value;
            break;
  
          case "XNMOC": 
            entity.NMOtherCost = (Double)value;
            break;
  
          case "XPTDLC": 
            // Only labor and equipment, cost and units, exist for the WTD period.
            entity.WTDLaborCost = (Double)value;
            break;
  
          case "XPTDLU": 
            entity.WTDLaborUnits = (Double)value;
            break;
  
          case "XPTDEC": 
            entity.WTDEquipmentCost = (Double)value;
            break;
  
          case "XPTDEU": 
            entity.WTDEquipmentUnits = (Double)value;
            break;
  
          case "XJTDLDP": 
            // Category dollars paid exist only for the JTD period, as six fields with no unit
            // counts.
            entity.JTDLaborDollarsPaid = (Double)value;
            break;
  
          case "XJTDMDP": 
            entity.JTDMaterialDollarsPaid = (Double)value;
            break;
  
          case "XJTDSDP": 
            entity.JTDSubDollarsPaid = (Double)value;
            break;
  
          case "XJTDEDP": 
            entity.JTDEquipmentDollarsPd = (Double)value;
            break;
  
          case "XJTDBDP": 
            entity.JTDOverheadDollarsPaid = (Double)value;
            break;
  
          case "XJTDODP": 
            entity.JTDOtherDollarsPaid = (Double)value;
            break;
  
          case "XLRDATE":
            // XLRDATE repeats the DBNull-to-null handling of the earlier date fields.
            if (value is DBNull)
              entity.DateofLastReport = null;
            else
              entity.DateofLastReport = (DateTime?)value;
            break;
  
          case "XPCTCP": 
            // PercentComplete is stored as given. Nothing here limits it to a range or derives it
            // from cost and estimate.
            entity.PercentComplete = (Double)value;
            break;
  
          case "XXFAM1": 
            // The remaining amounts are plain Double assignments with the exact-type rule: the
            // extra amounts, the XPFA and XCFA columns, and the six custom totals.
            entity.MscExtraAmt1 = (Double)value;
            break;
  
          case "XXFAM2": 
            entity.MscExtraAmt2 = (Double)value;
            break;
  
          case "XXFAM3": 
            entity.MscExtraAmt3 = (Double)value;
            break;
  
          case "XPFA1": 
            // XPFA1 through XPFA4 set individually named properties, while XPFA5 and XPFA6 keep
            // numbered names. The column number is therefore no guide to the property name.
            entity.StoredMaterial = (Double)value;
            break;
  
          case "XPFA2": 
            entity.CostAtComp = (Double)value;
            break;
  
          case "XPFA3": 
            entity.CostToComp = (Double)value;
            break;
  
          case "XPFA4": 
            entity.LabHrsToComp = (Double)value;
            break;
  
          case "XPFA5": 
            entity.MscCCAmt5 = (Double)value;
            break;
  
          case "XPFA6": 
            entity.MscCCAmt6 = (Double)value;
            break;
  
          case "XCFA1": 
            // XCFA1 to XCFA4 set MscCatAmt1 to MscCatAmt4 in matching order.
            entity.MscCatAmt1 = (Double)value;
            break;
  
          case "XCFA2": 
            entity.MscCatAmt2 = (Double)value;
            break;
  
          case "XCFA3": 
            entity.MscCatAmt3 = (Double)value;
            break;
  
          case "XCFA4": 
            entity.MscCatAmt4 = (Double)value;
            break;
  
          case "XFRMT1": 
            // The six XFRMT columns set CustomTotal1Total through CustomTotal6Total in order.
            entity.CustomTotal1Total = (Double)value;
            break;
  
          case "XFRMT2": 
            entity.CustomTotal2Total = (Double)value;
            break;
  
          case "XFRMT3": 
            entity.CustomTotal3Total = (Double)value;
            break;
  
          case "XFRMT4": 
            entity.CustomTotal4Total = (Double)value;
            break;
  
          case "XFRMT5": 
            entity.CustomTotal5Total = (Double)value;
            break;
  
          case "XFRMT6": 
            entity.CustomTotal6Total = (Double)value;
            break;
  
          case "XOSTAMP": 
            // OperatorStamp follows the string rule: null is kept, and DBNull throws.
            entity.OperatorStamp = (String)value;
            break;
  
          case "XDSTAMP":
            {
              // Unboxing requires a boxed DateTime. DBNull throws InvalidCastException, and a null
              // reference throws NullReferenceException, because this case has no nullable
              // handling.
              DateTime dstamp = (DateTime)value;
              // Only the date part comes from the incoming value; the hour, minute and second are
              // kept from the current stamp. With a stored stamp at 14:30:15 and an incoming value
              // at midnight on day D, the result is day D at 14:30:15. Milliseconds are dropped
              // and the new value has Unspecified kind.
              entity.DateTimeStamp = new DateTime(
                dstamp.Year, dstamp.Month, dstamp.Day,
                entity.DateTimeStamp.Hour, entity.DateTimeStamp.Minute, entity.DateTimeStamp.Second);
            }
            // Each stamp case replaces only its own half. Setting XDSTAMP then XTSTAMP therefore
            // gives the same result as the reverse order.
            break;
  
          case "XTSTAMP":
            {
              // This follows the same unboxing rule as XDSTAMP; the date part of this value is
              // discarded.
              DateTime tstamp = (DateTime)value;
              // This mirrors XDSTAMP: the year, month and day are kept from the current stamp, and
              // only the hour, minute and second come from the incoming value. An incoming
              // 09:05:07 on any day, applied over a stamp of day D, yields day D at 09:05:07,
              // again with milliseconds cleared.
              entity.DateTimeStamp = new DateTime(
                entity.DateTimeStamp.Year, entity.DateTimeStamp.Month, entity.DateTimeStamp.Day,
                tstamp.Hour, tstamp.Minute, tstamp.Second);
            }
            break;
  
          default:
            // Unknown names land here and are dropped silently. A field listed in GetFields but
            // missing from this switch never reaches the entity.
            break;
        }
      }
    }

    /// <summary>
    /// given a data object and the name of a field, return the value
    /// </summary>
    /// <param name="dataObject"></param>
    /// <param name="fieldName"></param>
    /// <returns></returns>
    public object GetField(object dataObject, string fieldName)
    {
      // This uses the same null-or-other-type check as SetField; for such objects the method
      // returns null for every name.
      JCJobExtra entity = dataObject as JCJobExtra;
      // Null is also the result for unknown names. A null return therefore cannot tell a missing
      // field apart from a stored null string or date.
      object retVal = null;
  
      if (entity != null)
      {
        // The cases pair names with the same properties as SetField, so a value written there
        // reads back here under the same name.
        switch (fieldName)
        {
          case "XJOB": 
            // Values come back boxed as object; string properties are returned as stored, possibly
            // null.
            retVal = entity.Job;
            break;
  
          case "EXTRA": 
            retVal = entity.Extra;
            break;
  
          case "XDESC": 
            retVal = entity.Description;
            break;
  
          case "XADDR1": 
            retVal = entity.Address1;
            break;
  
          case "XADDR2": 
            retVal = entity.Address2;
            break;
  
          case "XCITY": 
            retVal = entity.City;
            break;
  
          case "XSTATE": 
            retVal = entity.State;
            break;
  
          case "XZIP": 
            retVal = entity.ZIPCode;
            break;
  
          case "XSTATUS": 
            // Status comes back boxed in the property's own type, so callers must unbox it to that
            // exact type.
            retVal = entity.Status;
            break;
  
          case "XEXFC": 
            retVal = entity.ExemptfromFinanceCharg;
            break;
  
          case "XFCTYPE": 
            retVal = entity.FinanceChargeType;
            break;
  
          case "XFCPCNT": 
            retVal = entity.FinanceChargePercentage;
            break;
  
          case "XFCFLAT": 
            retVal = entity.FinanceChargeFlatRate;
            break;
  
          case "XESTSD": 
            // A null nullable date boxes to a null reference, not to DBNull. Code that needs
            // DBNull for empty columns must convert it, although SetField accepts DBNull back for
            // this field.
            retVal = entity.EstimatedStartDate;
            break;
  
          case "XESTCD": 
            retVal = entity.EstimatedCompDate;
            break;
  
          case "XREVSD": 
            retVal = entity.RevisedStartDate;
            break;
  
          case "XREVCD": 
            retVal = entity.RevisedCompDate;
            break;
  
          case "XACTSD": 
            retVal = entity.ActualStartDate;
            break;
  
          case "XACTCD": 
            retVal = entity.ActualCompleteDate;
            break;
  
          case "XLCUPD": 
            retVal = entity.LastCostUpdate;
            break;
  
          case "XCNT": 
            // Contract and Item are returned as strings, mirroring their setters.
            retVal = entity.Contract;
            break;
  
          case "XCNI": 
            retVal = entity.Item;
            break;
  
          case "XOCNT": 
            // Amounts are returned as stored; no rounding or formatting is applied.
            retVal = entity.OriginalContractAmount;
            break;
  
          case "XPCNTC": 
            retVal = entity.PotentialContractChangs;
            break;
  
          case "XPCNTC2": 
            retVal = entity.SubmittedContractChangs;
            break;
  
          case "XPCNTC3": 
            retVal = entity.VerbalOkayContrctChngs;
            break;
  
          case "XACNTC": 
            retVal = entity.JTDAprvdContractChgs;
            break;
  
          case "XRVCNT": 
            retVal = entity.RevisedContractAmount;
            break;
  
          case "XYTDACN": 
            retVal = entity.YTDAprvdContractChgs;
            break;
  
          case "XQTDACN": 
            retVal = entity.QTDAprvdContractChgs;
            break;
  
          case "XMTDACN": 
            retVal = entity.MTDAprvdContractChgs;
            break;
  
          case "XLMACN": 
            retVal = entity.LMAprvdContractChgs;
            break;
  
          case "XNMACN": 
            retVal = entity.NMAprvdContractChgs;
            break;
  
          case "XJTDWB": 
            // Period groups are read one field at a time, and no totals are computed across
            // periods here.
            retVal = entity.JTDWorkBilled;
            break;
  
          case "XYTDWB": 
            retVal = entity.YTDWorkBilled;
            break;
  
          case "XQTDWB": 
            retVal = entity.QTDWorkBilled;
            break;
  
          case "XMTDWB": 
            retVal = entity.MTDWorkBilled;
            break;
  
          case "XLMWB": 
            retVal = entity.LMWorkBilled;
            break;
  
          case "XNMWB": 
            retVal = entity.NMWorkBilled;
            break;
  
          case "XJTDRH": 
            retVal = entity.JTDRetainageHeld;
            break;
  
          case "XYTDRH": 
            retVal = entity.YTDRetainageHeld;
            break;
  
          case "XQTDRH": 
            retVal = entity.QTDRetainageHeld;
            break;
  
          case "XMTDRH": 
            retVal = entity.MTDRetainageHeld;
            break;
  
          case "XLMRH": 
            retVal = entity.LMRetainageHeld;
            break;
  
          case "XNMRH": 
            retVal = entity.NMRetainageHeld;
            break;
  
          case "XJTDPY": 
            retVal = entity.JTDPayments;
            break;
  
          case "XYTDPY": 
            retVal = entity.YTDPayments;
            break;
  
          case "XQTDPY": 
            retVal = entity.QTDPayments;
            break;
  
          case "XMTDPY": 
            retVal = entity.MTDPayments;
            break;
  
          case "XLMPY": 
            retVal = entity.LMPayments;
            break;
  
          case "XNMPY": 
            retVal = entity.NMPayments;
            break;
  
          case "XJTDADJ": 
            retVal = entity.JTDAdjustment;
            break;
  
          case "XYTDADJ": 
            retVal = entity.YTDAdjustment;
            break;
  
          case "XQTDADJ": 
            retVal = entity.QTDAdjustment;
            break;
  
          case "XMTDADJ": 
            retVal = entity.MTDAdjustment;
            break;
  
          case "XLMADJ": 
            retVal = entity.LMAdjustment;
            break;
  
          case "XNMADJ": 
            retVal = entity.NMAdjustment;
            break;
  
          case "XBLBAL": 
            retVal = entity.BillingBalance;
            break;
  
          case "XLSTDRR": 
            retVal = entity.LastDraw;
            break;
  
          case "XOEST": 
            retVal = entity.OriginalEstimate;
            break;
  
          case "XPESTC": 
            retVal = entity.PendingEstimateChanges;
            break;
  
          case "XAESTC": 
            retVal = entity.JTDAprvdEstimateChgs;
            break;
  
          case "XTEST": 
            retVal = entity.TotalEstimate;
            break;
  
          case "XYTDAES": 
            retVal = entity.YTDAprvdEstimateChgs;
            break;
  
          case "XQTDAES": 
            retVal = entity.QTDAprvdEstimateChgs;
            break;
  
          case "XMTDAES": 
            retVal = entity.MTDAprvdEstimateChgs;
            break;
  
          case "XLMAES": 
            retVal = entity.LMAprvdEstimateChgs;
            break;
  
          case "XNMAES": 
            retVal = entity.NMAprvdEstimateChgs;
            break;
  
          case "XOCOM": 
            retVal = entity.OriginalCommitment;
            break;
  
          case "XPCOMC": 
            retVal = entity.PendingCommitmentChangs;
            break;
  
          case "XACOMC": 
            retVal = entity.ApprovedCommitmentChngs;
            break;
  
          case "XRVCOM": 
            retVal = entity.RevisedCommitment;
            break;
  
          case "XCOMI": 
            retVal = entity.CommitmentInvoiced;
            break;
  
          case "XJTDC": 
            retVal = entity.JTDCost;
            break;
  
          case "XYTDC": 
            retVal = entity.YTDCost;
            break;
  
          case "XQTDC": 
            retVal = entity.QTDCost;
            break;
  
          case "XMTDC": 
            retVal = entity.MTDCost;
            break;
  
          case "XLMC": 
            retVal = entity.LMCost;
            break;
  
          case "XNMC": 
            retVal = entity.NMCost;
            break;
  
          case "XPTDC": 
            // XPTDC reads WTDCost, keeping the PTD-to-WTD pairing that SetField uses.
            retVal = entity.WTDCost;
            break;
  
          case "XLPC": 
            retVal = entity.LWCost;
            break;
  
          case "XJTDCT": 
            retVal = entity.TaxonJTDCost;
            break;
  
          case "XYTDCT": 
            retVal = entity.TaxonYTDCost;
            break;
  
          case "XQTDCT": 
            retVal = entity.TaxonQTDCost;
            break;
  
          case "XMTDCT": 
            retVal = entity.TaxonMTDCost;
            break;
  
          case "XLMCT": 
            retVal = entity.TaxonLMCost;
            break;
  
          case "XNMCT": 
            retVal = entity.TaxonNMCost;
            break;
  
          case "XPTDCT": 
            retVal = entity.TaxonWTDCost;
            break;
  
          case "XLPCT": 
            retVal = entity.TaxonLWCost;
            break;
  
          case "XJTDDP": 
            retVal = entity.JTDDollarsPaid;
            break;
  
          case "XYTDDP": 
            retVal = entity.YTDDollarsPaid;
            break;
  
          case "XQTDDP": 
            retVal = entity.QTDDollarsPaid;
            break;
  
          case "XMTDDP": 
            retVal = entity.MTDDollarsPaid;
            break;
  
          case "XLMDP": 
            retVal = entity.LMDollarsPaid;
            break;
  
          case "XNMDP": 
            retVal = entity.NMDollarsPaid;
            break;
  
          case "XPTDDP": 
            retVal = entity.WTDDollarsPaid;
            break;
  
          case "XLPDP": 
            retVal = entity.LWDollarsPaid;
            break;
  
          case "XJTDDPT": 
            retVal = entity.TaxonJTDDollarsPaid;
            break;
  
          case "XYTDDPT": 
            retVal = entity.TaxonYTDDollarsPaid;
            break;
  
          case "XQTDDPT": 
            retVal = entity.TaxonQTDDollarsPaid;
            break;
  
          case "XMTDDPT": 
            retVal = entity.TaxonMTDDollarsPaid;
            break;
  
          case "XLMDPT": 
            retVal = entity.TaxonLMDollarsPaid;
            break;
  
          case "XNMDPT": 
            retVal = entity.TaxonNMDollarsPaid;
            break;
  
          case "XPTDDPT": 
            // This reads TaxonWTDDollarsPd, the one property in its group with the shortened name.
            retVal = entity.TaxonWTDDollarsPd;
            break;
  
          case "XLPDPT": 
            retVal = entity.TaxonLWDollarsPaid;
            break;
  
          case "XTXAMT": 
            retVal = entity.TotalTaxAmount;
            break;
  
          case "XTLEST": 
            retVal = entity.TotalLaborEstimate;
            break;
  
          case "XLUEST": 
            retVal = entity.TotalLaborUnitsEst;
            break;
  
          case "XTMEST": 
            retVal = entity.TotalMaterialEstimate;
            break;
  
          case "XTSEST": 
            retVal = entity.TotalSubcontractEst;
            break;
  
          case "XTEEST": 
            retVal = entity.TotalEquipmentEstimate;
            break;
  
          case "XEUEST": 
            retVal = entity.TotalEquipmentUnitsEst;
            break;
  
          case "XTBEST": 
            retVal = entity.TotalOverheadEstimate;
            break;
  
          case "XTOEST": 
            retVal = entity.TotalOtherEstimate;
            break;
  
          case "XTLCOM": 
            retVal = entity.TotalLaborCommitment;
            break;
  
          case "XTMCOM": 
            retVal = entity.TotalMaterialCommitment;
            break;
  
          case "XTSCOM": 
            retVal = entity.TotalSubCommitment;
            break;
  
          case "XTECOM": 
            retVal = entity.TotalEquipmentCommitmnt;
            break;
  
          case "XTBCOM": 
            retVal = entity.TotalOverheadCommitment;
            break;
  
          case "XTOCOM": 
            retVal = entity.TotalOtherCommitment;
            break;
  
          case "XCOMIL": 
            retVal = entity.CommitmentInvoicdLabr;
            break;
  
          case "XCOMIM": 
            retVal = entity.CommitmentInvcedMatrl;
            break;
  
          case "XCOMIS": 
            retVal = entity.CommitmentInvoicedSub;
            break;
  
          case "XCOMIE": 
            retVal = entity.CommitmentInvcdEqpmnt;
            break;
  
          case "XCOMIB": 
            retVal = entity.CommitmentInvcedOvrhd;
            break;
  
          case "XCOMIO": 
            retVal = entity.CommitmentInvoicdOthr;
            break;
  
          case "XJTDLC": 
            // The category cost fields read back one property each, in the same grouping as their
            // setters.
            retVal = entity.JTDLaborCost;
            break;
  
          case "XJTDLU": 
            retVal = entity.JTDLaborUnits;
            break;
  
          case "XJTDMC": 
            retVal = entity.JTDMaterialCost;
            break;
  
          case "XJTDSC": 
            retVal = entity.JTDSubcontractCost;
            break;
  
          case "XJTDEC": 
            retVal = entity.JTDEquipmentCost;
            break;
  
          case "XJTDEU": 
            retVal = entity.JTDEquipmentUnits;
            break;
  
          case "XJTDBC": 
            retVal = entity.JTDOverheadCost;
            break;
  
          case "XJTDOC": 
            retVal = entity.JTDOtherCost;
            break;
  
          case "XMTDLC": 
            retVal = entity.MTDLaborCost;
            break;
  
          case "XMTDLU": 
            retVal = entity.MTDLaborUnits;
            break;
  
          case "XMTDMC": 
            retVal = entity.MTDMaterialCost;
            break;
  
          case "XMTDSC": 
            retVal = entity.MTDSubcontractCost;
            break;
  
          case "XMTDEC": 
            retVal = entity.MTDEquipmentCost;
            break;
  
          case "XMTDEU": 
            retVal = entity.MTDEquipmentUnits;
            break;
  
          case "XMTDBC": 
            retVal = entity.MTDOverheadCost;
            break;
  
          case "XMTDOC": 
            retVal = entity.MTDOtherCost;
            break;
  
          case "XLMLC": 
            retVal = entity.LMLaborCost;
            break;
  
          case "XLMLU": 
            retVal = entity.LMLaborUnits;
            break;
  
          case "XLMMC": 
            retVal = entity.LMMaterialCost;
            break;
  
          case "XLMSC": 
            retVal = entity.LMSubcontractCost;
            break;
  
          case "XLMEC": 
            retVal = entity.LMEquipmentCost;
            break;
  
          case "XLMEU": 
            retVal = entity.LMEquipmentUnits;
            break;
  
          case "XLMBC": 
            retVal = entity.LMOverheadCost;
            break;
  
          case "XLMOC": 
            retVal = entity.LMOtherCost;
            break;
  
          case "XNMLC": 
            retVal = entity.NMLaborCost;
            break;
  
          case "XNMLU": 
            retVal = entity.NMLaborUnits;
            break;
  
          case "XNMMC": 
            retVal = entity.NMMaterialCost;
            break;
  
          case "XNMSC": 
            retVal = entity.NMSubcontractCost;
            break;
  
          case "XNMEC": 
            retVal = entity.NMEquipmentCost;
            break;
  
          case "XNMEU": 
            retVal = entity.NMEquipmentUnits;
            break;
  
          case "XNMBC": 
            retVal = entity.NMOverheadCost;
            break;
  
          case "XNMOC": 
            retVal = entity.NMOtherCost;
            break;
  
          case "XPTDLC": 
            retVal = entity.WTDLaborCost;
            break;
  
          case "XPTDLU": 
            retVal = entity.WTDLaborUnits;
            break;
  
          case "XPTDEC": 
            retVal = entity.WTDEquipmentCost;
            break;
  
          case "XPTDEU": 
            retVal = entity.WTDEquipmentUnits;
            break;
  
          case "XJTDLDP": 
            retVal = entity.JTDLaborDollarsPaid;
            break;
  
          case "XJTDMDP": 
            retVal = entity.JTDMaterialDollarsPaid;
            break;
  
          case "XJTDSDP": 
            retVal = entity.JTDSubDollarsPaid;
            break;
  
          case "XJTDEDP": 
            retVal = entity.JTDEquipmentDollarsPd;
            break;
  
          case "XJTDBDP": 
            retVal = entity.JTDOverheadDollarsPaid;
            break;
  
          case "XJTDODP": 
            retVal = entity.JTDOtherDollarsPaid;
            break;
  
          case "XLRDATE": 
            // Like the other nullable dates, XLRDATE returns null when no date is stored.
            retVal = entity.DateofLastReport;
            break;
  
          case "XPCTCP": 
            retVal = entity.PercentComplete;
            break;
  
          case "XXFAM1": 
            retVal = entity.MscExtraAmt1;
            break;
  
          case "XXFAM2": 
            retVal = entity.MscExtraAmt2;
            break;
  
          case "XXFAM3": 
            retVal = entity.MscExtraAmt3;
            break;
  
          case "XPFA1": 
            retVal = entity.StoredMaterial;
            break;
  
          case "XPFA2": 
            retVal = entity.CostAtComp;
            break;
  
          case "XPFA3": 
            retVal = entity.CostToComp;
            break;
  
          case "XPFA4": 
            retVal = entity.LabHrsToComp;
            break;
  
          case "XPFA5": 
            retVal = entity.MscCCAmt5;
            break;
  
          case "XPFA6": 
            retVal = entity.MscCCAmt6;
            break;
  
          case "XCFA1": 
            retVal = entity.MscCatAmt1;
            break;
  
          case "XCFA2": 
            retVal = entity.MscCatAmt2;
            break;
  
          case "XCFA3": 
            retVal = entity.MscCatAmt3;
            break;
  
          case "XCFA4": 
            retVal = entity.MscCatAmt4;
            break;
  
          case "XFRMT1": 
            // The custom totals read back CustomTotal1Total through CustomTotal6Total in the same
            // order as they are set.
            retVal = entity.CustomTotal1Total;
            break;
  
          case "XFRMT2": 
            retVal = entity.CustomTotal2Total;
            break;
  
          case "XFRMT3": 
            retVal = entity.CustomTotal3Total;
            break;
  
          case "XFRMT4": 
            retVal = entity.CustomTotal4Total;
            break;
  
          case "XFRMT5": 
            retVal = entity.CustomTotal5Total;
            break;
  
          case "XFRMT6": 
            retVal = entity.CustomTotal6Total;
            break;
  
          case "XOSTAMP": 
            retVal = entity.OperatorStamp;
            break;
  
          case "XDSTAMP": 
            // This returns the whole DateTimeStamp, time included, even though this name sets only
            // the date part in SetField. Any split into date and time is left to the caller.
            retVal = entity.DateTimeStamp;
            break;
  
          case "XTSTAMP": 
            // XTSTAMP returns the same full value as XDSTAMP, so reading both yields two equal
            // DateTime values.
            retVal = entity.DateTimeStamp;
            break;
  
          default:
            // Unknown names leave retVal at null.
            break;
        }
      }
  
      return retVal;
    }

    #endregion

    #region IDataMapperNotesAndAttachments Members

    /// <summary>
    /// Return the list of links associated with data object
    /// </summary>
    /// <param name="dataObject"></param>
    /// <returns></returns>
    public System.Collections.ArrayList GetLinks(object dataObject)
    {
      // Only a JCJobExtra has links here. Anything else, including null, gets null rather than an
      // empty list.
      JCJobExtra entity = dataObject as JCJobExtra;

      return (entity == null) ? null : entity.Links;
    }

    /// <summary>
    /// Get the notes from a data object
    /// </summary>
    /// <param name="dataObject"></param>
    /// <returns></returns>
    public string GetNotes(object dataObject)
    {
      // Unlike GetLinks, a non-entity gets an empty string here rather than null, so callers of
      // the two methods must handle different empty results.
      JCJobExtra entity = dataObject as JCJobExtra;
      return (entity == null) ? string.Empty : entity.Notes;
    }

    /// <summary>
    /// Set the links on the data object
    /// </summary>
    /// <param name="dataObject"></param>
    /// <param name="value"></param>
    public void SetLinks(object dataObject, System.Collections.ArrayList value)
    {
      JCJobExtra entity = dataObject as JCJobExtra;
      if (entity != null)
      {
        // The given list, null included, is assigned as is; other object types make the method a
        // no-op.
        entity.Links = value;
      }
    }

    /// <summary>
    /// Set the notes on the data object
    /// </summary>
    /// <param name="dataObject"></param>
    /// <param name="value"></param>
    public void SetNotes(object dataObject, string value)
    {
      JCJobExtra entity = dataObject as JCJobExtra;
      if (entity != null)
      {
        // The notes value is assigned without any check, so null or an empty string is stored as
        // given; non-entities are skipped.
        entity.Notes = value;
      }
    }

    #endregion
  }
}
