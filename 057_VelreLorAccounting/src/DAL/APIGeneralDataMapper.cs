/*
 * Maps the single field "LASTQR" to the LastInvLWQuickReceive property of an IAPIGeneral object.
 * SetField writes the property, GetField reads it, and load notifications pass through to objects
 * that implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
  public class APIGeneralDataMapper : IDataMapper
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
      return new List<string> { "LASTQR" };
    }

    public IEnumerable<string> GetKeyFields(int keyNum)
    { 
      List<string> lstFlds = new List<string>();

      throw new NotImplementedException();
    }

    /// <summary>
    /// The value must be a boxed double, so a boxed int or decimal throws InvalidCastException and
    /// null throws NullReferenceException. Any name other than "LASTQR" is ignored.
    /// </summary>
    public void SetField(object dataObject, string fieldName, object value)
    {
      IAPIGeneral mo = dataObject as IAPIGeneral;

      if (mo != null)
      {
        switch (fieldName)
        {
          case "LASTQR":
            mo.LastInvLWQuickReceive = (double)value;
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Returns the double as a boxed object, or null for any other name or for an object that is
    /// not an IAPIGeneral.
    /// </summary>
    public object GetField(object dataObject, string fieldName)
    {
      IAPIGeneral mo = dataObject as IAPIGeneral;
      object fieldValue = null;

      if (mo != null)
      {
        switch (fieldName)
        {
          case "LASTQR":
            fieldValue = mo.LastInvLWQuickReceive;
            break;
          default:
            break;
        }
      }

      return fieldValue;
    }
  }
}
