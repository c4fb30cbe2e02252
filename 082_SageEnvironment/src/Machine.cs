using System;
using System.DirectoryServices.ActiveDirectory;
using System.Globalization;
using System.IO;
using System.Management;
using Microsoft.Win32;
using Sage.Diagnostics;
using Sage.GlobalSettings;

namespace Sage.Environment
{
  /// <summary>
  /// This class encapsulates properties and methods that are specific to the current machine.
  /// </summary>
  public static class Machine
  {
    /// <summary>
    /// This property pulls the machine name from Win32_ComptuerSYstem class. 
    /// Gets cache the value and only pulls it back from WMI the first time, and then afterwards from cache. 
    /// </summary>
    /// <returns>
    /// The machine name.
    /// </returns>
    public static string Name
    {
      get
      {
        // The lock makes sure only one thread runs the WMI query and fills the cache.
        lock (nameCacheLock)
        {
          // An empty cache means nothing has been loaded yet. Once set, the cached value is
          // returned for the life of the process.
          if (string.IsNullOrEmpty(nameCache))
          {
            try
            {
              using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_ComputerSystem"))
              {
                if (searcher != null)
                {
                  using (ManagementObjectCollection collection = searcher.Get())
                  {
                    if (collection != null)
                    {
                      // If several instances are returned, the last non-null item wins.
                      foreach (ManagementObject item in collection)
                      {
                        if (item != null)
                        {
                          object nameObj = item["Name"];
                          string name = nameObj as string;
                          if (string.IsNullOrEmpty(name))
                          {
                            // Set this value to something reasonable and log a warning.
                            name = System.Environment.MachineName;
                            Log.Warning($"WMI query “SELECT * FROM Win32_ComputerSystem” failed. Assuming Name = “{name}”.");
                          }

                          nameCache = name;
                        }
                      }
                    }
                  }
                }
              }
            }
            catch (Exception exception)
            {
              Log.Exception(exception);

              // Any WMI failure falls back to the NetBIOS name from System.Environment.
              nameCache = System.Environment.MachineName;
              Log.Warning($"WMI query “SELECT * FROM Win32_ComputerSystem” failed. Assuming Name = “{nameCache}”.");
            }
          }

          return nameCache;
        }
      }
    }

    /// <summary>
    /// Gets the name of the Anti-Virus product if one is installed.
    /// </summary>
    /// <returns>
    /// Could be an empty string.
    /// </returns>
    public static string GetAntiVirusProduct()
    {
      return GetSecurityCenterProduct("AntiVirus");
    }

    /// <summary>
    /// Gets the name of the Firewall product if one is installed.
    /// </summary>
    /// <returns>
    /// Could be an empty string.
    /// </returns>
    public static string GetFirewallProduct()
    {
      return GetSecurityCenterProduct("Firewall");
    }

    /// <summary>
    /// Gets the name of the Anti-Spyware product if one is installed.
    /// </summary>
    /// <returns>
    /// Could be an empty string.
    /// </returns>
    public static string GetAntiSpywareProduct()
    {
      return GetSecurityCenterProduct("AntiSpyware");
    }

    /// <summary>
    /// Determines if memory.dmp creation is enabled.
    /// </summary>
    /// <returns>
    /// True if memory.dmp creation is enabled.
    /// </returns>
    public static bool IsCrashDumpEnabled()
    {
      // With no readable value the answer defaults to true, so a missing key reads as enabled.
      bool enabled = true;

      try
      {
        using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\CrashControl"))
        {
          if (subKey != null)
          {
            object value = subKey.GetValue("CrashDumpEnabled");
            if (value != null)
            {
              // Only a DWORD counts. A value of any other type falls through to the true default.
              if (value is int)
              {
                return ((int)value != 0);
              }
            }
          }
        }
      }
      catch (Exception exception)
      {
        Log.Exception(exception, "Failed to determine if CrashDumpEnabled. Assuming “True”.");
      }

      return enabled;
    }

