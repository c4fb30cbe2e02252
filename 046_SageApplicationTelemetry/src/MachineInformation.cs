/*
 * Collects machine identity and hardware facts for telemetry. Id hashes a name from Name(), which
 * prefers a WMI UUID over Environment.MachineName, and caches the result behind a lock so later
 * reads skip WMI. Hardware() turns every instance of a fixed set of WMI classes, plus each
 * attached screen, into Machine-scoped State Datum objects named by class or "Displays". In DEBUG
 * builds the cache is overwritten with the raw name on each read, so Id returns that name
 * unhashed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Sage.Diagnostics;

namespace Sage.ApplicationTelemetry
{
  public static class MachineInformation
  {
    /// <summary>
    /// Gets the Id of this machine.
    /// </summary>
    public static string Id
    {
      get
      {
        // Runs before the lock; in DEBUG it fills IdCache, so the empty check below fails and no
        // hash is computed, while release builds drop the call.
        DebugOnlyOverride(); // Comment this out to use unique ids.

        lock (IdCacheLock)
        {
          // The cache is filled once per process; the lock keeps two first readers from both
          // querying WMI and hashing.
          if (string.IsNullOrEmpty(IdCache))
          {
            using (var algorithm = new SHA256Cng())
            {
              // SHA-256 of the name's UTF-16 bytes, written as hex with dashes removed and
              // upper-cased, giving a 64-character id.
              IdCache = BitConverter.ToString(algorithm.ComputeHash(Encoding.Unicode.GetBytes(Name()))).Replace("-", string.Empty).ToUpper();
            }
          }
          return IdCache;
        }
      }
    }

    /// <summary>
    /// Gets hardware data about this machine.
    /// </summary>
    public static List<Datum> Hardware()
    {
      var hardware = new List<Datum>();
      // Each class yields one Datum per WMI instance; a class whose query throws
      // ManagementException adds only what was read before the throw.
      foreach (string className in new[] { "Win32_OperatingSystem", "Win32_Processor", "Win32_ComputerSystem", "Win32_LogicalDisk", "Win32_NetworkAdapter", "Win32_VideoController" })
      {
        hardware.AddRange(WMIObject(className));
      }

      // Add screen information.
      int count = 0;
      foreach (Screen continum in Screen.AllScreens)
      {
        var collection = new Dictionary<string, object>();

        // Screens are numbered from 0 here while WMI items start at 1; X and Y hold the bounds'
        // width and height, not a position.
        collection.Add("ItemId_", count++);
        collection.Add("DeviceName", continum.DeviceName);
        collection.Add("BitsPerPixel", continum.BitsPerPixel);
        collection.Add("Primary", continum.Primary);
        collection.Add("X", continum.Bounds.Width);
        collection.Add("Y", continum.Bounds.Height);

        hardware.Add(new Datum(Datum.ScopeType.Machine, Datum.DatumType.State, "Displays", collection));
      }

      return hardware;
    }

    private static object IdCacheLock = new object();
    private static string IdCache = string.Empty;

    [Conditional("DEBUG")]
    private static void DebugOnlyOverride()
    {
      IdCache = Name(); // This overrides a non-unique id with something else.
    }

    /// <summary>
    /// Returns hardware specific information from WMI.
    /// </summary>
    /// <param name="name">Name of the class to retrieve from WMI (Win32_#####).</param>
    private static List<Datum> WMIObject(string name)
    {
      // ManagementException is logged and swallowed, so the partial list is still returned; other
      // exceptions propagate to Hardware().
      var list = new List<Datum>();

      try
      {
        using (var query = new ManagementObjectSearcher(string.Format("Select * from {0}", name)))
        {
          using (var collection = query.Get())
          {
            var id = 0;
            foreach (var management in collection)
            {
              var properties = new Dictionary<string, object>();
              // ItemId_ numbers instances of this class 1, 2, 3 in query order, and every WMI
              // property is copied with its raw value.
              properties.Add("ItemId_", ++id);
              foreach (var property in management.Properties)
              {
                properties.Add(property.Name, property.Value);
              }

              var datum = new Datum(Datum.ScopeType.Machine, Datum.DatumType.State, name, properties);
              list.Add(datum);
            }
          }
        }
      }
      catch (ManagementException e)
      {
        Log.Exception(e);
      }

      return list;
    }

    /// <summary>
    /// Gets the name of this machine.
    /// </summary>
    private static string Name()
    {
      var name = Environment.MachineName;
      using (var query = new ManagementObjectSearcher("Select UUID from Win32_ComputerSystemProduct"))
      {
        using (var collection = query.Get())
        {
          foreach (var management in collection)
          {
            // Only the first property of each object is read, which is UUID because the query
            // selects only that; with several objects the last one wins, and with none the machine
            // name is kept.
            foreach (var property in management.Properties)
            {
              name = property.Value.ToString();
              break;
            }
          }
        }
      }

      return name;
    }
  }
}
