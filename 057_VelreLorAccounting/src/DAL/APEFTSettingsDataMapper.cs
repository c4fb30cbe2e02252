/*
 * Maps ten named fields onto an IAPEFTSettings object. SetField writes one property per name,
 * GetField reads it back boxed, and GetFields lists the names that both switches accept. The
 * load-notification pair reaches the object only if it implements INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
  public class APEFTSettingsDataMapper : IDataMapper
  {
    /// <summary>
    /// Does nothing for null or for an object that does not implement INotifyLoadData.
    /// </summary>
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
      return new List<string> { "DDCORIG", "DDCDDC", "DDCRII", "DDCRBR", "DDCRACC", "DDCSII", "DDCSBR", "DDCSACC", "DDCOHR", "DDCITR" };
    }

    public IEnumerable<string> GetKeyFields(int keyNum)
    { 
      List<string> lstFlds = new List<string>();

      throw new NotImplementedException();
    }

    /// <summary>
    /// Each numeric case unboxes to its own type (uint, ushort or byte), so the boxed value must
    /// already have that exact type. For example, "DDCRII" needs a boxed ushort, and a boxed int of
    /// the same value throws InvalidCastException instead of being converted.
    /// </summary>
    public void SetField(object dataObject, string fieldName, object value)
    {
      IAPEFTSettings mo = dataObject as IAPEFTSettings;

      if (mo != null)
      {
        // A name that differs only in letter case matches no case and leaves the object unchanged.
        switch (fieldName)
        {
          case "DDCORIG":
            mo.OriginatorsID = (string)value;
            break;
          case "DDCDDC":
            mo.DestinationDataCentre = (uint)value;
            break;
          case "DDCRII":
            mo.ReturnsInstitutionID = (ushort)value;
            break;
          case "DDCRBR":
            mo.ReturnsBranchRoutingNumber = (uint)value;
            break;
          case "DDCRACC":
            mo.ReturnsAccountNumber = (string)value;
            break;
          case "DDCSII":
            mo.SettlementInstitutionID = (ushort)value;
            break;
          case "DDCSBR":
            mo.SettlementBranchRoutingNumber = (uint)value;
            break;
          case "DDCSACC":
            mo.SettlementAccountNumber = (byte)value;
            break;
          case "DDCOHR":
            mo.IncludeOptionalHardReturn = (bool)value;
            break;
          case "DDCITR":
            mo.IncludeItemTrace = (bool)value;
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Each property comes back boxed in the type that SetField expects for the same name, so a
    /// round trip through GetField and SetField keeps the type. A null result means the name is
    /// unknown, the object is not an IAPEFTSettings, or a string property is null.
    /// </summary>
    public object GetField(object dataObject, string fieldName)
    {
      IAPEFTSettings mo = dataObject as IAPEFTSettings;
      object fieldValue = null;

      if (mo != null)
      {
        switch (fieldName)
        {
          case "DDCORIG":
            fieldValue = mo.OriginatorsID;
            break;
          case "DDCDDC":
            fieldValue = mo.DestinationDataCentre;
            break;
          case "DDCRII":
            fieldValue = mo.ReturnsInstitutionID;
            break;
          case "DDCRBR":
            fieldValue = mo.ReturnsBranchRoutingNumber;
            break;
          case "DDCRACC":
            fieldValue = mo.ReturnsAccountNumber;
            break;
          case "DDCSII":
            fieldValue = mo.SettlementInstitutionID;
            break;
          case "DDCSBR":
            fieldValue = mo.SettlementBranchRoutingNumber;
            break;
          case "DDCSACC":
            fieldValue = mo.SettlementAccountNumber;
            break;
          case "DDCOHR":
            fieldValue = mo.IncludeOptionalHardReturn;
            break;
          case "DDCITR":
            fieldValue = mo.IncludeItemTrace;
            break;
          default:
            break;
        }
      }

      return fieldValue;
    }
  }
}