    /// <summary>
    /// Determines if ODBC Tracing is enabled on this machine.
    /// </summary>
    /// <returns>
    /// Returns true if ODBC Tracing is enabled on this machine.
    /// </returns>
    public static bool IsODBCTracingEnabled()
    {
      try
      {
        bool odbcAtMachineLevel = false;

        // This reads the 32-bit (Wow6432Node) machine key, matching the 32-bit wording of the
        // warning below.
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\ODBC\ODBC.INI\ODBC"))
        {
          if (key != null)
          {
            object tracing = key.GetValue("Trace");
            if (tracing != null)
            {
              string tracingAsString = tracing as string;
              if (tracingAsString != null)
              {
                // Tracing counts as on only when the value is the string "1". A DWORD value is
                // ignored.
                odbcAtMachineLevel = tracingAsString.Equals("1", StringComparison.OrdinalIgnoreCase);
              }
            }
          }
        }

        bool odbcAtUserLevel = false;

        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC"))
        {
          if (key != null)
          {
            object tracing = key.GetValue("Trace");
            if (tracing != null)
            {
              string tracingAsString = tracing as string;
              if (tracingAsString != null)
              {
                odbcAtUserLevel = tracingAsString.Equals("1", StringComparison.OrdinalIgnoreCase);
              }
            }
          }
        }

        // Tracing enabled at either the machine level or the user level counts.
        return (odbcAtMachineLevel || odbcAtUserLevel);
      }
      catch (Exception exception)
      {
        Log.Exception(exception);
      }

      Log.Warning("Failed to determine if 32-bit ODBC Tracing is enabled. Assuming “False”.");

      return false;
    }

    /// <summary>
    /// This function queries the performance counter to get the most recent System Up Time.
    /// </summary>
    /// <returns>
    /// Returns the most recent system Up Time.
    /// </returns>
    public static TimeSpan Uptime()
    {
      try
      {
        using (var pc = new System.Diagnostics.PerformanceCounter("System", "System Up Time"))
        {
          // A rate-style counter needs two samples, so the first reading is discarded.
          pc.NextValue(); // This method always returns 0 the first time it is called. For that reason call it immediately ...
          return TimeSpan.FromSeconds(pc.NextValue()); // ... and call it again to get the actual value.
        }
      }
      catch (Exception exception)
      {
        Log.Exception(exception, "Unabled to determine the System Up Time.");
      }

      // TimeSpan.MinValue marks failure, so callers must test for it before using the result.
      return TimeSpan.MinValue;
    }

