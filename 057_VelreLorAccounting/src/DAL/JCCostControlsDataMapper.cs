/*
 * Copies job cost control settings in both directions between a record addressed by short field
 * codes and an object implementing IJCCostControls. GetFields lists the 27 codes handled. SetField
 * and GetField each switch on those same codes to write or read one property per call.
 * BeginLoadData and EndLoadData forward to the object's own methods only when it implements
 * INotifyLoadData. The mapper holds no fields of its own, so nothing carries over from one call to
 * the next.
 */
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;
using System.Collections.Generic;

namespace VelreLor.Accounting.DAL
{
  public class JCCostControlsDataMapper : IDataMapper
  {
    /// <summary>
    /// Objects that do not implement INotifyLoadData are passed over silently, so plain domain
    /// objects can be mapped too.
    /// </summary>
    public void BeginLoadData(object dataObject)
    {
      if  (dataObject is INotifyLoadData)
      {
        ((INotifyLoadData)dataObject).BeginLoadData();
      }
    }

    /// <summary>
    /// Uses the same type test as BeginLoadData; without INotifyLoadData the call does nothing.
    /// </summary>
    public void EndLoadData(object dataObject)
    {
      if (dataObject is INotifyLoadData)
      {
        ((INotifyLoadData)dataObject).EndLoadData();
      }
    }

    public IEnumerable<string> GetFields()
    {
      // A new list is built on every call, so a caller may change it without affecting later
      // calls. Every code listed has a matching case in both SetField and GetField.
      return new List<string>() { "CCATUSG", "PTLUNIT", "PTMUNIT", "PTSUNIT", "PTEUNIT", "PTBUNIT", "PTOUNIT", "CPROHIB", "PSUBDSN", "PSUBDT", "PPODSN", "PPODT", "PSCODSN", "PSCODT", "PPCODSN", "PPCODT", "PCODSN", "PCODT", "PAUTOCM", "PTRACKX", "CUSEK1", "CUSEK2", "CGLRETM", "CGLPRFX", "PBMETHD", "PBLEVEL", "CPERSIZ" };
    }

    /// <summary>
    /// No key is defined for these controls: every key number, including 0, throws
    /// NotSupportedException.
    /// </summary>
    public IEnumerable<string> GetKeyFields(int keyNum)
    {
      throw new System.NotSupportedException();
    }

    /// <summary>
    /// If dataObject is not an IJCCostControls, or fieldName matches no case, the call does
    /// nothing. The value must be boxed as exactly the type each case unboxes (short, bool or
    /// string); a boxed int for a short field, for example, throws InvalidCastException.
    /// </summary>
    public void SetField(object dataObject, string fieldName, object value)
    {
      var cc = dataObject as IJCCostControls;

      if (cc != null)
      {
        switch (fieldName)
        {
          case "CCATUSG":
            // Only a stored 2 keeps category usage 2; any other number, including 0 or
            // out-of-range values, becomes 1. Example: 3 is stored as JCCategoryUsage value 1.
            short categoryUsage = (short)value;
            cc.CategoryUsage = (JCCategoryUsage)((categoryUsage == 2) ? 2 : 1);
            break;
          case "PTLUNIT":
            cc.TrackLaborUnits = (bool)value;
            break;
          case "PTMUNIT":
            cc.TrackMaterialUnits = (bool)value;
            break;
          case "PTSUNIT":
            cc.TrackSubcontractUnits = (bool)value;
            break;
          case "PTEUNIT":
            cc.TrackEquipmentUnits = (bool)value;
            break;
          case "PTBUNIT":
            cc.TrackOverheadUnits = (bool)value;
            break;
          case "PTOUNIT":
            cc.TrackOtherUnits = (bool)value;
            break;
          case "CPROHIB":
            cc.ProhibitClosedJob = (bool)value;
            break;
          case "PSUBDSN":
            cc.SubcontractDesign = (string)value;
            break;
          case "PSUBDT":
            cc.SubcontractDesignType = (short)value;
            break;
          case "PPODSN":
            cc.PurchaseOrderDesign = (string)value;
            break;
          case "PPODT":
            cc.PurchaseOrderDesignType = (short)value;
            break;
          case "PSCODSN":
            cc.SubcontractCommitmentCODesign = (string)value;
            break;
          case "PSCODT":
            cc.SubcontractCommitmentCODesignType = (short)value;
            break;
          case "PPCODSN":
            cc.PurchaseOrderCommitmentCODesign = (string)value;
            break;
          case "PPCODT":
            cc.PurchaseOrderCommitmentCODesignType = (short)value;
            break;
          case "PCODSN":
            cc.ChangeOrderDesign = (string)value;
            break;
          case "PCODT":
            cc.ChangeOrderDesignType = (short)value;
            break;
          case "PAUTOCM":
            cc.AutoCommit = (bool)value;
            break;
          case "PTRACKX":
            // Enum fields are unboxed as short and then converted to the enum. No check is made
            // that the number is a defined member, so an undefined 9 is stored as is.
            cc.TrackExtras = (TrackingExtras)(short)value;
            break;
          case "CUSEK1":
            cc.UseAlternateKey1 = (bool)value;
            break;
          case "CUSEK2":
            cc.UseAlternateKey2 = (bool)value;
            break;
          case "CGLRETM":
            cc.GLRetrievalMethod = (GLRetrievalMethod)(short)value;
            break;
          case "CGLPRFX":
            cc.GLUsePrefix = (bool)value;
            break;
          case "PBMETHD":
            cc.BillingMethod = (BillingMethods)(short)value;
            break;
          case "PBLEVEL":
            cc.BillingLevel = (BillingLevels)(short)value;
            break;
          case "CPERSIZ":
            cc.PeriodSize = (PeriodSizes)(short)value;
            break;
        }
      }
    }

