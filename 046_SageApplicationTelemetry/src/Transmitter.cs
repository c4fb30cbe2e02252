/*
 * Routes telemetry Datum lists to storage. Send checks the AppTelSendToSage application setting:
 * when set, the list is queued on an in-memory BlockingCollection; otherwise it is written at once
 * to SQL through the static Database, which must be assigned before that path runs. Both SQL paths
 * first strip the per-class properties listed in excludedData, then pack each datum's values into
 * a Key/Datatype/Value table passed to a stored procedure, one call per datum. The second
 * SendToSQL overload is a blocking consumer loop that runs until its token is cancelled.
 */
using Sage.SQL;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Sage.ApplicationTelemetry
{
  public static class Transmitter
  {
    /// <summary>
    /// Shared cancellation source; its token can be handed to the consumer overload of SendToSQL to
    /// end its loop.
    /// </summary>
    public static CancellationTokenSource Cancel = new CancellationTokenSource();
    internal static Database Database { get; set; }

    /// <summary>
    /// Filled by SendToSage; each entry is one whole list passed to Send.
    /// </summary>
    private static BlockingCollection<List<Datum>> xmitQueue = new BlockingCollection<List<Datum>>();
    private static Task xmitTask = Task.Run(() =>
    {
    });

    /// <summary>
    /// Static field initializers run before this body, so excludedData already exists although it
    /// is declared further down. Keys are matched against Datum.Table, which MachineInformation
    /// sets to the WMI class name.
    /// </summary>
    static Transmitter()
    {
      excludedData.Add("Win32_ComputerSystem", new HashSet<string> { "CreationClassName", "Caption", "DNSHostName", "Domain", "Name", "UserName", "OEMStringArray", "Roles" });
      excludedData.Add("Win32_DesktopMonitor", new HashSet<string> { "CreationClassName", "SystemCreationClassName", "SystemName" });
      excludedData.Add("Win32_LogicalDisk", new HashSet<string> { "CreationClassName", "SystemCreationClassName", "ProviderName", "SystemName", "VolumeName", "VolumeSerialNumber" });
      excludedData.Add("Win32_Processor", new HashSet<string> { "CreationClassName", "SystemCreationClassName", "SystemName", "SystemName", "ProcessorId" });
      excludedData.Add("Win32_OperatingSystem", new HashSet<string> { "CreationClassName", "CSCreationClassName", "CSName", "Organization", "RegisteredUser", "SerialNumber", "MUILanguages" });
      excludedData.Add("Win32_NetworkAdapter", new HashSet<string> { "SystemCreationClassName", "CreationClassName", "SystemName" });

      DebugOnlyInit();
    }

    /// <summary>
    /// Sends the datum to the proper downstream data provider.
    /// </summary>
    public static void Send(Datum datum)
    {
      Send(new List<Datum>() { datum });
    }

    private static Dictionary<string, HashSet<string>> excludedData = new Dictionary<string, HashSet<string>>();


    /// <summary>
    /// Sends the datum to the proper downstream data provider.
    /// </summary>
    public static void Send(List<Datum> data)
    {
      // The route is chosen per call, and each list goes to exactly one destination.
      if (GlobalSettings.Application.IsSet("AppTelSendToSage"))
        SendToSage(data);
      else
        SendToSQL(data);
    }

    /// <summary>
    /// Sends the data to SQL Anywhere/SQL Server immediately.
    /// This is being provided for reference or direct usage
    /// as the prefered mechanism will be directly to Sage.
    /// </summary>
    public static void SendToSQL(List<Datum> data)
    {
      // One connection and command serve the whole list; parameters are set again for each datum
      // before its stored procedure call, and each call's result is disposed at once.
      using (var connection = Database.CreateConnection())
      {
        using (var command = connection.CreateCommand())
        {
          foreach (var datum in data)
          {
            // Removes excluded keys from the caller's own Datum, so they are gone for the caller
            // afterwards too.
            CleanDatum(datum);
            using (var keyDatatypeValue = new DataTable("AppTel._KeyDatatypeValue"))
            {
              keyDatatypeValue.Columns.Add("Key", typeof(string));
              keyDatatypeValue.Columns.Add("Datatype", typeof(string));
              keyDatatypeValue.Columns.Add("Value", typeof(string));

              foreach (var value in datum.Values)
              {
                object item = value.Value;
                // A UInt32 equal to 4294967295 (UInt32.MaxValue) is recorded as the Int32 0, so
                // its Datatype column reads System.Int32.
                if (value.Value != null && value.Value.GetType().ToString() == "System.UInt32" && item.ToString() == "4294967295")
                {
                  item = 0;   // does't like the 4294967295 - reason - unknow type??    System.UInt32 4294967295
                }

                // Datatype is the full CLR type name; a null value gets Datatype "string" and an
                // empty Value, while a non-null string reports "System.String".
                keyDatatypeValue.Rows.Add(new object[] { value.Key, item == null ? "string" : item.GetType().ToString(), item == null ? string.Empty : item.ToString() });
              }
              command.SetParameter("type", datum.Type.ToString());
              command.SetParameter("xmitTime", datum.Moment);
              command.SetParameter("scopeTable", datum.ScopeTable);
              command.SetParameter("scopeValue", datum.ScopeValue);
              command.SetParameter("table", datum.Table);
              command.SetParameter("keyDatatypeValues", keyDatatypeValue);
              command.ExecuteStoredProcedure("[AppTel].[_Record]").Dispose();
            }
          }
        }
      }
    }

    public static void SendToSQL(BlockingCollection<List<Datum>> deq, CancellationToken cancel)
    {
      using (var connection = Database.CreateConnection())
      {
        using (var command = connection.CreateCommand())
        {
          // Each Take returns one whole queued list, whose datums are then recorded one at a time.
          while (!cancel.IsCancellationRequested)
          {
            try
            {
              // Take throws OperationCanceledException when the token is cancelled during the
              // wait; it is logged and the while condition then ends the loop. Any other exception
              // leaves the method and disposes the connection.
              foreach (var datum in deq.Take(cancel)) // Automatically blocks if queue is empty.
              {
                CleanDatum(datum);
                // One Sage.SQL.Mutex per datum, keyed by ScopeTable and disposed right after
                // [AppTel].[_RecordServer] returns.
                using (var mutex = new Sage.SQL.Mutex(Database, datum.ScopeTable, string.Empty, true))
                {
                  using (var keyDatatypeValue = new DataTable("AppTel._KeyDatatypeValue"))
                  {
                    keyDatatypeValue.Columns.Add("Key", typeof(string));
                    keyDatatypeValue.Columns.Add("Datatype", typeof(string));
                    keyDatatypeValue.Columns.Add("Value", typeof(string));
                    foreach (var value in datum.Values)
                    {
                      // Here values pass through unchanged, with no UInt32 substitution as in the
                      // direct path.
                      keyDatatypeValue.Rows.Add(new object[] { value.Key, value.Value == null ? "string" : value.Value.GetType().ToString(), value.Value == null ? string.Empty : value.Value.ToString() });
                    }
                    command.SetParameter("type", datum.Type.ToString());
                    command.SetParameter("xmitTime", datum.Moment);
                    command.SetParameter("scopeTable", datum.ScopeTable);
                    command.SetParameter("scopeValue", datum.ScopeValue);
                    command.SetParameter("table", datum.Table);
                    command.SetParameter("keyDatatypeValues", keyDatatypeValue);
                    command.ExecuteStoredProcedure("[AppTel].[_RecordServer]").Dispose();
                  }
                }
              }
            }
            catch (OperationCanceledException e)
            {
              Sage.Diagnostics.Log.Exception(e);
            }
          }
        }
      }
    }


    private static void CleanDatum(Datum datum)
    {
      // Datums whose Table has no entry pass through untouched.
      if (excludedData.ContainsKey(datum.Table))
      {
        foreach (var value in excludedData[datum.Table])
        {
          datum.Values.Remove(value);
        }
      }
    }

    /// <summary>
    /// Only queues the list and returns; nothing here waits for it to be written.
    /// </summary>
    private static void SendToSage(List<Datum> data)
    {
      // add to queue here
      xmitQueue.Add(data);
    }

    [Conditional("DEBUG")]
    private static void DebugOnlyInit()
    {
    }
  }
}
