/*
 * Copies values both ways between named storage fields and the properties of an
 * IAPComplianceSettings object. GetFields lists 24 field names, and SetField and GetField each
 * switch on exactly those names, so adding a field means changing all three methods. BeginLoadData
 * and EndLoadData are passed on to the object only when it implements INotifyLoadData. An object
 * that is not an IAPComplianceSettings is left unchanged by SetField and gives null from GetField.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
  public class APComplianceSettingsDataMapper : IDataMapper
  {
    /// <summary>
    /// The as-cast gives null both for a null argument and for an object without INotifyLoadData,
    /// so in those cases the call does nothing.
    /// </summary>
    public void BeginLoadData(object dataObject)
    {
      INotifyLoadData ndo = dataObject as INotifyLoadData;

      if (ndo != null)
      {
        ndo.BeginLoadData();
      }
    }

    /// <summary>
    /// Uses the same null-safe forwarding as BeginLoadData, so a non-notifying object gets neither
    /// call.
    /// </summary>
    public void EndLoadData(object dataObject)
    {
      INotifyLoadData ndo = dataObject as INotifyLoadData;

      if (ndo != null)
      {
        ndo.EndLoadData();
      }
    }

    /// <summary>
    /// A new list is built on each call, so a caller can change the result without affecting later
    /// calls.
    /// </summary>
    public IEnumerable<string> GetFields()
    {
      return new List<string> { "SCCRCDT", "SCLWORV", "SCLWGC", "SCLWFC", "SCLWCTD", "SCLWGU", "SCLWFU", "SCLWUTD", "SCLWCPF", "SCLWCFF", "SCLWUPF", "SCLWUFF", "SCLWPIW", "SCLWSPW", "SCLWPYE", "SCCRPIW", "SCCRSPW", "SCCRPYE", "SCINPIW", "SCINSPW", "SCINPYE", "SCMCPIW", "SCMCSPW", "SCMCPYE" };
    }

    public IEnumerable<string> GetKeyFields(int keyNum)
    { 
      List<string> lstFlds = new List<string>();

      throw new NotImplementedException();
    }

    /// <summary>
    /// Each value is unboxed with a direct cast, so its runtime type must match the property
    /// exactly. For example, a boxed short 5 for "SCCRCDT" sets CRComplianceCutoffDate to 5, but a
    /// boxed int 5 throws InvalidCastException. A null value throws NullReferenceException for the
    /// short and bool properties, while the four string format properties accept null.
    /// </summary>
    public void SetField(object dataObject, string fieldName, object value)
    {
      IAPComplianceSettings mo = dataObject as IAPComplianceSettings;

      if (mo != null)
      {
        // Names are matched by exact, case-sensitive string comparison, so "sccrcdt" or any
        // unknown name falls to default and changes nothing.
        switch (fieldName)
        {
          case "SCCRCDT":
            mo.CRComplianceCutoffDate = (short)value;
            break;
          case "SCLWORV":
            mo.OverrideVendorLW = (bool)value;
            break;
          case "SCLWGC":
            mo.GenerateCondLW = (short)value;
            break;
          case "SCLWFC":
            mo.FinalCondLWAmt = (short)value;
            break;
          case "SCLWCTD":
            mo.ConditionalLWThruDate = (short)value;
            break;
          case "SCLWGU":
            mo.GenerateUncondLW = (short)value;
            break;
          case "SCLWFU":
            mo.FinalUncondLWAmt = (short)value;
            break;
          case "SCLWUTD":
            mo.UncondLWThruDate = (short)value;
            break;
          case "SCLWCPF":
            mo.ConditionalPartialFormat = (string)value;
            break;
          case "SCLWCFF":
            mo.ConditionalFinalFormat = (string)value;
            break;
          case "SCLWUPF":
            mo.UnconditionalPartialFormat = (string)value;
            break;
          case "SCLWUFF":
            mo.UnconditionalFinalFormat = (string)value;
            break;
          case "SCLWPIW":
            mo.WarnLWAtInvoiceEntry = (bool)value;
            break;
          case "SCLWSPW":
            mo.WarnLWAtSelectToPay = (bool)value;
            break;
          case "SCLWPYE":
            mo.ErrorLWAtPayment = (bool)value;
            break;
          case "SCCRPIW":
            mo.WarnCRAtInvoiceEntry = (bool)value;
            break;
          case "SCCRSPW":
            mo.WarnCRAtSelectToPay = (bool)value;
            break;
          case "SCCRPYE":
            mo.ErrorCRAtPayment = (bool)value;
            break;
          case "SCINPIW":
            mo.WarnInsAtInvoiceEntry = (bool)value;
            break;
          case "SCINSPW":
            mo.WarnInsAtSelectToPay = (bool)value;
            break;
          case "SCINPYE":
            mo.ErrorInsAtPayment = (bool)value;
            break;
          case "SCMCPIW":
            mo.WarnMiscAtInvoiceEntry = (bool)value;
            break;
          case "SCMCSPW":
            mo.WarnMiscAtSelectToPay = (bool)value;
            break;
          case "SCMCPYE":
            mo.ErrorMiscAtPayment = (bool)value;
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Returns the property boxed in the same type that SetField expects for that name, so a value
    /// read here can be passed back to SetField unchanged. Null comes back for an unknown name, for
    /// a non-IAPComplianceSettings object, or for a string property that holds null, so a null
    /// result alone does not tell these cases apart.
    /// </summary>
    public object GetField(object dataObject, string fieldName)
    {
      IAPComplianceSettings mo = dataObject as IAPComplianceSettings;
      object fieldValue = null;

      if (mo != null)
      {
        switch (fieldName)
        {
          case "SCCRCDT":
            fieldValue = mo.CRComplianceCutoffDate;
            break;
          case "SCLWORV":
            fieldValue = mo.OverrideVendorLW;
            break;
          case "SCLWGC":
            fieldValue = mo.GenerateCondLW;
            break;
          case "SCLWFC":
            fieldValue = mo.FinalCondLWAmt;
            break;
          case "SCLWCTD":
            fieldValue = mo.ConditionalLWThruDate;
            break;
          case "SCLWGU":
            fieldValue = mo.GenerateUncondLW;
            break;
          case "SCLWFU":
            fieldValue = mo.FinalUncondLWAmt;
            break;
          case "SCLWUTD":
            fieldValue = mo.UncondLWThruDate;
            break;
          case "SCLWCPF":
            fieldValue = mo.ConditionalPartialFormat;
            break;
          case "SCLWCFF":
            fieldValue = mo.ConditionalFinalFormat;
            break;
          case "SCLWUPF":
            fieldValue = mo.UnconditionalPartialFormat;
            break;
          case "SCLWUFF":
            fieldValue = mo.UnconditionalFinalFormat;
            break;
          case "SCLWPIW":
            fieldValue = mo.WarnLWAtInvoiceEntry;
            break;
          case "SCLWSPW":
            fieldValue = mo.WarnLWAtSelectToPay;
            break;
          case "SCLWPYE":
            fieldValue = mo.ErrorLWAtPayment;
            break;
          case "SCCRPIW":
            fieldValue = mo.WarnCRAtInvoiceEntry;
            break;
          case "SCCRSPW":
            fieldValue = mo.WarnCRAtSelectToPay;
            break;
          case "SCCRPYE":
            fieldValue = mo.ErrorCRAtPayment;
            break;
          case "SCINPIW":
            fieldValue = mo.WarnInsAtInvoiceEntry;
            break;
          case "SCINSPW":
            fieldValue = mo.WarnInsAtSelectToPay;
            break;
          case "SCINPYE":
            fieldValue = mo.ErrorInsAtPayment;
            break;
          case "SCMCPIW":
            fieldValue = mo.WarnMiscAtInvoiceEntry;
            break;
          case "SCMCSPW":
            fieldValue = mo.WarnMiscAtSelectToPay;
            break;
          case "SCMCPYE":
            fieldValue = mo.ErrorMiscAtPayment;
            break;
          default:
            break;
        }
      }

      return fieldValue;
    }
  }
}
