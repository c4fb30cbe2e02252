using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;

namespace VelreLor.AcctgInfrastructure.DataMappers
{
  /// <summary>
  ///   Implements the IDataMapper interface for JCBatch entities.
  /// </summary>
  public class JCBatchDataMapper : IDataMapper
  {
    /// <summary>
    ///   Implements <see cref="IDataMapper.BeginLoadData" />
    /// </summary>
    public void BeginLoadData(object dataObject)
    {
      // Objects that do not implement INotifyLoadData need no load notification and are skipped.
      var dataObj = dataObject as INotifyLoadData;
      if (dataObj != null)
        dataObj.BeginLoadData();
    }

    /// <summary>
    ///   Implements <see cref="IDataMapper.EndLoadData" />
    /// </summary>
    public void EndLoadData(object dataObject)
    {
      // Paired with BeginLoadData; skipped for objects without INotifyLoadData.
      var dataObj = dataObject as INotifyLoadData;
      if (dataObj != null)
        dataObj.EndLoadData();
    }

    /// <summary>
    ///   Implements <see cref="IDataMapper.GetFields" />
    /// </summary>
    public IEnumerable<string> GetFields()
    {
      // Field Names are (and should remain) identical to the associated
      // database field names.
      var fields = new List<string>
      {
        "BAPPL",
        "BATCH",
        "BSOURCE",
        "BDPLOC",
        "BSDESC",
        "BTYPE",
        "BDESC",
        "BDATE",
        "BTRAN",
        "BAMT",
        "BTRPST",
        "BAMTPST",
        "BDRAMT",
        "BCRAMT",
        "BDRPST",
        "BCRPST",
        "BOSTAMP",
        "BDSTAMP",
        "BTSTAMP"
      };


      // The order here matches the field order GetField and SetField handle, and every name must
      // have a case in both switches.
      return fields;
    }

    /// <summary>
    ///   Implements <see cref="IDataMapper.GetKeyFields(int)" />
    /// </summary>
    public IEnumerable<string> GetKeyFields(int keyNum)
    {
      var fields = new List<string>();

      // Only key 0 (BAPPL, BATCH, BSOURCE) is defined; any other key number throws.
      if (keyNum == 0)
      {
        fields.AddRange(new[] { "BAPPL", "BATCH", "BSOURCE" });
      }
      else
        throw new NotImplementedException();

      return fields;
    }

