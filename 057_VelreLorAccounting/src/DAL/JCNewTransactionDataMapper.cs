/*
 * Maps a job cost transaction between a record addressed by short field codes and an object
 * implementing IJCNewTransaction. GetFields names the 27 codes, and GetKeyFields gives the code
 * lists for the two supported keys. SetField and GetField switch on the same codes to write or
 * read one property each. TDSTAMP and TTSTAMP share the single DateTimeStamp property, so SetField
 * merges the date from one and the time from the other into it. The mapper holds no state of its
 * own.
 */
using Sage.Data.CRE;
using VelreLor.Accounting.Domain;
using System;
using System.Collections.Generic;

namespace VelreLor.Accounting.DAL
{
  public class JCNewTransactionDataMapper : IDataMapper
  {
    /// <summary>
    /// Forwards only when the object implements INotifyLoadData; otherwise the call does nothing.
    /// </summary>
    public void BeginLoadData(object dataObject)
    {
      if (dataObject is INotifyLoadData)
      {
        ((INotifyLoadData)dataObject).BeginLoadData();
      }
    }

    public void EndLoadData(object dataObject)
    {
      if (dataObject is INotifyLoadData)
      {
        ((INotifyLoadData)dataObject).EndLoadData();
      }
    }

    public IEnumerable<string> GetFields()
    {
      return new List<string>() { "TJOB", "TEXTRA", "TPHASE", "TCAT", "TRANTYP", "TRUN", "TSEQ", "TRANDAT", "TACTDAT", "TDESC", "TUNITS", "TUNTCST", "TAMOUNT", "TVENDOR", "TINV", "TDSEQ", "TCCTYPE", "TSUB", "TSITEM", "TCO", "TSUBCO", "TPMTID", "TPTYPE", "TBANK", "TCHECK", "TDSTAMP", "TTSTAMP" };
    }

    /// <summary>
    /// Returns the codes that make up a key, in order. Key 0 has seven parts, from TJOB to TSEQ,
    /// and key 4 has TSUB, TSITEM and TRANTYP. Every other number, including 1 to 3, throws
    /// NotSupportedException.
    /// </summary>
    public IEnumerable<string> GetKeyFields(int keyNum)
    {
      var result = new List<string>();
      switch (keyNum)
      {
        case 0:
          result.Add("TJOB");
          result.Add("TEXTRA");
          result.Add("TPHASE");
          result.Add("TCAT");
          result.Add("TRANTYP");
          result.Add("TRUN");
          result.Add("TSEQ");
          break;
        case 4:
          result.Add("TSUB");
          result.Add("TSITEM");
          result.Add("TRANTYP");
          break;
        default:
          throw new System.NotSupportedException();
      }
      return result;
    }

