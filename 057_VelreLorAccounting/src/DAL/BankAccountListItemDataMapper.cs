/*
 * Maps seven fields between storage and an IBankAccountListItem: the account key, its description
 * and five bool flags. "BANKACC" is the only field of key 0. SetField and GetField switch on the
 * names that GetFields returns, and the load-begin and load-end calls pass through to objects that
 * implement INotifyLoadData.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace VelreLor.Accounting.DAL
{
  public class BankAccountListItemDataMapper : IDataMapper
  {
    /// <summary>
    /// Does nothing unless the object implements INotifyLoadData.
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
      return new List<string> { "BANKACC", "BDESC", "BPRVALD", "BRECVLD", "BAPVALD", "BPMVALD", "BRMVALD" };
    }

    /// <summary>
    /// Key 0 gives a single-entry list, and any other key number throws NotImplementedException.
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
    /// All five flags unbox to bool, so a boxed int 1 or the string "true" throws
    /// InvalidCastException. Null is accepted only for "BANKACC" and "BDESC".
    /// </summary>
    public void SetField(object dataObject, string fieldName, object value)
    {
      IBankAccountListItem mo = dataObject as IBankAccountListItem;

      if (mo != null)
      {
        // The case-sensitive match means an unknown name leaves every property as it was.
        switch (fieldName)
        {
          case "BANKACC":
            mo.BankAccount = (string)value;
            break;
          case "BDESC":
            mo.Description = (string)value;
            break;
          case "BPRVALD":
            mo.ValidPRBankAccount = (bool)value;
            break;
          case "BRECVLD":
            mo.ValidRcvblsBankAcct = (bool)value;
            break;
          case "BAPVALD":
            mo.ValidAPBankAccount = (bool)value;
            break;
          case "BPMVALD":
            mo.ValidPMBankAccount = (bool)value;
            break;
          case "BRMVALD":
            mo.ValidRMBankAccount = (bool)value;
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Each flag comes back as a boxed bool, so a caller must unbox it with (bool) before testing
    /// it. A null result means an unknown name, an object that is not an IBankAccountListItem, or a
    /// null string property.
    /// </summary>
    public object GetField(object dataObject, string fieldName)
    {
      IBankAccountListItem mo = dataObject as IBankAccountListItem;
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
          case "BPRVALD":
            fieldValue = mo.ValidPRBankAccount;
            break;
          case "BRECVLD":
            fieldValue = mo.ValidRcvblsBankAcct;
            break;
          case "BAPVALD":
            fieldValue = mo.ValidAPBankAccount;
            break;
          case "BPMVALD":
            fieldValue = mo.ValidPMBankAccount;
            break;
          case "BRMVALD":
            fieldValue = mo.ValidRMBankAccount;
            break;
          default:
            break;
        }
      }

      return fieldValue;
    }
  }
}