    /// <summary>
    ///   Implements <see cref="IDataMapper.SetField" />
    /// </summary>
    public void SetField(object dataObject, string fieldName, object value)
    {
      // Objects that are not JCBatch, including null, are ignored without error.
      var gl = dataObject as JCBatch;
      if (gl != null)
      {
        // Field names are matched case-sensitively, so a name in another case falls to the default
        // branch and is silently ignored.
        switch (fieldName)
        {
          case "BAPPL":
            gl.ApplicationofOrigin = (string)value;
            break;
          case "BATCH":
            gl.Batch = (string)value;
            break;
          case "BSOURCE":
            // Unboxing casts need the exact boxed type: a value boxed as int, or a DBNull, throws
            // InvalidCastException here and in the other numeric cases.
            gl.Source = (Int16)value;
            break;
          case "BDPLOC":
            gl.OriginatingLocation = (string)value;
            break;
          case "BSDESC":
            gl.SourceDescription = (string)value;
            break;
          case "BTYPE":
            gl.BatchType = (Int16)value;
            break;
          case "BDESC":
            gl.BatchDescription = (string)value;
            break;
          case "BDATE":
            // A null date arrives as DBNull rather than null, and casting DBNull to DateTime?
            // would throw InvalidCastException, so it is turned into null first.
            if (value is DBNull)
            {
              gl.Date = null;
              break;
            }
            gl.Date = (DateTime?)value;
            break;
          case "BTRAN":
            gl.Transactions = (uint)value;
            break;
          case "BAMT":
            gl.Amount = (Double)value;
            break;
          case "BTRPST":
            gl.TransactionsPosted = (uint)value;
            break;
          case "BAMTPST":
            gl.AmountPosted = (Double)value;
            break;
          case "BDRAMT":
            gl.Debitamount = (Double)value;
            break;
          case "BCRAMT":
            gl.Creditamount = (Double)value;
            break;
          case "BDRPST":
            gl.DebitPosted = (Double)value;
            break;
          case "BCRPST":
            gl.CreditPosted = (Double)value;
            break;
          case "BOSTAMP":
            gl.OperatorStamp = (String)value;
            break;
          case "BDSTAMP":
            // The date from the mapper always comes down with the generic "zero" time. Timestamp
            // was then populated with this date/time. We'll load the date as specified from the
            // mapper, but populate the time from the other timestamp.			
            DateTime d = (DateTime)value;
            // Keeps the time already held in DateTimeStamp and takes only the date from the value,
            // so BDSTAMP and BTSTAMP can be set in either order. Example: a stamp of 1/1/0001
            // 14:30:05 and a BDSTAMP of 3/9/2021 give 3/9/2021 14:30:05. Fractional seconds are
            // dropped.
            gl.DateTimeStamp = new DateTime(d.Year, d.Month, d.Day, gl.DateTimeStamp.Hour,
              gl.DateTimeStamp.Minute, gl.DateTimeStamp.Second);
            break;
          case "BTSTAMP":
            // The time from the mapper always comes down with the generic "zero" date. Timestamp
            // was then populated with this date/time. We'll load the time as specified from the
            // mapper, but populate the date from the other timestamp.			
            DateTime t = (DateTime)value;
            // Mirror of BDSTAMP: keeps the date already held and takes only hour, minute and
            // second from the value. Example: a stamp of 3/9/2021 00:00:00 and a BTSTAMP of
            // 1/1/0001 14:30:05 give 3/9/2021 14:30:05.
            gl.DateTimeStamp = new DateTime(gl.DateTimeStamp.Year, gl.DateTimeStamp.Month,
              gl.DateTimeStamp.Day, t.Hour, t.Minute, t.Second);
            break;
          default:
            // intentionally not throwing exception here as we need to allow unknown fields
            break;
        }
      }
    }

    /// <summary>
    ///   Implements <see cref="IDataMapper.GetField" />
    /// </summary>
    public object GetField(object dataObject, string fieldName)
    {
      var datObj = dataObject as JCBatch;
      // Stays null for an unknown field name or a non-JCBatch object, so callers cannot tell
      // either case from a null value.
      object field = null;

      if (datObj != null)
      {
        switch (fieldName)
        {
          case "BAPPL":
            field = datObj.ApplicationofOrigin;
            break;
          case "BATCH":
            field = datObj.Batch;
            break;
          case "BSOURCE":
            field = datObj.Source;
            break;
          case "BDPLOC":
            field = datObj.OriginatingLocation;
            break;
          case "BSDESC":
            field = datObj.SourceDescription;
            break;
          case "BTYPE":
            field = datObj.BatchType;
            break;
          case "BDESC":
            field = datObj.BatchDescription;
            break;
          case "BDATE":
            field = datObj.Date;
            break;
          case "BTRAN":
            field = datObj.Transactions;
            break;
          case "BAMT":
            field = datObj.Amount;
            break;
          case "BTRPST":
            field = datObj.TransactionsPosted;
            break;
          case "BAMTPST":
            field = datObj.AmountPosted;
            break;
          case "BDRAMT":
            field = datObj.Debitamount;
            break;
          case "BCRAMT":
            field = datObj.Creditamount;
            break;
          case "BDRPST":
            field = datObj.DebitPosted;
            break;
          case "BCRPST":
            field = datObj.CreditPosted;
            break;
          case "BOSTAMP":
            field = datObj.OperatorStamp;
            break;
          case "BDSTAMP":
            // Both stamp fields return the same merged DateTime, so a reader of BDSTAMP must use
            // only its date part and a reader of BTSTAMP only its time part.
            field = datObj.DateTimeStamp;
            break;
          case "BTSTAMP":
            field = datObj.DateTimeStamp;
            break;
        }
      }
      return field;
    }
  }
}