    /// <summary>
    /// Ignores objects that are not IJCNewTransaction and codes with no case. Each value must be
    /// boxed as exactly the type unboxed: uint for TRUN, TSEQ and TCHECK, ushort for TDSEQ and
    /// TSITEM, and double for TUNITS, TUNTCST, TAMOUNT and TPMTID. The other codes take short or
    /// string. Any other boxed type throws InvalidCastException.
    /// </summary>
    public void SetField(object dataObject, string fieldName, object value)
    {
      var nt = dataObject as IJCNewTransaction;

      if (nt != null )
      {
        switch (fieldName)
        {
          case "TJOB":
            nt.Job = (string)value;
            break;
          case "TEXTRA":
            nt.Extra = (string)value;
            break;
          case "TPHASE":
            nt.CostCode = (string)value;
            break;
          case "TCAT":
            nt.Category = (string)value;
            break;
          case "TRANTYP":
            nt.TransactionType = (short)value;
            break;
          case "TRUN":
            nt.Run = (uint)value;
            break;
          case "TSEQ":
            nt.Sequence = (uint)value;
            break;
          case "TRANDAT":
            // A DBNull value clears the date to null; any other value is unboxed into DateTime?,
            // which accepts a boxed DateTime.
            if (value.GetType() == typeof(DBNull))
            {
              nt.TransactionDate = null;
            }
            else
            {
              nt.TransactionDate = (DateTime?)value;
            }
            break;
          case "TACTDAT":
            if (value.GetType() == typeof(DBNull))
            {
              nt.AccountingDate = null;
            }
            else
            {
              nt.AccountingDate = (DateTime?)value;
            }
            break;
          case "TDESC":
            nt.Description = (string)value;
            break;
          case "TUNITS":
            nt.Units = (double)value;
            break;
          case "TUNTCST":
            nt.UnitCost = (double)value;
            break;
          case "TAMOUNT":
            nt.Amount = (double)value;
            break;
          case "TVENDOR":
            nt.Vendor = (string)value;
            break;
          case "TINV":
            nt.Invoice = (string)value;
            break;
          case "TDSEQ":
            nt.DistSequence = (ushort)value;
            break;
          case "TCCTYPE":
            nt.CommitmentType = (short)value;
            break;
          case "TSUB":
            nt.Commitment = (string)value;
            break;
          case "TSITEM":
            nt.CommitmentLineItem = (ushort)value;
            break;
          case "TCO":
            nt.ChangeOrder = (string)value;
            break;
          case "TSUBCO":
            nt.CommitmentCO = (string)value;
            break;
          case "TPMTID":
            nt.APPaymentID = (double)value;
            break;
          case "TPTYPE":
            nt.PaymentType = (short)value;
            break;
          case "TBANK":
            nt.BankAccount = (string)value;
            break;
          case "TCHECK":
            nt.Check = (uint)value;
            break;
          case "TDSTAMP":
            // Keeps the hour, minute and second already in DateTimeStamp and replaces only the
            // date, so TDSTAMP and TTSTAMP can be set in either order. Milliseconds are dropped
            // and the result has DateTimeKind.Unspecified, because this constructor takes no
            // sub-second part or kind.
            DateTime dateStamp = (DateTime)value;
            nt.DateTimeStamp = new DateTime(dateStamp.Year, dateStamp.Month, dateStamp.Day, nt.DateTimeStamp.Hour, nt.DateTimeStamp.Minute, nt.DateTimeStamp.Second);
            break;
          case "TTSTAMP":
            // Mirrors TDSTAMP: keeps the current date and takes only the time. Example: a stamp at
            // 08:00:00 given a value whose time is 14:05:09 becomes 14:05:09 on the same day.
            DateTime timeStamp = (DateTime)value;
            nt.DateTimeStamp = new DateTime(nt.DateTimeStamp.Year, nt.DateTimeStamp.Month, nt.DateTimeStamp.Day, timeStamp.Hour, timeStamp.Minute, timeStamp.Second);
            break;
        }
      }
    }

    /// <summary>
    /// Returns null for objects that are not IJCNewTransaction and for unknown codes. TRANDAT and
    /// TACTDAT also yield null, not DBNull, when the date is unset, since a null DateTime? boxes to
    /// null.
    /// </summary>
    public object GetField(object dataObject, string fieldName)
    {
      var nt = dataObject as IJCNewTransaction;
      object result = null;

      if (nt != null)
      {
        switch (fieldName)
        {
          case "TJOB":
            result = nt.Job;
            break;
          case "TEXTRA":
            result = nt.Extra;
            break;
          case "TPHASE":
            result = nt.CostCode;
            break;
          case "TCAT":
            result = nt.Category;
            break;
          case "TRANTYP":
            result = nt.TransactionType;
            break;
          case "TRUN":
            result = nt.Run;
            break;
          case "TSEQ":
            result = nt.Sequence;
            break;
          case "TRANDAT":
            result = nt.TransactionDate;
            break;
          case "TACTDAT":
            result = nt.AccountingDate;
            break;
          case "TDESC":
            result = nt.Description;
            break;
          case "TUNITS":
            result = nt.Units;
            break;
          case "TUNTCST":
            result = nt.UnitCost;
            break;
          case "TAMOUNT":
            result = nt.Amount;
            break;
          case "TVENDOR":
            result = nt.Vendor;
            break;
          case "TINV":
            result = nt.Invoice;
            break;
          case "TDSEQ":
            result = nt.DistSequence;
            break;
          case "TCCTYPE":
            result = nt.CommitmentType;
            break;
          case "TSUB":
            result = nt.Commitment;
            break;
          case "TSITEM":
            result = nt.CommitmentLineItem;
            break;
          case "TCO":
            result = nt.ChangeOrder;
            break;
          case "TSUBCO":
            result = nt.CommitmentCO;
            break;
          case "TPMTID":
            result = nt.APPaymentID;
            break;
          case "TPTYPE":
            result = nt.PaymentType;
            break;
          case "TBANK":
            result = nt.BankAccount;
            break;
          case "TCHECK":
            result = nt.Check;
            break;
          case "TDSTAMP":
            // TDSTAMP and TTSTAMP both return the whole DateTimeStamp, date and time together;
            // neither strips the other half.
            result = nt.DateTimeStamp;
            break;
          case "TTSTAMP":
            result = nt.DateTimeStamp;
            break;
        }
      }

      return result;
    }
  }
}
