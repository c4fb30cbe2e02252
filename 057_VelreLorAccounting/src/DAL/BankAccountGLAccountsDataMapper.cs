/*
 * Reads and writes the six named fields of an IBankAccountGLAccounts object, with "BANKACC" as the
 * only field of key 0. GetFields gives the names, SetField unboxes a value into the matching
 * property, and GetField boxes it back out. BeginLoadData and EndLoadData reach the object only
 * through INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
  public class BankAccountGLAccountsDataMapper : IDataMapper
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
      // This list puts "BMLTCSH" before "BGENCSH", the reverse of the switches below. The switches
      // match by name, so the order makes no difference to them.
      return new List<string> { "BANKACC", "BDESC", "BRECVLD", "BRCCASH", "BMLTCSH", "BGENCSH" };
    }

    /// <summary>
    /// Returns a list holding only "BANKACC" for key 0 and throws NotImplementedException for any
    /// other key.
    /// </summary>
    public IEnumerable<string> GetKeyFields(int keyNum)
    { 
      List<string> lstFlds = new List<string>();

      if (keyNum == 0)
        lstFlds.Add("BANKACC");
      else
        throw new NotImplementedException();
      return lstFlds;
    }

    /// <summary>
    /// "BRECVLD" and "BMLTCSH" need a boxed bool, and the other four fields need a string. A null
    /// value works for the strings but throws NullReferenceException for either flag.
    /// </summary>
    public void SetField(object dataObject, string fieldName, object value)
    {
      IBankAccountGLAccounts mo = dataObject as IBankAccountGLAccounts;

      if (mo != null)
      {
        switch (fieldName)
        {
          case "BANKACC":
            mo.BankAccount = (string)value;
            break;
          case "BDESC":
            mo.Description = (string)value;
            break;
          case "BRECVLD":
            mo.ValidReceivablesBankAcct = (bool)value;
            break;
          case "BRCCASH":
            mo.ReceivablesGLAccount = (string)value;
            break;
          case "BGENCSH":
            mo.GeneralGLAccount = (string)value;
            break;
          case "BMLTCSH":
            mo.MultipleCashAccounts = (bool)value;
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Returns null when the object lacks the interface or the name has no case.
    /// </summary>
    public object GetField(object dataObject, string fieldName)
    {
      IBankAccountGLAccounts mo = dataObject as IBankAccountGLAccounts;
      object fieldValue = null;

      if (mo != null)
      {
        switch (fieldName)
        {
          case "BANKACC":
            fieldValue = mo.BankAccount;
            break;
          case "BDESC":
            fieldValue = mo.Description;
            break;
          case "BRECVLD":
            fieldValue = mo.ValidReceivablesBankAcct;
            break;
          case "BRCCASH":
            fieldValue = mo.ReceivablesGLAccount;
            break;
          case "BGENCSH":
            fieldValue = mo.GeneralGLAccount;
            break;
          case "BMLTCSH":
            fieldValue = mo.MultipleCashAccounts;
            break;
          default:
            break;
        }
      }

      return fieldValue;
    }
  }
}
