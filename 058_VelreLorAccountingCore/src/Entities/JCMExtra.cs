using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>Represents the extra record of a job, holding its address, schedule, contract, billing, estimate, commitment and cost totals.</summary>
	public class JCMExtra : EntityBase<JCMExtraKey>
	{
    /// <summary>
    /// All property values live in this one struct field, so a new instance starts with the struct
    /// defaults: null strings, zero numbers, false flags, null nullable dates, and
    /// DateTime.MinValue for DateTimeStamp. The setters change the field in place, and that only
    /// works because _data is a field; reached through a property, each setter would change a copy
    /// instead.
    /// </summary>
    private JCMExtraData _data;

    /// <summary>The primary key containing the column(s) that constitute the unique identifier for this model instance. </summary>
    public override JCMExtraKey PrimaryKey 
    {
      // A new key object is built on every read, so changing Job or Extra on the returned key does
      // not change this entity. Set PrimaryKey, or Job and Extra, to change the identity.
      get { return new JCMExtraKey() {Job = Job, Extra =Extra}; }
      set 
      {
        // This raises three notices in order: Job, then Extra, then PrimaryKey. Handlers of the
        // first two see a key that is only partly updated. Passing a null key fails on value.Job
        // before anything is stored.
        Job = value.Job;Extra = value.Extra;				OnPropertyChanged("PrimaryKey");
      }
    }
    /// <summary>Gets the human readable description of the given property. </summary>
    /// <returns>The description mapped to the property name, or null when none is mapped</returns>
    /// <exception cref="System.ArgumentNullException">propertyName</exception>
    public static string GetHumanReadableDescription(string propertyName)
    {
           // Dictionary lookups reject a null key, so the check is done here to report the
           // argument name to the caller.
           if (propertyName == null)
          {
            throw new System.ArgumentNullException("propertyName");
          }

          // TryGetValue sets propValue to null when the name is missing, so an unknown name
          // returns null rather than throwing.
          string propValue;
          // The lookup uses the default string comparer, so it is case-sensitive and must be given
          // the property name exactly, e.g. "ZIPCode" and not "ZipCode". OperatorStamp and
          // DateTimeStamp have no entry, so both return null.
          PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propValue);
          return propValue;

    }

    /// <summary>Gets or sets the Job.</summary>
    /// <value>The Job.</value>
    [PervasiveIdentifier("XJOB")]
    public string Job
    {
      // Job is half of the primary key, so setting it also changes what PrimaryKey returns, but
      // only a "Job" notice is raised here.
      get { return _data.Job; }
      set
      {
        _data.Job = value;
			  // Every setter raises its notice after storing the value, so handlers read the new
			  // value. The notice is raised even when the new value equals the old one. The string
			  // passed must match the property name, or listeners bound by name will not update.
			  OnPropertyChanged("Job");
      }
    }
		
		/// <summary>Gets or sets the Extra.</summary>
    /// <value>The Extra.</value>
    [PervasiveIdentifier("EXTRA")]
    public string Extra
    {
      get { return _data.Extra; }
      set
      {
        // Extra is the other half of the primary key; only an "Extra" notice is raised here, not a
        // "PrimaryKey" notice.
        _data.Extra = value;
			  OnPropertyChanged("Extra");
      }
    }
		
		/// <summary>Gets or sets the Description.</summary>
    /// <value>The Description.</value>
    [PervasiveIdentifier("XDESC")]
    public string Description
    {
      get { return _data.Description; }
      set
      {
        _data.Description = value;
			  OnPropertyChanged("Description");
      }
    }
		
		/// <summary>Gets or sets the Address 1.</summary>
    /// <value>The Address 1.</value>
    [PervasiveIdentifier("XADDR1")]
    public string Address1
    {
      get { return _data.Address1; }
      set
      {
        _data.Address1 = value;
			  OnPropertyChanged("Address1");
      }
    }
		
		/// <summary>Gets or sets the Address 2.</summary>
    /// <value>The Address 2.</value>
    [PervasiveIdentifier("XADDR2")]
    public string Address2
    {
      get { return _data.Address2; }
      set
      {
        _data.Address2 = value;
			  OnPropertyChanged("Address2");
      }
    }
		
		/// <summary>Gets or sets the City.</summary>
    /// <value>The City.</value>
    [PervasiveIdentifier("XCITY")]
    public string City
    {
      get { return _data.City; }
      set
      {
        _data.City = value;
			  OnPropertyChanged("City");
      }
    }
		
		/// <summary>Gets or sets the State.</summary>
    /// <value>The State.</value>
    [PervasiveIdentifier("XSTATE")]
    public string State
    {
      get { return _data.State; }
      set
      {
        _data.State = value;
			  OnPropertyChanged("State");
      }
    }
		
		/// <summary>Gets or sets the ZIP Code.</summary>
    /// <value>The ZIP Code.</value>
    [PervasiveIdentifier("XZIP")]
    public string ZIPCode
    {
      get { return _data.ZIPCode; }
      set
      {
        _data.ZIPCode = value;
			  OnPropertyChanged("ZIPCode");
      }
    }
		
		/// <summary>Gets or sets the Status.</summary>
    /// <value>The Status.</value>
    [PervasiveIdentifier("XSTATUS")]
    public short Status
    {
      // Status is a raw short. This class does not limit its range, so any short value is stored
      // as given.
      get { return _data.Status; }
      set
      {
        _data.Status = value;
			  OnPropertyChanged("Status");
      }
    }
		
		/// <summary>Gets or sets the Exempt from Finance Charg.</summary>
    /// <value>The Exempt from Finance Charg.</value>
    [PervasiveIdentifier("XEXFC")]
    public bool ExemptfromFinanceCharg
    {
      // The flag is stored on its own. Setting it does not clear or check FinanceChargeType,
      // FinanceChargePercentage or FinanceChargeFlatRate.
      get { return _data.ExemptfromFinanceCharg; }
      set
      {
        _data.ExemptfromFinanceCharg = value;
			  OnPropertyChanged("ExemptfromFinanceCharg");
      }
    }
		
		/// <summary>Gets or sets the Finance Charge Type.</summary>
    /// <value>The Finance Charge Type.</value>
    [PervasiveIdentifier("XFCTYPE")]
    public short FinanceChargeType
    {
      // FinanceChargeType is a raw short with no range check here.
      get { return _data.FinanceChargeType; }
      set
      {
        _data.FinanceChargeType = value;
			  OnPropertyChanged("FinanceChargeType");
      }
    }
		
		/// <summary>Gets or sets the Finance Charge Percentage.</summary>
    /// <value>The Finance Charge Percentage.</value>
    [PervasiveIdentifier("XFCPCNT")]
    public double FinanceChargePercentage
    {
      // The percentage is stored exactly as given. This class does not check its range or how it
      // is scaled.
      get { return _data.FinanceChargePercentage; }
      set
      {
        _data.FinanceChargePercentage = value;
			  OnPropertyChanged("FinanceChargePercentage");
      }
    }
		
		/// <summary>Gets or sets the Finance Charge Flat Rate.</summary>
    /// <value>The Finance Charge Flat Rate.</value>
    [PervasiveIdentifier("XFCFLAT")]
    public double FinanceChargeFlatRate
    {
      get { return _data.FinanceChargeFlatRate; }
      set
      {
        _data.FinanceChargeFlatRate = value;
			  OnPropertyChanged("FinanceChargeFlatRate");
      }
    }
		
		/// <summary>Gets or sets the Estimated Start Date.</summary>
    /// <value>The Estimated Start Date.</value>
    [PervasiveIdentifier("XESTSD")]
    public DateTime? EstimatedStartDate
    {
      // The schedule dates are nullable, so null means no date is set. The class does not check
      // how start, completion and revised dates relate to each other.
      get { return _data.EstimatedStartDate; }
      set
      {
        _data.EstimatedStartDate = value;
			  OnPropertyChanged("EstimatedStartDate");
      }
    }
		
		/// <summary>Gets or sets the Estimated Comp Date.</summary>
    /// <value>The Estimated Comp Date.</value>
    [PervasiveIdentifier("XESTCD")]
    public DateTime? EstimatedCompDate
    {
      get { return _data.EstimatedCompDate; }
      set
      {
        _data.EstimatedCompDate = value;
			  OnPropertyChanged("EstimatedCompDate");
      }
    }
		
		/// <summary>Gets or sets the Revised Start Date.</summary>
    /// <value>The Revised Start Date.</value>
    [PervasiveIdentifier("XREVSD")]
    public DateTime? RevisedStartDate
    {
      get { return _data.RevisedStartDate; }
      set
      {
        _data.RevisedStartDate = value;
			  OnPropertyChanged("RevisedStartDate");
      }
    }
		
		/// <summary>Gets or sets the Revised Comp Date.</summary>
    /// <value>The Revised Comp Date.</value>
    [PervasiveIdentifier("XREVCD")]
    public DateTime? RevisedCompDate
    {
      get { return _data.RevisedCompDate; }
      set
      {
        _data.RevisedCompDate = value;
			  OnPropertyChanged("RevisedCompDate");
      }
    }
		
		/// <summary>Gets or sets the Actual Start Date.</summary>
    /// <value>The Actual Start Date.</value>
    [PervasiveIdentifier("XACTSD")]
    public DateTime? ActualStartDate
    {
      get { return _data.ActualStartDate; }
      set
      {
        _data.ActualStartDate = value;
			  OnPropertyChanged("ActualStartDate");
      }
    }
		
		/// <summary>Gets or sets the Actual Complete Date.</summary>
    /// <value>The Actual Complete Date.</value>
    [PervasiveIdentifier("XACTCD")]
    public DateTime? ActualCompleteDate
    {
      get { return _data.ActualCompleteDate; }
      set
      {
        _data.ActualCompleteDate = value;
			  OnPropertyChanged("ActualCompleteDate");
      }
    }
		
		/// <summary>Gets or sets the Last Cost Update.</summary>
    /// <value>The Last Cost Update.</value>
    [PervasiveIdentifier("XLCUPD")]
    public DateTime? LastCostUpdate
    {
      get { return _data.LastCostUpdate; }
      set
      {
        _data.LastCostUpdate = value;
			  OnPropertyChanged("LastCostUpdate");
      }
    }
		
		/// <summary>Gets or sets the Contract.</summary>
    /// <value>The Contract.</value>
    [PervasiveIdentifier("XCNT")]
    public string Contract
    {
      get { return _data.Contract; }
      set
      {
        _data.Contract = value;
			  OnPropertyChanged("Contract");
      }
    }
		
		/// <summary>Gets or sets the Item.</summary>
    /// <value>The Item.</value>
    [PervasiveIdentifier("XCNI")]
    public string Item
    {
      get { return _data.Item; }
      set
      {
        _data.Item = value;
			  OnPropertyChanged("Item");
      }
    }
		
		/// <summary>Gets or sets the Original Contract Amount.</summary>
    /// <value>The Original Contract Amount.</value>
    [PervasiveIdentifier("XOCNT")]
    public double OriginalContractAmount
    {
      get { return _data.OriginalContractAmount; }
      set
      {
        _data.OriginalContractAmount = value;
			  OnPropertyChanged("OriginalContractAmount");
      }
    }
		
		/// <summary>Gets or sets the Potential Contract Changs.</summary>
    /// <value>The Potential Contract Changs.</value>
    [PervasiveIdentifier("XPCNTC")]
    public double PotentialContractChangs
    {
      get { return _data.PotentialContractChangs; }
      set
      {
        _data.PotentialContractChangs = value;
			  OnPropertyChanged("PotentialContractChangs");
      }
    }
		
		/// <summary>Gets or sets the Submitted Contract Changs.</summary>
    /// <value>The Submitted Contract Changs.</value>
    [PervasiveIdentifier("XPCNTC2")]
    public double SubmittedContractChangs
    {
      get { return _data.SubmittedContractChangs; }
      set
      {
        _data.SubmittedContractChangs = value;
			  OnPropertyChanged("SubmittedContractChangs");
      }
    }
		
		/// <summary>Gets or sets the Verbal Okay Contrct Chngs.</summary>
    /// <value>The Verbal Okay Contrct Chngs.</value>
    [PervasiveIdentifier("XPCNTC3")]
    public double VerbalOkayContrctChngs
    {
      get { return _data.VerbalOkayContrctChngs; }
      set
      {
        _data.VerbalOkayContrctChngs = value;
			  OnPropertyChanged("VerbalOkayContrctChngs");
      }
    }
		
		/// <summary>Gets or sets the JTD Aprvd Contract Chgs.</summary>
    /// <value>The JTD Aprvd Contract Chgs.</value>
    [PervasiveIdentifier("XACNTC")]
    public double JTDAprvdContractChgs
    {
      get { return _data.JTDAprvdContractChgs; }
      set
      {
        _data.JTDAprvdContractChgs = value;
			  OnPropertyChanged("JTDAprvdContractChgs");
      }
    }
		
		/// <summary>Gets or sets the Revised Contract Amount.</summary>
    /// <value>The Revised Contract Amount.</value>
    [PervasiveIdentifier("XRVCNT")]
    public double RevisedContractAmount
    {
      // RevisedContractAmount is stored, not computed. Changing the original amount or the
      // approved changes does not update it, and no notice for it is raised by those setters.
      get { return _data.RevisedContractAmount; }
      set
      {
        _data.RevisedContractAmount = value;
			  OnPropertyChanged("RevisedContractAmount");
      }
    }
		
		/// <summary>Gets or sets the YTD Aprvd Contract Chgs.</summary>
    /// <value>The YTD Aprvd Contract Chgs.</value>
    [PervasiveIdentifier("XYTDACN")]
    public double YTDAprvdContractChgs
    {
      get { return _data.YTDAprvdContractChgs; }
      set
      {
        _data.YTDAprvdContractChgs = value;
			  OnPropertyChanged("YTDAprvdContractChgs");
      }
    }
		
		/// <summary>Gets or sets the QTD Aprvd Contract Chgs.</summary>
    /// <value>The QTD Aprvd Contract Chgs.</value>
    [PervasiveIdentifier("XQTDACN")]
    public double QTDAprvdContractChgs
    {
      get { return _data.QTDAprvdContractChgs; }
      set
      {
        _data.QTDAprvdContractChgs = value;
			  OnPropertyChanged("QTDAprvdContractChgs");
      }
    }
		
		/// <summary>Gets or sets the MTD Aprvd Contract Chgs.</summary>
    /// <value>The MTD Aprvd Contract Chgs.</value>
    [PervasiveIdentifier("XMTDACN")]
    public double MTDAprvdContractChgs
    {
      get { return _data.MTDAprvdContractChgs; }
      set
      {
        _data.MTDAprvdContractChgs = value;
			  OnPropertyChanged("MTDAprvdContractChgs");
      }
    }
		
		/// <summary>Gets or sets the LM Aprvd Contract Chgs.</summary>
    /// <value>The LM Aprvd Contract Chgs.</value>
    [PervasiveIdentifier("XLMACN")]
    public double LMAprvdContractChgs
    {
      get { return _data.LMAprvdContractChgs; }
      set
      {
        _data.LMAprvdContractChgs = value;
			  OnPropertyChanged("LMAprvdContractChgs");
      }
    }
		
		/// <summary>Gets or sets the NM Aprvd Contract Chgs.</summary>
    /// <value>The NM Aprvd Contract Chgs.</value>
    [PervasiveIdentifier("XNMACN")]
    public double NMAprvdContractChgs
    {
      get { return _data.NMAprvdContractChgs; }
      set
      {
        _data.NMAprvdContractChgs = value;
			  OnPropertyChanged("NMAprvdContractChgs");
      }
    }
		
		/// <summary>Gets or sets the JTD Work Billed.</summary>
    /// <value>The JTD Work Billed.</value>
    [PervasiveIdentifier("XJTDWB")]
    public double JTDWorkBilled
    {
      get { return _data.JTDWorkBilled; }
      set
      {
        _data.JTDWorkBilled = value;
			  OnPropertyChanged("JTDWorkBilled");
      }
    }
		
		/// <summary>Gets or sets the YTD Work Billed.</summary>
    /// <value>The YTD Work Billed.</value>
    [PervasiveIdentifier("XYTDWB")]
    public double YTDWorkBilled
    {
      get { return _data.YTDWorkBilled; }
      set
      {
        _data.YTDWorkBilled = value;
			  OnPropertyChanged("YTDWorkBilled");
      }
    }
		
		/// <summary>Gets or sets the QTD Work Billed.</summary>
    /// <value>The QTD Work Billed.</value>
    [PervasiveIdentifier("XQTDWB")]
    public double QTDWorkBilled
    {
      get { return _data.QTDWorkBilled; }
      set
      {
        _data.QTDWorkBilled = value;
			  OnPropertyChanged("QTDWorkBilled");
      }
    }
		
		/// <summary>Gets or sets the MTD Work Billed.</summary>
    /// <value>The MTD Work Billed.</value>
    [PervasiveIdentifier("XMTDWB")]
    public double MTDWorkBilled
    {
      get { return _data.MTDWorkBilled; }
      set
      {
        _data.MTDWorkBilled = value;
			  OnPropertyChanged("MTDWorkBilled");
      }
    }
		
		/// <summary>Gets or sets the LM Work Billed.</summary>
    /// <value>The LM Work Billed.</value>
    [PervasiveIdentifier("XLMWB")]
    public double LMWorkBilled
    {
      get { return _data.LMWorkBilled; }
      set
      {
        _data.LMWorkBilled = value;
			  OnPropertyChanged("LMWorkBilled");
      }
    }
		
		/// <summary>Gets or sets the NM Work Billed.</summary>
    /// <value>The NM Work Billed.</value>
    [PervasiveIdentifier("XNMWB")]
    public double NMWorkBilled
    {
      get { return _data.NMWorkBilled; }
      set
      {
        _data.NMWorkBilled = value;
			  OnPropertyChanged("NMWorkBilled");
      }
    }
		
		/// <summary>Gets or sets the JTD Retainage Held.</summary>
    /// <value>The JTD Retainage Held.</value>
    [PervasiveIdentifier("XJTDRH")]
    public double JTDRetainageHeld
    {
      get { return _data.JTDRetainageHeld; }
      set
      {
        _data.JTDRetainageHeld = value;
			  OnPropertyChanged("JTDRetainageHeld");
      }
    }
		
		/// <summary>Gets or sets the YTD Retainage Held.</summary>
    /// <value>The YTD Retainage Held.</value>
    [PervasiveIdentifier("XYTDRH")]
    public double YTDRetainageHeld
    {
      get { return _data.YTDRetainageHeld; }
      set
      {
        _data.YTDRetainageHeld = value;
			  OnPropertyChanged("YTDRetainageHeld");
      }
    }
		
		/// <summary>Gets or sets the QTD Retainage Held.</summary>
    /// <value>The QTD Retainage Held.</value>
    [PervasiveIdentifier("XQTDRH")]
    public double QTDRetainageHeld
    {
      get { return _data.QTDRetainageHeld; }
      set
      {
        _data.QTDRetainageHeld = value;
			  OnPropertyChanged("QTDRetainageHeld");
      }
    }
		
		/// <summary>Gets or sets the MTD Retainage Held.</summary>
    /// <value>The MTD Retainage Held.</value>
    [PervasiveIdentifier("XMTDRH")]
    public double MTDRetainageHeld
    {
      get { return _data.MTDRetainageHeld; }
      set
      {
        _data.MTDRetainageHeld = value;
			  OnPropertyChanged("MTDRetainageHeld");
      }
    }
		
		/// <summary>Gets or sets the LM Retainage Held.</summary>
    /// <value>The LM Retainage Held.</value>
    [PervasiveIdentifier("XLMRH")]
    public double LMRetainageHeld
    {
      get { return _data.LMRetainageHeld; }
      set
      {
        _data.LMRetainageHeld = value;
			  OnPropertyChanged("LMRetainageHeld");
      }
    }
		
		/// <summary>Gets or sets the NM Retainage Held.</summary>
    /// <value>The NM Retainage Held.</value>
    [PervasiveIdentifier("XNMRH")]
    public double NMRetainageHeld
    {
      get { return _data.NMRetainageHeld; }
      set
      {
        _data.NMRetainageHeld = value;
			  OnPropertyChanged("NMRetainageHeld");
      }
    }
		
		/// <summary>Gets or sets the JTD Payments.</summary>
    /// <value>The JTD Payments.</value>
    [PervasiveIdentifier("XJTDPY")]
    public double JTDPayments
    {
      get { return _data.JTDPayments; }
      set
      {
        _data.JTDPayments = value;
			  OnPropertyChanged("JTDPayments");
      }
    }
		
		/// <summary>Gets or sets the YTD Payments.</summary>
    /// <value>The YTD Payments.</value>
    [PervasiveIdentifier("XYTDPY")]
    public double YTDPayments
    {
      get { return _data.YTDPayments; }
      set
      {
        _data.YTDPayments = value;
			  OnPropertyChanged("YTDPayments");
      }
    }
		
		/// <summary>Gets or sets the QTD Payments.</summary>
    /// <value>The QTD Payments.</value>
    [PervasiveIdentifier("XQTDPY")]
    public double QTDPayments
    {
      get { return _data.QTDPayments; }
      set
      {
        _data.QTDPayments = value;
			  OnPropertyChanged("QTDPayments");
      }
    }
		
		/// <summary>Gets or sets the MTD Payments.</summary>
    /// <value>The MTD Payments.</value>
    [PervasiveIdentifier("XMTDPY")]
    public double MTDPayments
    {
      get { return _data.MTDPayments; }
      set
      {
        _data.MTDPayments = value;
			  OnPropertyChanged("MTDPayments");
      }
    }
		
		/// <summary>Gets or sets the LM Payments.</summary>
    /// <value>The LM Payments.</value>
    [PervasiveIdentifier("XLMPY")]
    public double LMPayments
    {
      get { return _data.LMPayments; }
      set
      {
        _data.LMPayments = value;
			  OnPropertyChanged("LMPayments");
      }
    }
		
		/// <summary>Gets or sets the NM Payments.</summary>
    /// <value>The NM Payments.</value>
    [PervasiveIdentifier("XNMPY")]
    public double NMPayments
    {
      get { return _data.NMPayments; }
      set
      {
        _data.NMPayments = value;
			  OnPropertyChanged("NMPayments");
      }
    }
		
		/// <summary>Gets or sets the JTD Adjustment.</summary>
    /// <value>The JTD Adjustment.</value>
    [PervasiveIdentifier("XJTDADJ")]
    public double JTDAdjustment
    {
      get { return _data.JTDAdjustment; }
      set
      {
        _data.JTDAdjustment = value;
			  OnPropertyChanged("JTDAdjustment");
      }
    }
		
		/// <summary>Gets or sets the YTD Adjustment.</summary>
    /// <value>The YTD Adjustment.</value>
    [PervasiveIdentifier("XYTDADJ")]
    public double YTDAdjustment
    {
      get { return _data.YTDAdjustment; }
      set
      {
        _data.YTDAdjustment = value;
			  OnPropertyChanged("YTDAdjustment");
      }
    }
		
		/// <summary>Gets or sets the QTD Adjustment.</summary>
    /// <value>The QTD Adjustment.</value>
    [PervasiveIdentifier("XQTDADJ")]
    public double QTDAdjustment
    {
      get { return _data.QTDAdjustment; }
      set
      {
        _data.QTDAdjustment = value;
			  OnPropertyChanged("QTDAdjustment");
      }
    }
		
		/// <summary>Gets or sets the MTD Adjustment.</summary>
    /// <value>The MTD Adjustment.</value>
    [PervasiveIdentifier("XMTDADJ")]
    public double MTDAdjustment
    {
      get { return _data.MTDAdjustment; }
      set
      {
        _data.MTDAdjustment = value;
			  OnPropertyChanged("MTDAdjustment");
      }
    }
		
		/// <summary>Gets or sets the LM Adjustment.</summary>
    /// <value>The LM Adjustment.</value>
    [PervasiveIdentifier("XLMADJ")]
    public double LMAdjustment
    {
      get { return _data.LMAdjustment; }
      set
      {
        _data.LMAdjustment = value;
			  OnPropertyChanged("LMAdjustment");
      }
    }
		
		/// <summary>Gets or sets the NM Adjustment.</summary>
    /// <value>The NM Adjustment.</value>
    [PervasiveIdentifier("XNMADJ")]
    public double NMAdjustment
    {
      get { return _data.NMAdjustment; }
      set
      {
        _data.NMAdjustment = value;
			  OnPropertyChanged("NMAdjustment");
      }
    }
		
		/// <summary>Gets or sets the Billing Balance.</summary>
    /// <value>The Billing Balance.</value>
    [PervasiveIdentifier("XBLBAL")]
    public double BillingBalance
    {
      // BillingBalance is also stored as given. It is not derived from the billed, payment,
      // retainage or adjustment totals held in this class.
      get { return _data.BillingBalance; }
      set
      {
        _data.BillingBalance = value;
			  OnPropertyChanged("BillingBalance");
      }
    }
		
		/// <summary>Gets or sets the Last Draw.</summary>
    /// <value>The Last Draw.</value>
    [PervasiveIdentifier("XLSTDRR")]
    public string LastDraw
    {
      get { return _data.LastDraw; }
      set
      {
        _data.LastDraw = value;
			  OnPropertyChanged("LastDraw");
      }
    }
		
		/// <summary>Gets or sets the Original Estimate.</summary>
    /// <value>The Original Estimate.</value>
    [PervasiveIdentifier("XOEST")]
    public double OriginalEstimate
    {
      get { return _data.OriginalEstimate; }
      set
      {
        _data.OriginalEstimate = value;
			  OnPropertyChanged("OriginalEstimate");
      }
    }
		
		/// <summary>Gets or sets the Pending Estimate Changes.</summary>
    /// <value>The Pending Estimate Changes.</value>
    [PervasiveIdentifier("XPESTC")]
    public double PendingEstimateChanges
    {
      get { return _data.PendingEstimateChanges; }
      set
      {
        _data.PendingEstimateChanges = value;
			  OnPropertyChanged("PendingEstimateChanges");
      }
    }
		
		/// <summary>Gets or sets the JTD Aprvd Estimate Chgs.</summary>
    /// <value>The JTD Aprvd Estimate Chgs.</value>
    [PervasiveIdentifier("XAESTC")]
    public double JTDAprvdEstimateChgs
    {
      get { return _data.JTDAprvdEstimateChgs; }
      set
      {
        _data.JTDAprvdEstimateChgs = value;
			  OnPropertyChanged("JTDAprvdEstimateChgs");
      }
    }
		
		/// <summary>Gets or sets the Total Estimate.</summary>
    /// <value>The Total Estimate.</value>
    [PervasiveIdentifier("XTEST")]
    public double TotalEstimate
    {
      // TotalEstimate is stored, not summed. Changes to OriginalEstimate or the approved estimate
      // changes leave it as it is.
      get { return _data.TotalEstimate; }
      set
      {
        _data.TotalEstimate = value;
			  OnPropertyChanged("TotalEstimate");
      }
    }
		
		/// <summary>Gets or sets the YTD Aprvd Estimate Chgs.</summary>
    /// <value>The YTD Aprvd Estimate Chgs.</value>
    [PervasiveIdentifier("XYTDAES")]
    public double YTDAprvdEstimateChgs
    {
      get { return _data.YTDAprvdEstimateChgs; }
      set
      {
        _data.YTDAprvdEstimateChgs = value;
			  OnPropertyChanged("YTDAprvdEstimateChgs");
      }
    }
		
		/// <summary>Gets or sets the QTD Aprvd Estimate Chgs.</summary>
    /// <value>The QTD Aprvd Estimate Chgs.</value>
    [PervasiveIdentifier("XQTDAES")]
    public double QTDAprvdEstimateChgs
    {
      get { return _data.QTDAprvdEstimateChgs; }
      set
      {
        _data.QTDAprvdEstimateChgs = value;
			  OnPropertyChanged("QTDAprvdEstimateChgs");
      }
    }
		
		/// <summary>Gets or sets the MTD Aprvd Estimate Chgs.</summary>
    /// <value>The MTD Aprvd Estimate Chgs.</value>
    [PervasiveIdentifier("XMTDAES")]
    public double MTDAprvdEstimateChgs
    {
      get { return _data.MTDAprvdEstimateChgs; }
      set
      {
        _data.MTDAprvdEstimateChgs = value;
			  OnPropertyChanged("MTDAprvdEstimateChgs");
      }
    }
		
		/// <summary>Gets or sets the LM Aprvd Estimate Chgs.</summary>
    /// <value>The LM Aprvd Estimate Chgs.</value>
    [PervasiveIdentifier("XLMAES")]
    public double LMAprvdEstimateChgs
    {
      get { return _data.LMAprvdEstimateChgs; }
      set
      {
        _data.LMAprvdEstimateChgs = value;
			  OnPropertyChanged("LMAprvdEstimateChgs");
      }
    }
		
		/// <summary>Gets or sets the NM Aprvd Estimate Chgs.</summary>
    /// <value>The NM Aprvd Estimate Chgs.</value>
    [PervasiveIdentifier("XNMAES")]
    public double NMAprvdEstimateChgs
    {
      get { return _data.NMAprvdEstimateChgs; }
      set
      {
        _data.NMAprvdEstimateChgs = value;
			  OnPropertyChanged("NMAprvdEstimateChgs");
      }
    }
		
		/// <summary>Gets or sets the Original Commitment.</summary>
    /// <value>The Original Commitment.</value>
    [PervasiveIdentifier("XOCOM")]
    public double OriginalCommitment
    {
      get { return _data.OriginalCommitment; }
      set
      {
        _data.OriginalCommitment = value;
			  OnPropertyChanged("OriginalCommitment");
      }
    }
		
		/// <summary>Gets or sets the Pending Commitment Changs.</summary>
    /// <value>The Pending Commitment Changs.</value>
    [PervasiveIdentifier("XPCOMC")]
    public double PendingCommitmentChangs
    {
      get { return _data.PendingCommitmentChangs; }
      set
      {
        _data.PendingCommitmentChangs = value;
			  OnPropertyChanged("PendingCommitmentChangs");
      }
    }
		
		/// <summary>Gets or sets the Approved Commitment Chngs.</summary>
    /// <value>The Approved Commitment Chngs.</value>
    [PervasiveIdentifier("XACOMC")]
    public double ApprovedCommitmentChngs
    {
      get { return _data.ApprovedCommitmentChngs; }
      set
      {
        _data.ApprovedCommitmentChngs = value;
			  OnPropertyChanged("ApprovedCommitmentChngs");
      }
    }
		
		/// <summary>Gets or sets the Revised Commitment.</summary>
    /// <value>The Revised Commitment.</value>
    [PervasiveIdentifier("XRVCOM")]
    public double RevisedCommitment
    {
      // RevisedCommitment is stored independently of OriginalCommitment and
      // ApprovedCommitmentChngs.
      get { return _data.RevisedCommitment; }
      set
      {
        _data.RevisedCommitment = value;
			  OnPropertyChanged("RevisedCommitment");
      }
    }
		
		/// <summary>Gets or sets the Commitment Invoiced.</summary>
    /// <value>The Commitment Invoiced.</value>
    [PervasiveIdentifier("XCOMI")]
    public double CommitmentInvoiced
    {
      get { return _data.CommitmentInvoiced; }
      set
      {
        _data.CommitmentInvoiced = value;
			  OnPropertyChanged("CommitmentInvoiced");
      }
    }
		
		/// <summary>Gets or sets the JTD Cost.</summary>
    /// <value>The JTD Cost.</value>
    [PervasiveIdentifier("XJTDC")]
    public double JTDCost
    {
      // The period totals (JTD, YTD, QTD, MTD, LM, NM, WTD, LW) are separate fields. Setting one
      // never updates another, so any roll-up between periods is the caller's job.
      get { return _data.JTDCost; }
      set
      {
        _data.JTDCost = value;
			  OnPropertyChanged("JTDCost");
      }
    }
		
		/// <summary>Gets or sets the YTD Cost.</summary>
    /// <value>The YTD Cost.</value>
    [PervasiveIdentifier("XYTDC")]
    public double YTDCost
    {
      get { return _data.YTDCost; }
      set
      {
        _data.YTDCost = value;
			  OnPropertyChanged("YTDCost");
      }
    }
		
		/// <summary>Gets or sets the QTD Cost.</summary>
    /// <value>The QTD Cost.</value>
    [PervasiveIdentifier("XQTDC")]
    public double QTDCost
    {
      get { return _data.QTDCost; }
      set
      {
        _data.QTDCost = value;
			  OnPropertyChanged("QTDCost");
      }
    }
		
		/// <summary>Gets or sets the MTD Cost.</summary>
    /// <value>The MTD Cost.</value>
    [PervasiveIdentifier("XMTDC")]
    public double MTDCost
    {
      get { return _data.MTDCost; }
      set
      {
        _data.MTDCost = value;
			  OnPropertyChanged("MTDCost");
      }
    }
		
		/// <summary>Gets or sets the LM Cost.</summary>
    /// <value>The LM Cost.</value>
    [PervasiveIdentifier("XLMC")]
    public double LMCost
    {
      get { return _data.LMCost; }
      set
      {
        _data.LMCost = value;
			  OnPropertyChanged("LMCost");
      }
    }
		
		/// <summary>Gets or sets the NM Cost.</summary>
    /// <value>The NM Cost.</value>
    [PervasiveIdentifier("XNMC")]
    public double NMCost
    {
      get { return _data.NMCost; }
      set
      {
        _data.NMCost = value;
			  OnPropertyChanged("NMCost");
      }
    }
		
		/// <summary>Gets or sets the WTD Cost.</summary>
    /// <value>The WTD Cost.</value>
    [PervasiveIdentifier("XPTDC")]
    public double WTDCost
    {
      get { return _data.WTDCost; }
      set
      {
        _data.WTDCost = value;
			  OnPropertyChanged("WTDCost");
      }
    }
		
		/// <summary>Gets or sets the LW Cost.</summary>
    /// <value>The LW Cost.</value>
    [PervasiveIdentifier("XLPC")]
    public double LWCost
    {
      get { return _data.LWCost; }
      set
      {
        _data.LWCost = value;
			  OnPropertyChanged("LWCost");
      }
    }
		
		/// <summary>Gets or sets the Tax on JTD Cost.</summary>
    /// <value>The Tax on JTD Cost.</value>
    [PervasiveIdentifier("XJTDCT")]
    public double TaxonJTDCost
    {
      get { return _data.TaxonJTDCost; }
      set
      {
        _data.TaxonJTDCost = value;
			  OnPropertyChanged("TaxonJTDCost");
      }
    }
		
		/// <summary>Gets or sets the Tax on YTD Cost.</summary>
    /// <value>The Tax on YTD Cost.</value>
    [PervasiveIdentifier("XYTDCT")]
    public double TaxonYTDCost
    {
      get { return _data.TaxonYTDCost; }
      set
      {
        _data.TaxonYTDCost = value;
			  OnPropertyChanged("TaxonYTDCost");
      }
    }
		
		/// <summary>Gets or sets the Tax on QTD Cost.</summary>
    /// <value>The Tax on QTD Cost.</value>
    [PervasiveIdentifier("XQTDCT")]
    public double TaxonQTDCost
    {
      get { return _data.TaxonQTDCost; }
      set
      {
        _data.TaxonQTDCost = value;
			  OnPropertyChanged("TaxonQTDCost");
      }
    }
		
		/// <summary>Gets or sets the Tax on MTD Cost.</summary>
    /// <value>The Tax on MTD Cost.</value>
    [PervasiveIdentifier("XMTDCT")]
    public double TaxonMTDCost
    {
      get { return _data.TaxonMTDCost; }
      set
      {
        _data.TaxonMTDCost = value;
			  OnPropertyChanged("TaxonMTDCost");
      }
    }
		
		/// <summary>Gets or sets the Tax on LM Cost.</summary>
    /// <value>The Tax on LM Cost.</value>
    [PervasiveIdentifier("XLMCT")]
    public double TaxonLMCost
    {
      get { return _data.TaxonLMCost; }
      set
      {
        _data.TaxonLMCost = value;
			  OnPropertyChanged("TaxonLMCost");
      }
    }
		
		/// <summary>Gets or sets the Tax on NM Cost.</summary>
    /// <value>The Tax on NM Cost.</value>
    [PervasiveIdentifier("XNMCT")]
    public double TaxonNMCost
    {
      get { return _data.TaxonNMCost; }
      set
      {
        _data.TaxonNMCost = value;
			  OnPropertyChanged("TaxonNMCost");
      }
    }
		
		/// <summary>Gets or sets the Tax on WTD Cost.</summary>
    /// <value>The Tax on WTD Cost.</value>
    [PervasiveIdentifier("XPTDCT")]
    public double TaxonWTDCost
    {
      get { return _data.TaxonWTDCost; }
      set
      {
        _data.TaxonWTDCost = value;
			  OnPropertyChanged("TaxonWTDCost");
      }
    }
		
		/// <summary>Gets or sets the Tax on LW Cost.</summary>
    /// <value>The Tax on LW Cost.</value>
    [PervasiveIdentifier("XLPCT")]
    public double TaxonLWCost
    {
      get { return _data.TaxonLWCost; }
      set
      {
        _data.TaxonLWCost = value;
			  OnPropertyChanged("TaxonLWCost");
      }
    }
		
		/// <summary>Gets or sets the JTD Dollars Paid.</summary>
    /// <value>The JTD Dollars Paid.</value>
    [PervasiveIdentifier("XJTDDP")]
    public double JTDDollarsPaid
    {
      get { return _data.JTDDollarsPaid; }
      set
      {
        _data.JTDDollarsPaid = value;
			  OnPropertyChanged("JTDDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the YTD Dollars Paid.</summary>
    /// <value>The YTD Dollars Paid.</value>
    [PervasiveIdentifier("XYTDDP")]
    public double YTDDollarsPaid
    {
      get { return _data.YTDDollarsPaid; }
      set
      {
        _data.YTDDollarsPaid = value;
			  OnPropertyChanged("YTDDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the QTD Dollars Paid.</summary>
    /// <value>The QTD Dollars Paid.</value>
    [PervasiveIdentifier("XQTDDP")]
    public double QTDDollarsPaid
    {
      get { return _data.QTDDollarsPaid; }
      set
      {
        _data.QTDDollarsPaid = value;
			  OnPropertyChanged("QTDDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the MTD Dollars Paid.</summary>
    /// <value>The MTD Dollars Paid.</value>
    [PervasiveIdentifier("XMTDDP")]
    public double MTDDollarsPaid
    {
      get { return _data.MTDDollarsPaid; }
      set
      {
        _data.MTDDollarsPaid = value;
			  OnPropertyChanged("MTDDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the LM Dollars Paid.</summary>
    /// <value>The LM Dollars Paid.</value>
    [PervasiveIdentifier("XLMDP")]
    public double LMDollarsPaid
    {
      get { return _data.LMDollarsPaid; }
      set
      {
        _data.LMDollarsPaid = value;
			  OnPropertyChanged("LMDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the NM Dollars Paid.</summary>
    /// <value>The NM Dollars Paid.</value>
    [PervasiveIdentifier("XNMDP")]
    public double NMDollarsPaid
    {
      get { return _data.NMDollarsPaid; }
      set
      {
        _data.NMDollarsPaid = value;
			  OnPropertyChanged("NMDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the WTD Dollars Paid.</summary>
    /// <value>The WTD Dollars Paid.</value>
    [PervasiveIdentifier("XPTDDP")]
    public double WTDDollarsPaid
    {
      get { return _data.WTDDollarsPaid; }
      set
      {
        _data.WTDDollarsPaid = value;
			  OnPropertyChanged("WTDDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the LW Dollars Paid.</summary>
    /// <value>The LW Dollars Paid.</value>
    [PervasiveIdentifier("XLPDP")]
    public double LWDollarsPaid
    {
      get { return _data.LWDollarsPaid; }
      set
      {
        _data.LWDollarsPaid = value;
			  OnPropertyChanged("LWDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the Tax on JTD Dollars Paid.</summary>
    /// <value>The Tax on JTD Dollars Paid.</value>
    [PervasiveIdentifier("XJTDDPT")]
    public double TaxonJTDDollarsPaid
    {
      get { return _data.TaxonJTDDollarsPaid; }
      set
      {
        _data.TaxonJTDDollarsPaid = value;
			  OnPropertyChanged("TaxonJTDDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the Tax on YTD Dollars Paid.</summary>
    /// <value>The Tax on YTD Dollars Paid.</value>
    [PervasiveIdentifier("XYTDDPT")]
    public double TaxonYTDDollarsPaid
    {
      get { return _data.TaxonYTDDollarsPaid; }
      set
      {
        _data.TaxonYTDDollarsPaid = value;
			  OnPropertyChanged("TaxonYTDDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the Tax on QTD Dollars Paid.</summary>
    /// <value>The Tax on QTD Dollars Paid.</value>
    [PervasiveIdentifier("XQTDDPT")]
    public double TaxonQTDDollarsPaid
    {
      get { return _data.TaxonQTDDollarsPaid; }
      set
      {
        _data.TaxonQTDDollarsPaid = value;
			  OnPropertyChanged("TaxonQTDDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the Tax on MTD Dollars Paid.</summary>
    /// <value>The Tax on MTD Dollars Paid.</value>
    [PervasiveIdentifier("XMTDDPT")]
    public double TaxonMTDDollarsPaid
    {
      get { return _data.TaxonMTDDollarsPaid; }
      set
      {
        _data.TaxonMTDDollarsPaid = value;
			  OnPropertyChanged("TaxonMTDDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the Tax on LM Dollars Paid.</summary>
    /// <value>The Tax on LM Dollars Paid.</value>
    [PervasiveIdentifier("XLMDPT")]
    public double TaxonLMDollarsPaid
    {
      get { return _data.TaxonLMDollarsPaid; }
      set
      {
        _data.TaxonLMDollarsPaid = value;
			  OnPropertyChanged("TaxonLMDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the Tax on NM Dollars Paid.</summary>
    /// <value>The Tax on NM Dollars Paid.</value>
    [PervasiveIdentifier("XNMDPT")]
    public double TaxonNMDollarsPaid
    {
      get { return _data.TaxonNMDollarsPaid; }
      set
      {
        _data.TaxonNMDollarsPaid = value;
			  OnPropertyChanged("TaxonNMDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the Tax on WTD Dollars Pd.</summary>
    /// <value>The Tax on WTD Dollars Pd.</value>
    [PervasiveIdentifier("XPTDDPT")]
    public double TaxonWTDDollarsPd
    {
      get { return _data.TaxonWTDDollarsPd; }
      set
      {
        _data.TaxonWTDDollarsPd = value;
			  OnPropertyChanged("TaxonWTDDollarsPd");
      }
    }
		
		/// <summary>Gets or sets the Tax on LW Dollars Paid.</summary>
    /// <value>The Tax on LW Dollars Paid.</value>
    [PervasiveIdentifier("XLPDPT")]
    public double TaxonLWDollarsPaid
    {
      get { return _data.TaxonLWDollarsPaid; }
      set
      {
        _data.TaxonLWDollarsPaid = value;
			  OnPropertyChanged("TaxonLWDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the Total Tax Amount.</summary>
    /// <value>The Total Tax Amount.</value>
    [PervasiveIdentifier("XTXAMT")]
    public double TotalTaxAmount
    {
      // TotalTaxAmount is stored as given and is not summed from the Taxon fields.
      get { return _data.TotalTaxAmount; }
      set
      {
        _data.TotalTaxAmount = value;
			  OnPropertyChanged("TotalTaxAmount");
      }
    }
		
		/// <summary>Gets or sets the Total Labor Estimate.</summary>
    /// <value>The Total Labor Estimate.</value>
    [PervasiveIdentifier("XTLEST")]
    public double TotalLaborEstimate
    {
      get { return _data.TotalLaborEstimate; }
      set
      {
        _data.TotalLaborEstimate = value;
			  OnPropertyChanged("TotalLaborEstimate");
      }
    }
		
		/// <summary>Gets or sets the Total Labor Units Est.</summary>
    /// <value>The Total Labor Units Est.</value>
    [PervasiveIdentifier("XLUEST")]
    public double TotalLaborUnitsEst
    {
      get { return _data.TotalLaborUnitsEst; }
      set
      {
        _data.TotalLaborUnitsEst = value;
			  OnPropertyChanged("TotalLaborUnitsEst");
      }
    }
		
		/// <summary>Gets or sets the Total Material Estimate.</summary>
    /// <value>The Total Material Estimate.</value>
    [PervasiveIdentifier("XTMEST")]
    public double TotalMaterialEstimate
    {
      get { return _data.TotalMaterialEstimate; }
      set
      {
        _data.TotalMaterialEstimate = value;
			  OnPropertyChanged("TotalMaterialEstimate");
      }
    }
		
		/// <summary>Gets or sets the Total Subcontract Est.</summary>
    /// <value>The Total Subcontract Est.</value>
    [PervasiveIdentifier("XTSEST")]
    public double TotalSubcontractEst
    {
      get { return _data.TotalSubcontractEst; }
      set
      {
        _data.TotalSubcontractEst = value;
			  OnPropertyChanged("TotalSubcontractEst");
      }
    }
		
		/// <summary>Gets or sets the Total Equipment Estimate.</summary>
    /// <value>The Total Equipment Estimate.</value>
    [PervasiveIdentifier("XTEEST")]
    public double TotalEquipmentEstimate
    {
      get { return _data.TotalEquipmentEstimate; }
      set
      {
        _data.TotalEquipmentEstimate = value;
			  OnPropertyChanged("TotalEquipmentEstimate");
      }
    }
		
		/// <summary>Gets or sets the Total Equipment Units Est.</summary>
    /// <value>The Total Equipment Units Est.</value>
    [PervasiveIdentifier("XEUEST")]
    public double TotalEquipmentUnitsEst
    {
      get { return _data.TotalEquipmentUnitsEst; }
      set
      {
        _data.TotalEquipmentUnitsEst = value;
			  OnPropertyChanged("TotalEquipmentUnitsEst");
      }
    }
		
		/// <summary>Gets or sets the Total Overhead Estimate.</summary>
    /// <value>The Total Overhead Estimate.</value>
    [PervasiveIdentifier("XTBEST")]
    public double TotalOverheadEstimate
    {
      get { return _data.TotalOverheadEstimate; }
      set
      {
        _data.TotalOverheadEstimate = value;
			  OnPropertyChanged("TotalOverheadEstimate");
      }
    }
		
		/// <summary>Gets or sets the Total Other Estimate.</summary>
    /// <value>The Total Other Estimate.</value>
    [PervasiveIdentifier("XTOEST")]
    public double TotalOtherEstimate
    {
      get { return _data.TotalOtherEstimate; }
      set
      {
        _data.TotalOtherEstimate = value;
			  OnPropertyChanged("TotalOtherEstimate");
      }
    }
		
		/// <summary>Gets or sets the Total Labor Commitment.</summary>
    /// <value>The Total Labor Commitment.</value>
    [PervasiveIdentifier("XTLCOM")]
    public double TotalLaborCommitment
    {
      get { return _data.TotalLaborCommitment; }
      set
      {
        _data.TotalLaborCommitment = value;
			  OnPropertyChanged("TotalLaborCommitment");
      }
    }
		
		/// <summary>Gets or sets the Total Material Commitment.</summary>
    /// <value>The Total Material Commitment.</value>
    [PervasiveIdentifier("XTMCOM")]
    public double TotalMaterialCommitment
    {
      get { return _data.TotalMaterialCommitment; }
      set
      {
        _data.TotalMaterialCommitment = value;
			  OnPropertyChanged("TotalMaterialCommitment");
      }
    }
		
		/// <summary>Gets or sets the Total Sub Commitment.</summary>
    /// <value>The Total Sub Commitment.</value>
    [PervasiveIdentifier("XTSCOM")]
    public double TotalSubCommitment
    {
      get { return _data.TotalSubCommitment; }
      set
      {
        _data.TotalSubCommitment = value;
			  OnPropertyChanged("TotalSubCommitment");
      }
    }
		
		/// <summary>Gets or sets the Total Equipment Commitmnt.</summary>
    /// <value>The Total Equipment Commitmnt.</value>
    [PervasiveIdentifier("XTECOM")]
    public double TotalEquipmentCommitmnt
    {
      get { return _data.TotalEquipmentCommitmnt; }
      set
      {
        _data.TotalEquipmentCommitmnt = value;
			  OnPropertyChanged("TotalEquipmentCommitmnt");
      }
    }
		
		/// <summary>Gets or sets the Total Overhead Commitment.</summary>
    /// <value>The Total Overhead Commitment.</value>
    [PervasiveIdentifier("XTBCOM")]
    public double TotalOverheadCommitment
    {
      get { return _data.TotalOverheadCommitment; }
      set
      {
        _data.TotalOverheadCommitment = value;
			  OnPropertyChanged("TotalOverheadCommitment");
      }
    }
		
		/// <summary>Gets or sets the Total Other Commitment.</summary>
    /// <value>The Total Other Commitment.</value>
    [PervasiveIdentifier("XTOCOM")]
    public double TotalOtherCommitment
    {
      get { return _data.TotalOtherCommitment; }
      set
      {
        _data.TotalOtherCommitment = value;
			  OnPropertyChanged("TotalOtherCommitment");
      }
    }
		
		/// <summary>Gets or sets the Commitment Invoicd - Labr.</summary>
    /// <value>The Commitment Invoicd - Labr.</value>
    [PervasiveIdentifier("XCOMIL")]
    public double CommitmentInvoicdLabr
    {
      get { return _data.CommitmentInvoicdLabr; }
      set
      {
        _data.CommitmentInvoicdLabr = value;
			  OnPropertyChanged("CommitmentInvoicdLabr");
      }
    }
		
		/// <summary>Gets or sets the Commitment Invced - Matrl.</summary>
    /// <value>The Commitment Invced - Matrl.</value>
    [PervasiveIdentifier("XCOMIM")]
    public double CommitmentInvcedMatrl
    {
      get { return _data.CommitmentInvcedMatrl; }
      set
      {
        _data.CommitmentInvcedMatrl = value;
			  OnPropertyChanged("CommitmentInvcedMatrl");
      }
    }
		
		/// <summary>Gets or sets the Commitment Invoiced - Sub.</summary>
    /// <value>The Commitment Invoiced - Sub.</value>
    [PervasiveIdentifier("XCOMIS")]
    public double CommitmentInvoicedSub
    {
      get { return _data.CommitmentInvoicedSub; }
      set
      {
        _data.CommitmentInvoicedSub = value;
			  OnPropertyChanged("CommitmentInvoicedSub");
      }
    }
		
		/// <summary>Gets or sets the Commitment Invcd - Eqpmnt.</summary>
    /// <value>The Commitment Invcd - Eqpmnt.</value>
    [PervasiveIdentifier("XCOMIE")]
    public double CommitmentInvcdEqpmnt
    {
      get { return _data.CommitmentInvcdEqpmnt; }
      set
      {
        _data.CommitmentInvcdEqpmnt = value;
			  OnPropertyChanged("CommitmentInvcdEqpmnt");
      }
    }
		
		/// <summary>Gets or sets the Commitment Invced - Ovrhd.</summary>
    /// <value>The Commitment Invced - Ovrhd.</value>
    [PervasiveIdentifier("XCOMIB")]
    public double CommitmentInvcedOvrhd
    {
      get { return _data.CommitmentInvcedOvrhd; }
      set
      {
        _data.CommitmentInvcedOvrhd = value;
			  OnPropertyChanged("CommitmentInvcedOvrhd");
      }
    }
		
		/// <summary>Gets or sets the Commitment Invoicd - Othr.</summary>
    /// <value>The Commitment Invoicd - Othr.</value>
    [PervasiveIdentifier("XCOMIO")]
    public double CommitmentInvoicdOthr
    {
      get { return _data.CommitmentInvoicdOthr; }
      set
      {
        _data.CommitmentInvoicdOthr = value;
			  OnPropertyChanged("CommitmentInvoicdOthr");
      }
    }
		
		/// <summary>Gets or sets the JTD Labor Cost.</summary>
    /// <value>The JTD Labor Cost.</value>
    [PervasiveIdentifier("XJTDLC")]
    public double JTDLaborCost
    {
      get { return _data.JTDLaborCost; }
      set
      {
        _data.JTDLaborCost = value;
			  OnPropertyChanged("JTDLaborCost");
      }
    }
		
		/// <summary>Gets or sets the JTD Labor Units.</summary>
    /// <value>The JTD Labor Units.</value>
    [PervasiveIdentifier("XJTDLU")]
    public double JTDLaborUnits
    {
      get { return _data.JTDLaborUnits; }
      set
      {
        _data.JTDLaborUnits = value;
			  OnPropertyChanged("JTDLaborUnits");
      }
    }
		
		/// <summary>Gets or sets the JTD Material Cost.</summary>
    /// <value>The JTD Material Cost.</value>
    [PervasiveIdentifier("XJTDMC")]
    public double JTDMaterialCost
    {
      get { return _data.JTDMaterialCost; }
      set
      {
        _data.JTDMaterialCost = value;
			  OnPropertyChanged("JTDMaterialCost");
      }
    }
		
		/// <summary>Gets or sets the JTD Subcontract Cost.</summary>
    /// <value>The JTD Subcontract Cost.</value>
    [PervasiveIdentifier("XJTDSC")]
    public double JTDSubcontractCost
    {
      get { return _data.JTDSubcontractCost; }
      set
      {
        _data.JTDSubcontractCost = value;
			  OnPropertyChanged("JTDSubcontractCost");
      }
    }
		
		/// <summary>Gets or sets the JTD Equipment Cost.</summary>
    /// <value>The JTD Equipment Cost.</value>
    [PervasiveIdentifier("XJTDEC")]
    public double JTDEquipmentCost
    {
      get { return _data.JTDEquipmentCost; }
      set
      {
        _data.JTDEquipmentCost = value;
			  OnPropertyChanged("JTDEquipmentCost");
      }
    }
		
		/// <summary>Gets or sets the JTD Equipment Units.</summary>
    /// <value>The JTD Equipment Units.</value>
    [PervasiveIdentifier("XJTDEU")]
    public double JTDEquipmentUnits
    {
      get { return _data.JTDEquipmentUnits; }
      set
      {
        _data.JTDEquipmentUnits = value;
			  OnPropertyChanged("JTDEquipmentUnits");
      }
    }
		
		/// <summary>Gets or sets the JTD Overhead Cost.</summary>
    /// <value>The JTD Overhead Cost.</value>
    [PervasiveIdentifier("XJTDBC")]
    public double JTDOverheadCost
    {
      get { return _data.JTDOverheadCost; }
      set
      {
        _data.JTDOverheadCost = value;
			  OnPropertyChanged("JTDOverheadCost");
      }
    }
		
		/// <summary>Gets or sets the JTD Other Cost.</summary>
    /// <value>The JTD Other Cost.</value>
    [PervasiveIdentifier("XJTDOC")]
    public double JTDOtherCost
    {
      get { return _data.JTDOtherCost; }
      set
      {
        _data.JTDOtherCost = value;
			  OnPropertyChanged("JTDOtherCost");
      }
    }
		
		/// <summary>Gets or sets the MTD Labor Cost.</summary>
    /// <value>The MTD Labor Cost.</value>
    [PervasiveIdentifier("XMTDLC")]
    public double MTDLaborCost
    {
      get { return _data.MTDLaborCost; }
      set
      {
        _data.MTDLaborCost = value;
			  OnPropertyChanged("MTDLaborCost");
      }
    }
		
		/// <summary>Gets or sets the MTD Labor Units.</summary>
    /// <value>The MTD Labor Units.</value>
    [PervasiveIdentifier("XMTDLU")]
    public double MTDLaborUnits
    {
      get { return _data.MTDLaborUnits; }
      set
      {
        _data.MTDLaborUnits = value;
			  OnPropertyChanged("MTDLaborUnits");
      }
    }
		
		/// <summary>Gets or sets the MTD Material Cost.</summary>
    /// <value>The MTD Material Cost.</value>
    [PervasiveIdentifier("XMTDMC")]
    public double MTDMaterialCost
    {
      get { return _data.MTDMaterialCost; }
      set
      {
        _data.MTDMaterialCost = value;
			  OnPropertyChanged("MTDMaterialCost");
      }
    }
		
		/// <summary>Gets or sets the MTD Subcontract Cost.</summary>
    /// <value>The MTD Subcontract Cost.</value>
    [PervasiveIdentifier("XMTDSC")]
    public double MTDSubcontractCost
    {
      get { return _data.MTDSubcontractCost; }
      set
      {
        _data.MTDSubcontractCost = value;
			  OnPropertyChanged("MTDSubcontractCost");
      }
    }
		
		/// <summary>Gets or sets the MTD Equipment Cost.</summary>
    /// <value>The MTD Equipment Cost.</value>
    [PervasiveIdentifier("XMTDEC")]
    public double MTDEquipmentCost
    {
      get { return _data.MTDEquipmentCost; }
      set
      {
        _data.MTDEquipmentCost = value;
			  OnPropertyChanged("MTDEquipmentCost");
      }
    }
		
		/// <summary>Gets or sets the MTD Equipment Units.</summary>
    /// <value>The MTD Equipment Units.</value>
    [PervasiveIdentifier("XMTDEU")]
    public double MTDEquipmentUnits
    {
      get { return _data.MTDEquipmentUnits; }
      set
      {
        _data.MTDEquipmentUnits = value;
			  OnPropertyChanged("MTDEquipmentUnits");
      }
    }
		
		/// <summary>Gets or sets the MTD Overhead Cost.</summary>
    /// <value>The MTD Overhead Cost.</value>
    [PervasiveIdentifier("XMTDBC")]
    public double MTDOverheadCost
    {
      get { return _data.MTDOverheadCost; }
      set
      {
        _data.MTDOverheadCost = value;
			  OnPropertyChanged("MTDOverheadCost");
      }
    }
		
		/// <summary>Gets or sets the MTD Other Cost.</summary>
    /// <value>The MTD Other Cost.</value>
    [PervasiveIdentifier("XMTDOC")]
    public double MTDOtherCost
    {
      get { return _data.MTDOtherCost; }
      set
      {
        _data.MTDOtherCost = value;
			  OnPropertyChanged("MTDOtherCost");
      }
    }
		
		/// <summary>Gets or sets the LM Labor Cost.</summary>
    /// <value>The LM Labor Cost.</value>
    [PervasiveIdentifier("XLMLC")]
    public double LMLaborCost
    {
      get { return _data.LMLaborCost; }
      set
      {
        _data.LMLaborCost = value;
			  OnPropertyChanged("LMLaborCost");
      }
    }
		
		/// <summary>Gets or sets the LM Labor Units.</summary>
    /// <value>The LM Labor Units.</value>
    [PervasiveIdentifier("XLMLU")]
    public double LMLaborUnits
    {
      get { return _data.LMLaborUnits; }
      set
      {
        _data.LMLaborUnits = value;
			  OnPropertyChanged("LMLaborUnits");
      }
    }
		
		/// <summary>Gets or sets the LM Material Cost.</summary>
    /// <value>The LM Material Cost.</value>
    [PervasiveIdentifier("XLMMC")]
    public double LMMaterialCost
    {
      get { return _data.LMMaterialCost; }
      set
      {
        _data.LMMaterialCost = value;
			  OnPropertyChanged("LMMaterialCost");
      }
    }
		
		/// <summary>Gets or sets the LM Subcontract Cost.</summary>
    /// <value>The LM Subcontract Cost.</value>
    [PervasiveIdentifier("XLMSC")]
    public double LMSubcontractCost
    {
      get { return _data.LMSubcontractCost; }
      set
      {
        _data.LMSubcontractCost = value;
			  OnPropertyChanged("LMSubcontractCost");
      }
    }
		
		/// <summary>Gets or sets the LM Equipment Cost.</summary>
    /// <value>The LM Equipment Cost.</value>
    [PervasiveIdentifier("XLMEC")]
    public double LMEquipmentCost
    {
      get { return _data.LMEquipmentCost; }
      set
      {
        _data.LMEquipmentCost = value;
			  OnPropertyChanged("LMEquipmentCost");
      }
    }
		
		/// <summary>Gets or sets the LM Equipment Units.</summary>
    /// <value>The LM Equipment Units.</value>
    [PervasiveIdentifier("XLMEU")]
    public double LMEquipmentUnits
    {
      get { return _data.LMEquipmentUnits; }
      set
      {
        _data.LMEquipmentUnits = value;
			  OnPropertyChanged("LMEquipmentUnits");
      }
    }
		
		/// <summary>Gets or sets the LM Overhead Cost.</summary>
    /// <value>The LM Overhead Cost.</value>
    [PervasiveIdentifier("XLMBC")]
    public double LMOverheadCost
    {
      get { return _data.LMOverheadCost; }
      set
      {
        _data.LMOverheadCost = value;
			  OnPropertyChanged("LMOverheadCost");
      }
    }
		
		/// <summary>Gets or sets the LM Other Cost.</summary>
    /// <value>The LM Other Cost.</value>
    [PervasiveIdentifier("XLMOC")]
    public double LMOtherCost
    {
      get { return _data.LMOtherCost; }
      set
      {
        _data.LMOtherCost = value;
			  OnPropertyChanged("LMOtherCost");
      }
    }
		
		/// <summary>Gets or sets the NM Labor Cost.</summary>
    /// <value>The NM Labor Cost.</value>
    [PervasiveIdentifier("XNMLC")]
    public double NMLaborCost
    {
      get { return _data.NMLaborCost; }
      set
      {
        _data.NMLaborCost = value;
			  OnPropertyChanged("NMLaborCost");
      }
    }
		
		/// <summary>Gets or sets the NM Labor Units.</summary>
    /// <value>The NM Labor Units.</value>
    [PervasiveIdentifier("XNMLU")]
    public double NMLaborUnits
    {
      get { return _data.NMLaborUnits; }
      set
      {
        _data.NMLaborUnits = value;
			  OnPropertyChanged("NMLaborUnits");
      }
    }
		
		/// <summary>Gets or sets the NM Material Cost.</summary>
    /// <value>The NM Material Cost.</value>
    [PervasiveIdentifier("XNMMC")]
    public double NMMaterialCost
    {
      get { return _data.NMMaterialCost; }
      set
      {
        _data.NMMaterialCost = value;
			  OnPropertyChanged("NMMaterialCost");
      }
    }
		
		/// <summary>Gets or sets the NM Subcontract Cost.</summary>
    /// <value>The NM Subcontract Cost.</value>
    [PervasiveIdentifier("XNMSC")]
    public double NMSubcontractCost
    {
      get { return _data.NMSubcontractCost; }
      set
      {
        _data.NMSubcontractCost = value;
			  OnPropertyChanged("NMSubcontractCost");
      }
    }
		
		/// <summary>Gets or sets the NM Equipment Cost.</summary>
    /// <value>The NM Equipment Cost.</value>
    [PervasiveIdentifier("XNMEC")]
    public double NMEquipmentCost
    {
      get { return _data.NMEquipmentCost; }
      set
      {
        _data.NMEquipmentCost = value;
			  OnPropertyChanged("NMEquipmentCost");
      }
    }
		
		/// <summary>Gets or sets the NM Equipment Units.</summary>
    /// <value>The NM Equipment Units.</value>
    [PervasiveIdentifier("XNMEU")]
    public double NMEquipmentUnits
    {
      get { return _data.NMEquipmentUnits; }
      set
      {
        _data.NMEquipmentUnits = value;
			  OnPropertyChanged("NMEquipmentUnits");
      }
    }
		
		/// <summary>Gets or sets the NM Overhead Cost.</summary>
    /// <value>The NM Overhead Cost.</value>
    [PervasiveIdentifier("XNMBC")]
    public double NMOverheadCost
    {
      get { return _data.NMOverheadCost; }
      set
      {
        _data.NMOverheadCost = value;
			  OnPropertyChanged("NMOverheadCost");
      }
    }
		
		/// <summary>Gets or sets the NM Other Cost.</summary>
    /// <value>The NM Other Cost.</value>
    [PervasiveIdentifier("XNMOC")]
    public double NMOtherCost
    {
      get { return _data.NMOtherCost; }
      set
      {
        _data.NMOtherCost = value;
			  OnPropertyChanged("NMOtherCost");
      }
    }
		
		/// <summary>Gets or sets the WTD Labor Cost.</summary>
    /// <value>The WTD Labor Cost.</value>
    [PervasiveIdentifier("XPTDLC")]
    public double WTDLaborCost
    {
      get { return _data.WTDLaborCost; }
      set
      {
        _data.WTDLaborCost = value;
			  OnPropertyChanged("WTDLaborCost");
      }
    }
		
		/// <summary>Gets or sets the WTD Labor Units.</summary>
    /// <value>The WTD Labor Units.</value>
    [PervasiveIdentifier("XPTDLU")]
    public double WTDLaborUnits
    {
      get { return _data.WTDLaborUnits; }
      set
      {
        _data.WTDLaborUnits = value;
			  OnPropertyChanged("WTDLaborUnits");
      }
    }
		
		/// <summary>Gets or sets the WTD Equipment Cost.</summary>
    /// <value>The WTD Equipment Cost.</value>
    [PervasiveIdentifier("XPTDEC")]
    public double WTDEquipmentCost
    {
      get { return _data.WTDEquipmentCost; }
      set
      {
        _data.WTDEquipmentCost = value;
			  OnPropertyChanged("WTDEquipmentCost");
      }
    }
		
		/// <summary>Gets or sets the WTD Equipment Units.</summary>
    /// <value>The WTD Equipment Units.</value>
    [PervasiveIdentifier("XPTDEU")]
    public double WTDEquipmentUnits
    {
      get { return _data.WTDEquipmentUnits; }
      set
      {
        _data.WTDEquipmentUnits = value;
			  OnPropertyChanged("WTDEquipmentUnits");
      }
    }
		
		/// <summary>Gets or sets the JTD Labor Dollars Paid.</summary>
    /// <value>The JTD Labor Dollars Paid.</value>
    [PervasiveIdentifier("XJTDLDP")]
    public double JTDLaborDollarsPaid
    {
      get { return _data.JTDLaborDollarsPaid; }
      set
      {
        _data.JTDLaborDollarsPaid = value;
			  OnPropertyChanged("JTDLaborDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the JTD Material Dollars Paid.</summary>
    /// <value>The JTD Material Dollars Paid.</value>
    [PervasiveIdentifier("XJTDMDP")]
    public double JTDMaterialDollarsPaid
    {
      get { return _data.JTDMaterialDollarsPaid; }
      set
      {
        _data.JTDMaterialDollarsPaid = value;
			  OnPropertyChanged("JTDMaterialDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the JTD Sub Dollars Paid.</summary>
    /// <value>The JTD Sub Dollars Paid.</value>
    [PervasiveIdentifier("XJTDSDP")]
    public double JTDSubDollarsPaid
    {
      get { return _data.JTDSubDollarsPaid; }
      set
      {
        _data.JTDSubDollarsPaid = value;
			  OnPropertyChanged("JTDSubDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the JTD Equipment Dollars Pd.</summary>
    /// <value>The JTD Equipment Dollars Pd.</value>
    [PervasiveIdentifier("XJTDEDP")]
    public double JTDEquipmentDollarsPd
    {
      get { return _data.JTDEquipmentDollarsPd; }
      set
      {
        _data.JTDEquipmentDollarsPd = value;
			  OnPropertyChanged("JTDEquipmentDollarsPd");
      }
    }
		
		/// <summary>Gets or sets the JTD Overhead Dollars Paid.</summary>
    /// <value>The JTD Overhead Dollars Paid.</value>
    [PervasiveIdentifier("XJTDBDP")]
    public double JTDOverheadDollarsPaid
    {
      get { return _data.JTDOverheadDollarsPaid; }
      set
      {
        _data.JTDOverheadDollarsPaid = value;
			  OnPropertyChanged("JTDOverheadDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the JTD Other Dollars Paid.</summary>
    /// <value>The JTD Other Dollars Paid.</value>
    [PervasiveIdentifier("XJTDODP")]
    public double JTDOtherDollarsPaid
    {
      get { return _data.JTDOtherDollarsPaid; }
      set
      {
        _data.JTDOtherDollarsPaid = value;
			  OnPropertyChanged("JTDOtherDollarsPaid");
      }
    }
		
		/// <summary>Gets or sets the Date of Last Report.</summary>
    /// <value>The Date of Last Report.</value>
    [PervasiveIdentifier("XLRDATE")]
    public DateTime? DateofLastReport
    {
      get { return _data.DateofLastReport; }
      set
      {
        _data.DateofLastReport = value;
			  OnPropertyChanged("DateofLastReport");
      }
    }
		
		/// <summary>Gets or sets the Percent Complete.</summary>
    /// <value>The Percent Complete.</value>
    [PervasiveIdentifier("XPCTCP")]
    public double PercentComplete
    {
      // PercentComplete is stored as given with no range check. Whether 50 or 0.5 means half done
      // is not set by this class.
      get { return _data.PercentComplete; }
      set
      {
        _data.PercentComplete = value;
			  OnPropertyChanged("PercentComplete");
      }
    }
		
		/// <summary>Gets or sets the Msc Extra Amt 1.</summary>
    /// <value>The Msc Extra Amt 1.</value>
    [PervasiveIdentifier("XXFAM1")]
    public double MscExtraAmt1
    {
      get { return _data.MscExtraAmt1; }
      set
      {
        _data.MscExtraAmt1 = value;
			  OnPropertyChanged("MscExtraAmt1");
      }
    }
		
		/// <summary>Gets or sets the Msc Extra Amt 2.</summary>
    /// <value>The Msc Extra Amt 2.</value>
    [PervasiveIdentifier("XXFAM2")]
    public double MscExtraAmt2
    {
      get { return _data.MscExtraAmt2; }
      set
      {
        _data.MscExtraAmt2 = value;
			  OnPropertyChanged("MscExtraAmt2");
      }
    }
		
		/// <summary>Gets or sets the Msc Extra Amt 3.</summary>
    /// <value>The Msc Extra Amt 3.</value>
    [PervasiveIdentifier("XXFAM3")]
    public double MscExtraAmt3
    {
      get { return _data.MscExtraAmt3; }
      set
      {
        _data.MscExtraAmt3 = value;
			  OnPropertyChanged("MscExtraAmt3");
      }
    }
		
		/// <summary>Gets or sets the Stored Material.</summary>
    /// <value>The Stored Material.</value>
    [PervasiveIdentifier("XPFA1")]
    public double StoredMaterial
    {
      get { return _data.StoredMaterial; }
      set
      {
        _data.StoredMaterial = value;
			  OnPropertyChanged("StoredMaterial");
      }
    }
		
		/// <summary>Gets or sets the Cost At Comp.</summary>
    /// <value>The Cost At Comp.</value>
    [PervasiveIdentifier("XPFA2")]
    public double CostAtComp
    {
      get { return _data.CostAtComp; }
      set
      {
        _data.CostAtComp = value;
			  OnPropertyChanged("CostAtComp");
      }
    }
		
		/// <summary>Gets or sets the Cost To Comp.</summary>
    /// <value>The Cost To Comp.</value>
    [PervasiveIdentifier("XPFA3")]
    public double CostToComp
    {
      get { return _data.CostToComp; }
      set
      {
        _data.CostToComp = value;
			  OnPropertyChanged("CostToComp");
      }
    }
		
		/// <summary>Gets or sets the Lab Hrs To Comp.</summary>
    /// <value>The Lab Hrs To Comp.</value>
    [PervasiveIdentifier("XPFA4")]
    public double LabHrsToComp
    {
      get { return _data.LabHrsToComp; }
      set
      {
        _data.LabHrsToComp = value;
			  OnPropertyChanged("LabHrsToComp");
      }
    }
		
		/// <summary>Gets or sets the Msc CC Amt 5.</summary>
    /// <value>The Msc CC Amt 5.</value>
    [PervasiveIdentifier("XPFA5")]
    public double MscCCAmt5
    {
      get { return _data.MscCCAmt5; }
      set
      {
        _data.MscCCAmt5 = value;
			  OnPropertyChanged("MscCCAmt5");
      }
    }
		
		/// <summary>Gets or sets the Msc CC Amt 6.</summary>
    /// <value>The Msc CC Amt 6.</value>
    [PervasiveIdentifier("XPFA6")]
    public double MscCCAmt6
    {
      get { return _data.MscCCAmt6; }
      set
      {
        _data.MscCCAmt6 = value;
			  OnPropertyChanged("MscCCAmt6");
      }
    }
		
		/// <summary>Gets or sets the Msc Cat Amt 1.</summary>
    /// <value>The Msc Cat Amt 1.</value>
    [PervasiveIdentifier("XCFA1")]
    public double MscCatAmt1
    {
      get { return _data.MscCatAmt1; }
      set
      {
        _data.MscCatAmt1 = value;
			  OnPropertyChanged("MscCatAmt1");
      }
    }
		
		/// <summary>Gets or sets the Msc Cat Amt 2.</summary>
    /// <value>The Msc Cat Amt 2.</value>
    [PervasiveIdentifier("XCFA2")]
    public double MscCatAmt2
    {
      get { return _data.MscCatAmt2; }
      set
      {
        _data.MscCatAmt2 = value;
			  OnPropertyChanged("MscCatAmt2");
      }
    }
		
		/// <summary>Gets or sets the Msc Cat Amt 3.</summary>
    /// <value>The Msc Cat Amt 3.</value>
    [PervasiveIdentifier("XCFA3")]
    public double MscCatAmt3
    {
      get { return _data.MscCatAmt3; }
      set
      {
        _data.MscCatAmt3 = value;
			  OnPropertyChanged("MscCatAmt3");
      }
    }
		
		/// <summary>Gets or sets the Msc Cat Amt 4.</summary>
    /// <value>The Msc Cat Amt 4.</value>
    [PervasiveIdentifier("XCFA4")]
    public double MscCatAmt4
    {
      get { return _data.MscCatAmt4; }
      set
      {
        _data.MscCatAmt4 = value;
			  OnPropertyChanged("MscCatAmt4");
      }
    }
		
		/// <summary>Gets or sets the Custom Total 1 Total.</summary>
    /// <value>The Custom Total 1 Total.</value>
    [PervasiveIdentifier("XFRMT1")]
    public double CustomTotal1Total
    {
      get { return _data.CustomTotal1Total; }
      set
      {
        _data.CustomTotal1Total = value;
			  OnPropertyChanged("CustomTotal1Total");
      }
    }
		
		/// <summary>Gets or sets the Custom Total 2 Total.</summary>
    /// <value>The Custom Total 2 Total.</value>
    [PervasiveIdentifier("XFRMT2")]
    public double CustomTotal2Total
    {
      get { return _data.CustomTotal2Total; }
      set
      {
        _data.CustomTotal2Total = value;
			  OnPropertyChanged("CustomTotal2Total");
      }
    }
		
		/// <summary>Gets or sets the Custom Total 3 Total.</summary>
    /// <value>The Custom Total 3 Total.</value>
    [PervasiveIdentifier("XFRMT3")]
    public double CustomTotal3Total
    {
      get { return _data.CustomTotal3Total; }
      set
      {
        _data.CustomTotal3Total = value;
			  OnPropertyChanged("CustomTotal3Total");
      }
    }
		
		/// <summary>Gets or sets the Custom Total 4 Total.</summary>
    /// <value>The Custom Total 4 Total.</value>
    [PervasiveIdentifier("XFRMT4")]
    public double CustomTotal4Total
    {
      get { return _data.CustomTotal4Total; }
      set
      {
        _data.CustomTotal4Total = value;
			  OnPropertyChanged("CustomTotal4Total");
      }
    }
		
		/// <summary>Gets or sets the Custom Total 5 Total.</summary>
    /// <value>The Custom Total 5 Total.</value>
    [PervasiveIdentifier("XFRMT5")]
    public double CustomTotal5Total
    {
      get { return _data.CustomTotal5Total; }
      set
      {
        _data.CustomTotal5Total = value;
			  OnPropertyChanged("CustomTotal5Total");
      }
    }
		
		/// <summary>Gets or sets the Custom Total 6 Total.</summary>
    /// <value>The Custom Total 6 Total.</value>
    [PervasiveIdentifier("XFRMT6")]
    public double CustomTotal6Total
    {
      get { return _data.CustomTotal6Total; }
      set
      {
        _data.CustomTotal6Total = value;
			  OnPropertyChanged("CustomTotal6Total");
      }
    }
		
		/// <summary>Gets or sets the Operator Stamp.</summary>
    /// <value>The Operator Stamp.</value>
    [PervasiveIdentifier("XOSTAMP")]
    public string OperatorStamp
    {
      get { return _data.OperatorStamp; }
      set
      {
        _data.OperatorStamp = value;
			  OnPropertyChanged("OperatorStamp");
      }
    }
		
		/// <summary>Gets or sets the Date Time Stamp.</summary>
    /// <value>The Date Time Stamp.</value>
    [PervasiveIdentifier("XDSTAMP")]
    public override DateTime DateTimeStamp
    {
      // This overrides the base member. It is the only non-nullable date here, so an unset stamp
      // reads as DateTime.MinValue, not null.
      get { return _data.DateTimeStamp; }
      set
      {
        // The stamp is not refreshed by other setters; it changes only when assigned directly.
        _data.DateTimeStamp = value;
			  OnPropertyChanged("DateTimeStamp");
      }
    }
		
		/// <summary>Gets or sets the Row ID.</summary>
    /// <value>The Row ID.</value>
    [PervasiveIdentifier("XRWID")]
    public string RowID
    {
      // RowID and RowVersion are plain strings stored and notified like any other field. This
      // class does not compare or generate them.
      get { return _data.RowID; }
      set
      {
        _data.RowID = value;
			  OnPropertyChanged("RowID");
      }
    }
		
		/// <summary>Gets or sets the Row Version.</summary>
    /// <value>The Row Version.</value>
    [PervasiveIdentifier("XRWVR")]
    public string RowVersion
    {
      get { return _data.RowVersion; }
      set
      {
        _data.RowVersion = value;
			  OnPropertyChanged("RowVersion");
      }
    }


    /// <summary>Initializes a new instance of the <see cref="JCMExtra"/> class. The class field have their default values set. Consumers of this library can set the values on the populated instance of this class. </summary>
    public JCMExtra()
    {
     }

    /// <summary>
    /// Maps property names to their human readable descriptions.
    /// </summary>
    public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
    {
      { "Job", "Job" },
      { "Extra", "Extra" },
      { "Description", "Description" },
      { "Address1", "Address 1" },
      { "Address2", "Address 2" },
      { "City", "City" },
      { "State", "State" },
      { "ZIPCode", "ZIP Code" },
      { "Status", "Status" },
      { "ExemptfromFinanceCharg", "Exempt from Finance Charg" },
      { "FinanceChargeType", "Finance Charge Type" },
      { "FinanceChargePercentage", "Finance Charge Percentage" },
      { "FinanceChargeFlatRate", "Finance Charge Flat Rate" },
      { "EstimatedStartDate", "Estimated Start Date" },
      { "EstimatedCompDate", "Estimated Comp Date" },
      { "RevisedStartDate", "Revised Start Date" },
      { "RevisedCompDate", "Revised Comp Date" },
      { "ActualStartDate", "Actual Start Date" },
      { "ActualCompleteDate", "Actual Complete Date" },
      { "LastCostUpdate", "Last Cost Update" },
      { "Contract", "Contract" },
      { "Item", "Item" },
      { "OriginalContractAmount", "Original Contract Amount" },
      { "PotentialContractChangs", "Potential Contract Changs" },
      { "SubmittedContractChangs", "Submitted Contract Changs" },
      { "VerbalOkayContrctChngs", "Verbal Okay Contrct Chngs" },
      { "JTDAprvdContractChgs", "JTD Aprvd Contract Chgs" },
      { "RevisedContractAmount", "Revised Contract Amount" },
      { "YTDAprvdContractChgs", "YTD Aprvd Contract Chgs" },
      { "QTDAprvdContractChgs", "QTD Aprvd Contract Chgs" },
      { "MTDAprvdContractChgs", "MTD Aprvd Contract Chgs" },
      { "LMAprvdContractChgs", "LM Aprvd Contract Chgs" },
      { "NMAprvdContractChgs", "NM Aprvd Contract Chgs" },
      { "JTDWorkBilled", "JTD Work Billed" },
      { "YTDWorkBilled", "YTD Work Billed" },
      { "QTDWorkBilled", "QTD Work Billed" },
      { "MTDWorkBilled", "MTD Work Billed" },
      { "LMWorkBilled", "LM Work Billed" },
      { "NMWorkBilled", "NM Work Billed" },
      { "JTDRetainageHeld", "JTD Retainage Held" },
      { "YTDRetainageHeld", "YTD Retainage Held" },
      { "QTDRetainageHeld", "QTD Retainage Held" },
      { "MTDRetainageHeld", "MTD Retainage Held" },
      { "LMRetainageHeld", "LM Retainage Held" },
      { "NMRetainageHeld", "NM Retainage Held" },
      { "JTDPayments", "JTD Payments" },
      { "YTDPayments", "YTD Payments" },
      { "QTDPayments", "QTD Payments" },
      { "MTDPayments", "MTD Payments" },
      { "LMPayments", "LM Payments" },
      { "NMPayments", "NM Payments" },
      { "JTDAdjustment", "JTD Adjustment" },
      { "YTDAdjustment", "YTD Adjustment" },
      { "QTDAdjustment", "QTD Adjustment" },
      { "MTDAdjustment", "MTD Adjustment" },
      { "LMAdjustment", "LM Adjustment" },
      { "NMAdjustment", "NM Adjustment" },
      { "BillingBalance", "Billing Balance" },
      { "LastDraw", "Last Draw" },
      { "OriginalEstimate", "Original Estimate" },
      { "PendingEstimateChanges", "Pending Estimate Changes" },
      { "JTDAprvdEstimateChgs", "JTD Aprvd Estimate Chgs" },
      { "TotalEstimate", "Total Estimate" },
      { "YTDAprvdEstimateChgs", "YTD Aprvd Estimate Chgs" },
      { "QTDAprvdEstimateChgs", "QTD Aprvd Estimate Chgs" },
      { "MTDAprvdEstimateChgs", "MTD Aprvd Estimate Chgs" },
      { "LMAprvdEstimateChgs", "LM Aprvd Estimate Chgs" },
      { "NMAprvdEstimateChgs", "NM Aprvd Estimate Chgs" },
      { "OriginalCommitment", "Original Commitment" },
      { "PendingCommitmentChangs", "Pending Commitment Changs" },
      { "ApprovedCommitmentChngs", "Approved Commitment Chngs" },
      { "RevisedCommitment", "Revised Commitment" },
      { "CommitmentInvoiced", "Commitment Invoiced" },
      { "JTDCost", "JTD Cost" },
      { "YTDCost", "YTD Cost" },
      { "QTDCost", "QTD Cost" },
      { "MTDCost", "MTD Cost" },
      { "LMCost", "LM Cost" },
      { "NMCost", "NM Cost" },
      { "WTDCost", "WTD Cost" },
      { "LWCost", "LW Cost" },
      { "TaxonJTDCost", "Tax on JTD Cost" },
      { "TaxonYTDCost", "Tax on YTD Cost" },
      { "TaxonQTDCost", "Tax on QTD Cost" },
      { "TaxonMTDCost", "Tax on MTD Cost" },
      { "TaxonLMCost", "Tax on LM Cost" },
      { "TaxonNMCost", "Tax on NM Cost" },
      { "TaxonWTDCost", "Tax on WTD Cost" },
      { "TaxonLWCost", "Tax on LW Cost" },
      { "JTDDollarsPaid", "JTD Dollars Paid" },
      { "YTDDollarsPaid", "YTD Dollars Paid" },
      { "QTDDollarsPaid", "QTD Dollars Paid" },
      { "MTDDollarsPaid", "MTD Dollars Paid" },
      { "LMDollarsPaid", "LM Dollars Paid" },
      { "NMDollarsPaid", "NM Dollars Paid" },
      { "WTDDollarsPaid", "WTD Dollars Paid" },
      { "LWDollarsPaid", "LW Dollars Paid" },
      { "TaxonJTDDollarsPaid", "Tax on JTD Dollars Paid" },
      { "TaxonYTDDollarsPaid", "Tax on YTD Dollars Paid" },
      { "TaxonQTDDollarsPaid", "Tax on QTD Dollars Paid" },
      { "TaxonMTDDollarsPaid", "Tax on MTD Dollars Paid" },
      { "TaxonLMDollarsPaid", "Tax on LM Dollars Paid" },
      { "TaxonNMDollarsPaid", "Tax on NM Dollars Paid" },
      { "TaxonWTDDollarsPd", "Tax on WTD Dollars Pd" },
      { "TaxonLWDollarsPaid", "Tax on LW Dollars Paid" },
      { "TotalTaxAmount", "Total Tax Amount" },
      { "TotalLaborEstimate", "Total Labor Estimate" },
      { "TotalLaborUnitsEst", "Total Labor Units Est" },
      { "TotalMaterialEstimate", "Total Material Estimate" },
      { "TotalSubcontractEst", "Total Subcontract Est" },
      { "TotalEquipmentEstimate", "Total Equipment Estimate" },
      { "TotalEquipmentUnitsEst", "Total Equipment Units Est" },
      { "TotalOverheadEstimate", "Total Overhead Estimate" },
      { "TotalOtherEstimate", "Total Other Estimate" },
      { "TotalLaborCommitment", "Total Labor Commitment" },
      { "TotalMaterialCommitment", "Total Material Commitment" },
      { "TotalSubCommitment", "Total Sub Commitment" },
      { "TotalEquipmentCommitmnt", "Total Equipment Commitmnt" },
      { "TotalOverheadCommitment", "Total Overhead Commitment" },
      { "TotalOtherCommitment", "Total Other Commitment" },
      { "CommitmentInvoicdLabr", "Commitment Invoicd - Labr" },
      { "CommitmentInvcedMatrl", "Commitment Invced - Matrl" },
      { "CommitmentInvoicedSub", "Commitment Invoiced - Sub" },
      { "CommitmentInvcdEqpmnt", "Commitment Invcd - Eqpmnt" },
      { "CommitmentInvcedOvrhd", "Commitment Invced - Ovrhd" },
      { "CommitmentInvoicdOthr", "Commitment Invoicd - Othr" },
      { "JTDLaborCost", "JTD Labor Cost" },
      { "JTDLaborUnits", "JTD Labor Units" },
      { "JTDMaterialCost", "JTD Material Cost" },
      { "JTDSubcontractCost", "JTD Subcontract Cost" },
      { "JTDEquipmentCost", "JTD Equipment Cost" },
      { "JTDEquipmentUnits", "JTD Equipment Units" },
      { "JTDOverheadCost", "JTD Overhead Cost" },
      { "JTDOtherCost", "JTD Other Cost" },
      { "MTDLaborCost", "MTD Labor Cost" },
      { "MTDLaborUnits", "MTD Labor Units" },
      { "MTDMaterialCost", "MTD Material Cost" },
      { "MTDSubcontractCost", "MTD Subcontract Cost" },
      { "MTDEquipmentCost", "MTD Equipment Cost" },
      { "MTDEquipmentUnits", "MTD Equipment Units" },
      { "MTDOverheadCost", "MTD Overhead Cost" },
      { "MTDOtherCost", "MTD Other Cost" },
      { "LMLaborCost", "LM Labor Cost" },
      { "LMLaborUnits", "LM Labor Units" },
      { "LMMaterialCost", "LM Material Cost" },
      { "LMSubcontractCost", "LM Subcontract Cost" },
      { "LMEquipmentCost", "LM Equipment Cost" },
      { "LMEquipmentUnits", "LM Equipment Units" },
      { "LMOverheadCost", "LM Overhead Cost" },
      { "LMOtherCost", "LM Other Cost" },
      { "NMLaborCost", "NM Labor Cost" },
      { "NMLaborUnits", "NM Labor Units" },
      { "NMMaterialCost", "NM Material Cost" },
      { "NMSubcontractCost", "NM Subcontract Cost" },
      { "NMEquipmentCost", "NM Equipment Cost" },
      { "NMEquipmentUnits", "NM Equipment Units" },
      { "NMOverheadCost", "NM Overhead Cost" },
      { "NMOtherCost", "NM Other Cost" },
      { "WTDLaborCost", "WTD Labor Cost" },
      { "WTDLaborUnits", "WTD Labor Units" },
      { "WTDEquipmentCost", "WTD Equipment Cost" },
      { "WTDEquipmentUnits", "WTD Equipment Units" },
      { "JTDLaborDollarsPaid", "JTD Labor Dollars Paid" },
      { "JTDMaterialDollarsPaid", "JTD Material Dollars Paid" },
      { "JTDSubDollarsPaid", "JTD Sub Dollars Paid" },
      { "JTDEquipmentDollarsPd", "JTD Equipment Dollars Pd" },
      { "JTDOverheadDollarsPaid", "JTD Overhead Dollars Paid" },
      { "JTDOtherDollarsPaid", "JTD Other Dollars Paid" },
      { "DateofLastReport", "Date of Last Report" },
      { "PercentComplete", "Percent Complete" },
      { "MscExtraAmt1", "Msc Extra Amt 1" },
      { "MscExtraAmt2", "Msc Extra Amt 2" },
      { "MscExtraAmt3", "Msc Extra Amt 3" },
      { "StoredMaterial", "Stored Material" },
      { "CostAtComp", "Cost At Comp" },
      { "CostToComp", "Cost To Comp" },
      { "LabHrsToComp", "Lab Hrs To Comp" },
      { "MscCCAmt5", "Msc CC Amt 5" },
      { "MscCCAmt6", "Msc CC Amt 6" },
      { "MscCatAmt1", "Msc Cat Amt 1" },
      { "MscCatAmt2", "Msc Cat Amt 2" },
      { "MscCatAmt3", "Msc Cat Amt 3" },
      { "MscCatAmt4", "Msc Cat Amt 4" },
      { "CustomTotal1Total", "Custom Total 1 Total" },
      { "CustomTotal2Total", "Custom Total 2 Total" },
      { "CustomTotal3Total", "Custom Total 3 Total" },
      { "CustomTotal4Total", "Custom Total 4 Total" },
      { "CustomTotal5Total", "Custom Total 5 Total" },
      { "CustomTotal6Total", "Custom Total 6 Total" },
      { "RowID", "Row ID" },
      { "RowVersion", "Row Version" }
    };

    /// <summary>
    /// Private struct containing instances of fields that serve as the underlying storage for the properties defined on this class.
    /// </summary>
    private struct JCMExtraData
    {
      /// <summary>
      /// The field names and types must stay in step with the properties above, because each
      /// property reads and writes the field of the same name. The field order carries no meaning
      /// that the shown code relies on.
      /// </summary>
      internal string Job;
      internal string Extra;
      internal string Description;
      internal string Address1;
      internal string Address2;
      internal string City;
      internal string State;
      internal string ZIPCode;
      internal short Status;
      internal bool ExemptfromFinanceCharg;
      internal short FinanceChargeType;
      internal double FinanceChargePercentage;
      internal double FinanceChargeFlatRate;
      internal DateTime? EstimatedStartDate;
      internal DateTime? EstimatedCompDate;
      internal DateTime? RevisedStartDate;
      internal DateTime? RevisedCompDate;
      internal DateTime? ActualStartDate;
      internal DateTime? ActualCompleteDate;
      internal DateTime? LastCostUpdate;
      internal string Contract;
      internal string Item;
      internal double OriginalContractAmount;
      internal double PotentialContractChangs;
      internal double SubmittedContractChangs;
      internal double VerbalOkayContrctChngs;
      internal double JTDAprvdContractChgs;
      internal double RevisedContractAmount;
      internal double YTDAprvdContractChgs;
      internal double QTDAprvdContractChgs;
      internal double MTDAprvdContractChgs;
      internal double LMAprvdContractChgs;
      internal double NMAprvdContractChgs;
      internal double JTDWorkBilled;
      internal double YTDWorkBilled;
      internal double QTDWorkBilled;
      internal double MTDWorkBilled;
      internal double LMWorkBilled;
      internal double NMWorkBilled;
      internal double JTDRetainageHeld;
      internal double YTDRetainageHeld;
      internal double QTDRetainageHeld;
      internal double MTDRetainageHeld;
      internal double LMRetainageHeld;
      internal double NMRetainageHeld;
      internal double JTDPayments;
      internal double YTDPayments;
      internal double QTDPayments;
      internal double MTDPayments;
      internal double LMPayments;
      internal double NMPayments;
      internal double JTDAdjustment;
      internal double YTDAdjustment;
      internal double QTDAdjustment;
      internal double MTDAdjustment;
      internal double LMAdjustment;
      internal double NMAdjustment;
      internal double BillingBalance;
      internal string LastDraw;
      internal double OriginalEstimate;
      internal double PendingEstimateChanges;
      internal double JTDAprvdEstimateChgs;
      internal double TotalEstimate;
      internal double YTDAprvdEstimateChgs;
      internal double QTDAprvdEstimateChgs;
      internal double MTDAprvdEstimateChgs;
      internal double LMAprvdEstimateChgs;
      internal double NMAprvdEstimateChgs;
      internal double OriginalCommitment;
      internal double PendingCommitmentChangs;
      internal double ApprovedCommitmentChngs;
      internal double RevisedCommitment;
      internal double CommitmentInvoiced;
      internal double JTDCost;
      internal double YTDCost;
      internal double QTDCost;
      internal double MTDCost;
      internal double LMCost;
      internal double NMCost;
      internal double WTDCost;
      internal double LWCost;
      internal double TaxonJTDCost;
      internal double TaxonYTDCost;
      internal double TaxonQTDCost;
      internal double TaxonMTDCost;
      internal double TaxonLMCost;
      internal double TaxonNMCost;
      internal double TaxonWTDCost;
      internal double TaxonLWCost;
      internal double JTDDollarsPaid;
      internal double YTDDollarsPaid;
      internal double QTDDollarsPaid;
      internal double MTDDollarsPaid;
      internal double LMDollarsPaid;
      internal double NMDollarsPaid;
      internal double WTDDollarsPaid;
      internal double LWDollarsPaid;
      internal double TaxonJTDDollarsPaid;
      internal double TaxonYTDDollarsPaid;
      internal double TaxonQTDDollarsPaid;
      internal double TaxonMTDDollarsPaid;
      internal double TaxonLMDollarsPaid;
      internal double TaxonNMDollarsPaid;
      internal double TaxonWTDDollarsPd;
      internal double TaxonLWDollarsPaid;
      internal double TotalTaxAmount;
      internal double TotalLaborEstimate;
      internal double TotalLaborUnitsEst;
      internal double TotalMaterialEstimate;
      internal double TotalSubcontractEst;
      internal double TotalEquipmentEstimate;
      internal double TotalEquipmentUnitsEst;
      internal double TotalOverheadEstimate;
      internal double TotalOtherEstimate;
      internal double TotalLaborCommitment;
      internal double TotalMaterialCommitment;
      internal double TotalSubCommitment;
      internal double TotalEquipmentCommitmnt;
      internal double TotalOverheadCommitment;
      internal double TotalOtherCommitment;
      internal double CommitmentInvoicdLabr;
      internal double CommitmentInvcedMatrl;
      internal double CommitmentInvoicedSub;
      internal double CommitmentInvcdEqpmnt;
      internal double CommitmentInvcedOvrhd;
      internal double CommitmentInvoicdOthr;
      internal double JTDLaborCost;
      internal double JTDLaborUnits;
      internal double JTDMaterialCost;
      internal double JTDSubcontractCost;
      internal double JTDEquipmentCost;
      internal double JTDEquipmentUnits;
      internal double JTDOverheadCost;
      internal double JTDOtherCost;
      internal double MTDLaborCost;
      internal double MTDLaborUnits;
      internal double MTDMaterialCost;
      internal double MTDSubcontractCost;
      internal double MTDEquipmentCost;
      internal double MTDEquipmentUnits;
      internal double MTDOverheadCost;
      internal double MTDOtherCost;
      internal double LMLaborCost;
      internal double LMLaborUnits;
      internal double LMMaterialCost;
      internal double LMSubcontractCost;
      internal double LMEquipmentCost;
      internal double LMEquipmentUnits;
      internal double LMOverheadCost;
      internal double LMOtherCost;
      internal double NMLaborCost;
      internal double NMLaborUnits;
      internal double NMMaterialCost;
      internal double NMSubcontractCost;
      internal double NMEquipmentCost;
      internal double NMEquipmentUnits;
      internal double NMOverheadCost;
      internal double NMOtherCost;
      internal double WTDLaborCost;
      internal double WTDLaborUnits;
      internal double WTDEquipmentCost;
      internal double WTDEquipmentUnits;
      internal double JTDLaborDollarsPaid;
      internal double JTDMaterialDollarsPaid;
      internal double JTDSubDollarsPaid;
      internal double JTDEquipmentDollarsPd;
      internal double JTDOverheadDollarsPaid;
      internal double JTDOtherDollarsPaid;
      internal DateTime? DateofLastReport;
      internal double PercentComplete;
      internal double MscExtraAmt1;
      internal double MscExtraAmt2;
      internal double MscExtraAmt3;
      internal double StoredMaterial;
      internal double CostAtComp;
      internal double CostToComp;
      internal double LabHrsToComp;
      internal double MscCCAmt5;
      internal double MscCCAmt6;
      internal double MscCatAmt1;
      internal double MscCatAmt2;
      internal double MscCatAmt3;
      internal double MscCatAmt4;
      internal double CustomTotal1Total;
      internal double CustomTotal2Total;
      internal double CustomTotal3Total;
      internal double CustomTotal4Total;
      internal double CustomTotal5Total;
      internal double CustomTotal6Total;
      internal string OperatorStamp;
      /// <summary>
      /// This is plain DateTime, unlike the nullable schedule dates, so it cannot hold "no value"
      /// and defaults to DateTime.MinValue.
      /// </summary>
      internal DateTime DateTimeStamp;
      internal string RowID;
      internal string RowVersion;
    }
  }
}