    /// <summary>
    /// Reads the UAC Level setting and returns a tuple with the UAC index and description.
    /// </summary>
    /// <returns>
    /// Returns a tuple whose first item is the index and whose second item is the description of the UAC Level.
    /// </returns>
    /// <remarks>
    /// This function will return the tuple <0, “Disabled”> if UAC is disabled. This function will return the tuple <2, “Default”> if UAC cannot be determined.
    /// </remarks>
    public static Tuple<int, string> UACLevel()
    {
      using (new ScopeLogger("Trace"))
      {
        try
        {
          using (var subkey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System"))
          {
            // A missing key or value skips the switch and takes the "Default" fallback.
            var value = subkey?.GetValue("EnableLUA");
            if (value != null)
            {
              // This cast assumes a DWORD value. Any other type throws and falls back to
              // "Default".
              var level = (int)value;
              if (level != 0)
              {
                // EnableLUA only tells whether UAC is on; the slider level comes from the prompt settings.
                var consent = (int)subkey.GetValue("ConsentPromptBehaviorAdmin", 5);
                var secureDesktop = (int)subkey.GetValue("PromptOnSecureDesktop", 1);
                level = consent == 2 ? 3 : consent == 0 ? 0 : (secureDesktop != 0 ? 2 : 1);
              }
              switch (level)
              {
                case 0:
                  return new Tuple<int, string>(0, "Disabled");
                case 1:
                  return new Tuple<int, string>(1, "Default without screen dimming");
                case 2:
                  return new Tuple<int, string>(2, "Default");
                case 3:
                  return new Tuple<int, string>(3, "Always");
                default:
                  return new Tuple<int, string>(level, "Unknown");
              }
            }
          }
        }
        catch (Exception exception)
        {
          Log.Exception(exception);
        }

        Log.Warning(@"Failed to determine UAC level. Assuming ""Default"".");

        return new Tuple<int, string>(2, "Default");
      }
    }

    /// <summary>
    /// This function uses WMI to determine if the machine is a Workgroup member?
    /// </summary>
    /// <returns>
    /// Returns true if the machines a Workgroup member.
    /// </returns>
    public static bool IsWorkgroup()
    {
      using (new ScopeLogger("Trace"))
      {
        if (Application.IsSet("SimulateWorkgroup"))
        {
          Log.Diagnostic(@"Application global setting ""SimulateWorkgroup"" is set to ""True"".");

          return true;
        }

        try
        {
          // A DomainRole of 0 is a standalone workstation. The helper returns 65535 when the role
          // cannot be read, which counts as not a workgroup.
          return Get_Win32_ComputerSystem_DomainRole() == 0;
        }
        catch (Exception exception)
        {
          Log.Exception(exception);
        }

        Log.Warning("Failed to determine if the machine is a Workgroup member. Assume false.");

        return false;
      }
    }

    /// <summary>
    /// This function uses WMI to determine if the machine is a domain controller.
    /// </summary>
    /// <returns>
    /// Returns true is the machine is a domain controller.
    /// </returns>
    public static bool IsDomainController()
    {
      using (new ScopeLogger("Trace"))
      {
        if (Application.IsSet("SimulateDomainController"))
        {
          Log.Diagnostic(@"Application global setting ""SimulateDomainController"" is set to ""True"".");

          return true;
        }

        try
        {
          ushort domainRole = Get_Win32_ComputerSystem_DomainRole();

          // Roles 4 and 5 are the backup and primary domain controller. Only an exception from the
          // WMI read reaches the directory fallback below; a definite false from WMI returns false
          // at once.
          return (domainRole == 5) || (domainRole == 4);
        }
        catch (Exception exception)
        {
          Log.Exception(exception);
        }

        try
        {
          // The fallback asks Active Directory whether this machine's FQDN is listed among the
          // domain controllers of either the current or the computer domain.
          if (IsWorkgroup())
          {
            return false;
          }

          Domain currentDomain = Domain.GetCurrentDomain();
          Domain computerDomain = Domain.GetComputerDomain();

          if ((currentDomain != null) && (computerDomain != null))
          {
            string currentDomainMachine  = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", System.Environment.MachineName, currentDomain);
            string computerDomainMachine = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", System.Environment.MachineName, computerDomain);

            foreach (DomainController dc in currentDomain.DomainControllers)
            {
              if (dc != null)
              {
                if (dc.Name != null)
                {
                  if (dc.Name.Equals(currentDomainMachine, StringComparison.OrdinalIgnoreCase) || dc.Name.Equals(computerDomainMachine, StringComparison.OrdinalIgnoreCase))
                  {
                    return true;
                  }
                }
              }
            }
          }
        }
        catch (Exception exception)
        {
          Log.Exception(exception);
        }

        Log.Warning("Failed to determine if the machine is a domain controller. Assume false.");

        return false;
      }
    }

    /// <summary>
    /// Queries WMI to determine if this machine is a virtual machine.
    /// </summary>
    /// <returns>
    /// Returns true if this machine is a virtual machine.
    /// </returns>
    public static bool IsVirtualMachine()
    {
      using (new ScopeLogger("Trace"))
      {
        if (Application.IsSet("SimulateVM"))
        {
          Log.Diagnostic(@"Application global setting ""SimulateVM"" is set to ""True"".");

          return true;
        }

        try
        {
          using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_ComputerSystem"))
          {
            if (searcher != null)
            {
              using (ManagementObjectCollection collection = searcher.Get())
              {
                if (collection != null)
                {
                  foreach (ManagementObject item in collection)
                  {
                    if (item != null)
                    {
                      object manu  = item["Manufacturer"];
                      object model = item["Model"];

                      if ((manu != null) && (model != null))
                      {
                        string manuString  = manu.ToString().ToUpperInvariant();
                        string modelString = model.ToString().ToUpperInvariant();

                        // Upper-cased manufacturer and model strings are matched against known
                        // hypervisor signatures. Any other virtual platform reports false.
                        if (((manuString == "MICROSOFT CORPORATION") && modelString.Contains("VIRTUAL")) || manuString.Contains("VMWARE") || (modelString == "VIRTUALBOX"))
                        {
                          return true;
                        }
                      }
                    }
                  }
                }
              }
            }
          }

          return false;
        }
        catch (Exception exception)
        {
          Log.Exception(exception);
        }

        Log.Warning("Failed to determine if the machine is a Virtual Machine. Assume false.");

        return false;
      }
    }

    /// <summary>
    /// Returns the ManagementObject for Win32_ComputerSystem and reads the DomainRole property.
    /// </summary>
    /// <returns>
    /// Returns 65535 if the value cannot be determined.
    /// </returns>
    private static ushort Get_Win32_ComputerSystem_DomainRole()
    {
      using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_ComputerSystem"))
      {
        if (searcher != null)
        {
          using (ManagementObjectCollection collection = searcher.Get())
          {
            if (collection != null)
            {
              foreach (ManagementObject item in collection)
              {
                if (item != null)
                {
                  object domainRoleObject = item["DomainRole"];
                  if (domainRoleObject != null)
                  {
                    // The unboxing cast requires the WMI value to be a UInt16. Any other type
                    // throws to the caller.
                    return (ushort)domainRoleObject;
                  }
                }
              }
            }
          }
        }
      }

      Log.Warning("Failed to SELECT DomainGroup FROM Win32_ComputerSystem");

      // 65535 is the "unknown" role and matches neither the workgroup nor the domain-controller
      // tests.
      return 65535;
    }

    /// <summary>
    /// Returns the first parseable SMBIOS UUID, or Guid.Empty if none parses. WMI failures are not
    /// caught here.
    /// </summary>
    public static Guid GetUUID()
    {
      using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_ComputerSystemProduct"))
      {
        if (searcher != null)
        {
          using (ManagementObjectCollection collection = searcher.Get())
          {
            if (collection != null)
            {
              foreach (ManagementObject item in collection)
              {
                if (item != null)
                {
                  string uuidObject = item["UUID"]?.ToString();
                  if (uuidObject != null)
                  {
                    if (Guid.TryParse(uuidObject, out Guid uuid))
                    {
                      return uuid;
                    }
                  }
                }
              }
            }
          }
        }
      }

      // The warning text names the wrong class for this query, so it should not be relied on to
      // identify the failure.
      Log.Warning("Failed to SELECT DomainGroup FROM Win32_ComputerSystem");

      return System.Guid.Empty;
    }

    /// <summary>
    /// This function queries WMI for the name of the CPU and returns that value or "Unknown" if for some reason that process fails.
    /// </summary>
    public static string GetCPUName()
    {
      using (new ScopeLogger("Trace"))
      {
        string simulateValue = Application.GetSetting("SimulateCPU");
        if (!string.IsNullOrEmpty(simulateValue))
        {
          Log.Diagnostic(@"Application global setting ""SimulateCPU"" is set to ""{0}"".", simulateValue);

          return simulateValue;
        }

        // WMI exceptions are not caught here and propagate to the caller. Only the first processor
        // with a name is reported.
        using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_Processor"))
        {
          if (searcher != null)
          {
            using (ManagementObjectCollection collection = searcher.Get())
            {
              if (collection != null)
              {
                foreach (ManagementObject item in collection)
                {
                  if (item != null)
                  {
                    object nameObject = item["Name"];
                    if (nameObject != null)
                    {
                      return item["Name"].ToString();
                    }
                  }
                }
              }
            }
          }
        }

        return "Unknown";
      }
    }

    /// <summary>
    /// Queries WMI to determine the total physical memory installed and then returns that value to the caller.
    /// </summary>
    /// <remarks>
    /// Note that this algorithm rounds-up or rounds-down to the nearest 1024MB. 
    /// </remarks>
    /// <returns>
    /// Returns the total physical memory in MBs.
    /// </returns>
    public static int GetTotalPhysicalMemoryInMB()
    {
      using (new ScopeLogger("Trace"))
      {
        if (Application.IsSet("SimulateLowRAM"))
        {
          // The simulated value is read through Shared while IsSet checks Application. A
          // non-numeric value throws, because this code is outside the try.
          int mb = Convert.ToInt32(Shared.GetSetting("SimulateLowRAM"), CultureInfo.InvariantCulture);

          Log.Diagnostic(@"Application global setting ""SimulateLowRAM"" is set to {0} MB.", mb);

          return mb;
        }

        try
        {
          using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_ComputerSystem"))
          {
            if (searcher != null)
            {
              using (ManagementObjectCollection collection = searcher.Get())
              {
                if (collection != null)
                {
                  ManagementObjectCollection.ManagementObjectEnumerator iterator = collection.GetEnumerator();

                  if (iterator != null)
                  {
                    // Only the first instance is used. With an empty collection, Current throws
                    // and the 16 GB fallback is taken.
                    iterator.MoveNext();

                    using (ManagementObject item = (ManagementObject)iterator.Current)
                    {
                      if (item != null)
                      {
                        object memObj = item["TotalPhysicalMemory"];
                        if (memObj != null)
                        {
                          // recv in B

                          ulong mem = (UInt64)item["TotalPhysicalMemory"];

                          // convert to MB

                          mem = (ulong)(Math.Round((decimal)mem / 1024 / 1024 / 1024) * 1024);

                          // The value is rounded to whole gigabytes and then expressed in MB. For
                          // example, 17,054,560,256 B is about 15.88 GB, which rounds to 16 and
                          // gives 16384. Under 512 MB rounds to 0.
                          return Convert.ToInt32(mem);
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
        catch (Exception exception)
        {
          Log.Exception(exception);
        }

        Log.Warning("Failed to determine the total physical memory for this machine. Assuming 16 GBs.");

        return 16384;
      }
    }

    /// <summary>
    /// This gets the free system drive space in GBs.
    /// </summary>
    public static int GetSystemDriveAvailableFreeSpaceInGB()
    {
      using (new ScopeLogger("Trace"))
      {
        if (Application.IsSet("SimulateLowSystemDiskSpace"))
        {
          int gb = Convert.ToInt32(Shared.GetSetting("SimulateLowSystemDiskSpace"), CultureInfo.InvariantCulture);

          Log.Diagnostic(@"Application global setting ""SimulateLowSystemDiskSpace"" is set to {0} GB.", gb);

          return gb;
        }

        DriveInfo di = new DriveInfo(Path.GetPathRoot(System.Environment.SystemDirectory));

        // Convert to GB and round to the nearest whole number.

        return Convert.ToInt32((decimal)di.AvailableFreeSpace / 1024 / 1024 / 1024, CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    /// This functions times a fixed loop to provide an integer performance estimate.
    /// </summary>
    public static long GetIntegerPerformanceEstimate()
    {
      long overrun = 0;

      // The priority captured here is restored in finally, so the process never stays at RealTime
      // after this call.
      System.Diagnostics.ProcessPriorityClass priorityClass = System.Diagnostics.Process.GetCurrentProcess().PriorityClass;

      try
      {
        // Raising to RealTime may be capped to High without admin rights, so timings are less
        // isolated in that case.
        System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.RealTime;

        DateTime startTicks = DateTime.UtcNow;
        long counter = 0;

        // The sum of 0 through int.MaxValue-1 is exactly 2305843005992468481, so the check below
        // only confirms that the loop really ran.
        for (int i = 0; i < int.MaxValue; ++i)
        {
          counter += i;
        }

        double elapsedTicks = (double)(DateTime.UtcNow - startTicks).TotalMilliseconds;

        if (counter == 2305843005992468481)
        {
          // A zero elapsed time is clamped to 1 ms to avoid dividing by zero. The score is
          // 5,000,000 divided by the milliseconds, so a faster machine scores higher.
          if (elapsedTicks == 0)
          {
            elapsedTicks = 1;
          }

          overrun = (long)(5000000 / elapsedTicks);
        }
      }
      finally
      {
        System.Diagnostics.Process.GetCurrentProcess().PriorityClass = priorityClass;
      }

      return overrun;
    }

    /// <summary>
    /// This function expects a caller to pass "AntiVirus", "AntiSpyware" or "Firewall".
    /// </summary>
    private static string GetSecurityCenterProduct(string productName)
    {
      using (new ScopeLogger("Trace"))
      {
        string simulateValue = Application.GetSetting($"Simulate{productName}");
        if (!string.IsNullOrEmpty(simulateValue))
        {
          Log.Diagnostic($@"Application global setting “Simulate{productName}” is set to “{simulateValue}”.");

          return simulateValue;
        }

        string name = "";

        try
        {
          // The root\SecurityCenter2 namespace is used, and the class name is built from
          // productName, for example "AntiVirusProduct". Any other productName makes the query
          // fail, which is logged, and an empty string is returned.
          using (ManagementObjectSearcher searcher = new ManagementObjectSearcher($@"\\{System.Environment.MachineName}\root\SecurityCenter2", $"Select * from {productName}Product"))
          {
            if (searcher != null)
            {
              using (ManagementObjectCollection collection = searcher.Get())
              {
                if (collection != null)
                {
                  // When several products are registered, the last display name wins.
                  foreach (ManagementObject item in collection)
                  {
                    if (item != null)
                    {
                      object displayNameObject = item["displayName"];
                      if (displayNameObject != null)
                      {
                        name = displayNameObject.ToString();
                      }
                    }
                  }
                }
              }
            }
          }
        }
        catch (Exception exception)
        {
          Log.Exception(exception);
          Log.Warning($"Failed to determine the name of the installed {productName} product (or none is installed).");
        }

        return name;
      }
    }

    private static object nameCacheLock = new object();
    private static string nameCache     = string.Empty;
  }
}