    /// <summary>
    /// Returns null when dataObject is not an IJCCostControls or fieldName matches no case. Value
    /// properties come back boxed, and enum-typed properties such as CategoryUsage come back as the
    /// enum rather than as the short that SetField takes.
    /// </summary>
    public object GetField(object dataObject, string fieldName)
    {
      var cc = dataObject as IJCCostControls;
      object result = null;

      if (cc != null)
      {
        switch (fieldName)
        {
          case "CCATUSG":
            result = cc.CategoryUsage;
            break;
          case "PTLUNIT":
            result = cc.TrackLaborUnits;
            break;
          case "PTMUNIT":
            result = cc.TrackMaterialUnits;
            break;
          case "PTSUNIT":
            result = cc.TrackSubcontractUnits;
            break;
          case "PTEUNIT":
            result = cc.TrackEquipmentUnits;
            break;
          case "PTBUNIT":
            result = cc.TrackOverheadUnits;
            break;
          case "PTOUNIT":
            result = cc.TrackOtherUnits;
            break;
          case "CPROHIB":
            result = cc.ProhibitClosedJob;
            break;
          case "PSUBDSN":
            result = cc.SubcontractDesign;
            break;
          case "PSUBDT":
            result = cc.SubcontractDesignType;
            break;
          case "PPODSN":
            result = cc.PurchaseOrderDesign;
            break;
          case "PPODT":
            result = cc.PurchaseOrderDesignType;
            break;
          case "PSCODSN":
            result = cc.SubcontractCommitmentCODesign;
            break;
          case "PSCODT":
            result = cc.SubcontractCommitmentCODesignType;
            break;
          case "PPCODSN":
            result = cc.PurchaseOrderCommitmentCODesign;
            break;
          case "PPCODT":
            result = cc.PurchaseOrderCommitmentCODesignType;
            break;
          case "PCODSN":
            result = cc.ChangeOrderDesign;
            break;
          case "PCODT":
            result = cc.ChangeOrderDesignType;
            break;
          case "PAUTOCM":
            result = cc.AutoCommit;
            break;
          case "PTRACKX":
            result = cc.TrackExtras;
            break;
          case "CUSEK1":
            result = cc.UseAlternateKey1;
            break;
          case "CUSEK2":
            result = cc.UseAlternateKey2;
            break;
          case "CGLRETM":
            result = cc.GLRetrievalMethod;
            break;
          case "CGLPRFX":
            result = cc.GLUsePrefix;
            break;
          case "PBMETHD":
            result = cc.BillingMethod;
            break;
          case "PBLEVEL":
            result = cc.BillingLevel;
            break;
          case "CPERSIZ":
            result = cc.PeriodSize;
            break;
        }
      }

      return result;
    }
  }
}
