/*
 * Converts between the six named fields of a vendor record and an IAPVendor object, and names
 * "VENDOR" as the only field of key 0. SetField and GetField switch on the same names that
 * GetFields returns. Load notifications go to the object only when it implements INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
  public class APVendorDataMapper : IDataMapper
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
      return new List<string> { "VENDOR", "VNAME", "VCEML1", "VCEML2", "VTYPE", "VCOMPID" };
    }

    /// <summary>
    /// Key 0 gives a one-element list holding "VENDOR". Any other key number, including a negative
    /// one, throws NotImplementedException before the list is returned.
    /// </summary>
    public IEnumerable<string> GetKeyFields(int keyNum)
    { 
      List<string> lstFlds = new List<string>();

      if (keyNum == 0)
        lstFlds.Add("VENDOR");
      else
        throw new NotImplementedException();
      return lstFlds;
    }

    /// <summary>
    /// Only "VTYPE" unboxes to a short; every other field is a string. The string fields therefore
    /// accept null, while a null or a boxed int for "VTYPE" throws.
    /// </summary>
    public void SetField(object dataObject, string fieldName, object value)
    {
      IAPVendor mo = dataObject as IAPVendor;

      if (mo != null)
      {
        switch (fieldName)
        {
          case "VENDOR":
            mo.Vendor = (string)value;
            break;
          case "VNAME":
            mo.Name = (string)value;
            break;
          case "VCEML1":
            mo.Contact1Email = (string)value;
            break;
          case "VCEML2":
            mo.Contact2Email = (string)value;
            break;
          case "VTYPE":
            mo.Type = (short)value;
            break;
          case "VCOMPID":
            mo.ABCompanyID = (string)value;
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Returns null for an unknown name, for an object that is not an IAPVendor, or for a string
    /// property that holds null.
    /// </summary>
    public object GetField(object dataObject, string fieldName)
    {
      IAPVendor mo = dataObject as IAPVendor;
      object fieldValue = null;

      if (mo != null)
      {
        switch (fieldName)
        {
          case "VENDOR":
            fieldValue = mo.Vendor;
            break;
          case "VNAME":
            fieldValue = mo.Name;
            break;
          case "VCEML1":
            fieldValue = mo.Contact1Email;
            break;
          case "VCEML2":
            fieldValue = mo.Contact2Email;
            break;
          case "VTYPE":
            fieldValue = mo.Type;
            break;
          case "VCOMPID":
            fieldValue = mo.ABCompanyID;
            break;
          default:
            break;
        }
      }

      return fieldValue;
    }
  }
}
