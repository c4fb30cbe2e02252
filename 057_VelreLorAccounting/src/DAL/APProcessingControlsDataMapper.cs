/*
 * Transfers seven named fields between storage and an IAPProcessingControls object. GetFields
 * supplies the names, SetField assigns the matching property from a boxed value, and GetField
 * returns it boxed. Objects that implement INotifyLoadData are told when loading begins and ends.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
  public class APProcessingControlsDataMapper : IDataMapper
  {
    public void BeginLoadData(object dataObject)
    {
      INotifyLoadData ndo = dataObject as INotifyLoadData;

      if (ndo != null)
      {
        ndo.BeginLoadData();
      }
    }

    public void EndLoadData(object dataObject)
    {
      INotifyLoadData ndo = dataObject as INotifyLoadData;

      if (ndo != null)
      {
        ndo.EndLoadData();
      }
    }

    public IEnumerable<string> GetFields()
    {
      return new List<string> { "LASTRUN", "LASTBAT", "LASTPMT", "LASTCID", "LASTLW", "LASTVMC", "LASTEPR" };
    }

    public IEnumerable<string> GetKeyFields(int keyNum)
    { 
      List<string> lstFlds = new List<string>();

      throw new NotImplementedException();
    }

    /// <summary>
    /// The type differs by field: "LASTRUN" unboxes to uint, the four ID fields to double, and
    /// "LASTBAT" and "LASTEPR" to string. A value of another boxed type, such as an int 7 for
    /// "LASTPMT", throws InvalidCastException rather than being converted.
    /// </summary>
    public void SetField(object dataObject, string fieldName, object value)
    {
      IAPProcessingControls mo = dataObject as IAPProcessingControls;

      if (mo != null)
      {
        // An unknown or differently cased name matches no case, so the call does nothing and
        // reports no error.
        switch (fieldName)
        {
          case "LASTRUN":
            mo.LastRun = (uint)value;
            break;
          case "LASTBAT":
            mo.LastBatch = (string)value;
            break;
          case "LASTPMT":
            mo.LastPaymentID = (double)value;
            break;
          case "LASTCID":
            mo.LastCreditCardID = (double)value;
            break;
          case "LASTLW":
            mo.LastLienWaiverID = (double)value;
            break;
          case "LASTVMC":
            mo.LastVendorMiscID = (double)value;
            break;
          case "LASTEPR":
            mo.LastElectronicPmtRef = (string)value;
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// "LASTRUN" comes back as a boxed uint and the ID fields as boxed doubles, so a caller
    /// comparing them to a boxed int with Equals gets false. Null is returned for an unknown name
    /// or for an object without the interface.
    /// </summary>
    public object GetField(object dataObject, string fieldName)
    {
      IAPProcessingControls mo = dataObject as IAPProcessingControls;
      object fieldValue = null;

      if (mo != null)
      {
        switch (fieldName)
        {
          case "LASTRUN":
            fieldValue = mo.LastRun;
            break;
          case "LASTBAT":
            fieldValue = mo.LastBatch;
            break;
          case "LASTPMT":
            fieldValue = mo.LastPaymentID;
            break;
          case "LASTCID":
            fieldValue = mo.LastCreditCardID;
            break;
          case "LASTLW":
            fieldValue = mo.LastLienWaiverID;
            break;
          case "LASTVMC":
            fieldValue = mo.LastVendorMiscID;
            break;
          case "LASTEPR":
            fieldValue = mo.LastElectronicPmtRef;
            break;
          default:
            break;
        }
      }

      return fieldValue;
    }
  }
}
