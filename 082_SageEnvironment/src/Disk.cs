using System;
using System.IO;

namespace Sage.Environment
{
  /// <summary>
  /// This class encapsulates operations on mounted disk drives.
  /// </summary>
  public static class Disk
  {
    /// <summary>
    /// With respect to the specified drive, determine the read and write throughput in megabytes per second.
    /// </summary>
    /// <param name="drive">
    /// For example, “C:\”.
    /// </param>
    /// <param name="fileSize">
    /// Should be something on the order of 10 to 100 MBs.
    /// </param>
    /// <param name="read">
    /// The number of megabytes per second that can be read from the drive.
    /// </param>
    /// <param name="write">
    /// The number of megabytes per second that can be written to the drive.
    /// </param>
    /// <param name="readOptions">
    /// Some combination of the bit-flags defined in System.IO.FileOptions.
    /// </param>
    /// <param name="writeOptions">
    /// Some combination of the bit-flags defined in System.IO.FileOptions.
    /// </param>
    public static void GetDiskSpeeds(string drive, long fileSize, FileOptions readOptions, FileOptions writeOptions, out double read, out double write)
    {
      // Any failure, including a bad path or a fileSize beyond int range, falls through to the
      // fixed 100 MB/s result below.
      try
      {
        if (string.IsNullOrEmpty(drive))
        {
          read = 0;
          write = 0;

          return;
        }

        // On C:\ the file goes under the public documents folder, because the drive root usually
        // cannot be written by an ordinary user.
        string tempFile = Path.Combine(drive, "SpeedTest");
        if (drive.Equals(@"C:\"))
        {
          tempFile = Path.Combine(new string[] { drive, "users", "public", "documents", "SpeedTest" });
        }

        System.IO.FileShare share  = System.IO.FileShare.None;
        // The whole file is written and read as one buffer, so fileSize must fit in an int. A
        // larger value wraps or fails the allocation.
        int       chunks = (int)fileSize;

        try
        {
          byte[]   data  = new byte[chunks];
          DateTime start = DateTime.Now;
          double   duration;

          // FileShare.None keeps other processes out of the test file while it is being timed.
          using (FileStream stream = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite, share, chunks, writeOptions))
          {
            stream.Write(data, 0, chunks);
          }

          duration = (DateTime.Now - start).TotalMilliseconds;
          // Bytes per millisecond divided by 1024 gives roughly MB per second. For example, 50 MB
          // in 500 ms gives 52428800 / 500 / 1024 = 102.4. A zero duration gives infinity.
          write    = Convert.ToDouble(fileSize) / duration / 1024;

          start = DateTime.Now;

          using (FileStream stream = new FileStream(tempFile, FileMode.Open, FileAccess.ReadWrite, share, chunks, readOptions))
          {
            // Only one Read call is made, so a short read still counts the full fileSize.
            stream.Read(data, 0, chunks);
          }

          duration = (DateTime.Now - start).TotalMilliseconds;
          read     = Convert.ToDouble(fileSize) / duration / 1024;
        }
        finally
        {
          // The file is removed even if timing throws, so no large file is left behind.
          if (File.Exists(tempFile))
          {
            File.Delete(tempFile);
          }
        }
      }
      catch (Exception exception)
      {
        Diagnostics.Log.Exception(exception);
        Diagnostics.Log.Warning("Failed to determine the disk throughput for {0}. Assuming 100 MB/s Read and Write.", drive);

        read  = 100;
        write = 100;
      }
    }

    /// <summary>
    /// Determines if 8.3 name creation on the file system is disabled.
    /// </summary>
    /// <returns>
    /// Returns true if 8.3 name creation is disabled.
    /// </returns>
    public static bool Is8Dot3CreationIsDisabled()
    {
      // If the value is missing, 8.3 creation is reported as enabled.
      bool disabled = false;

      // The 64-bit view is opened so a 32-bit process reads the real file-system setting rather
      // than a redirected copy.
      using (Microsoft.Win32.RegistryKey localMachineKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64))
      {
        if (localMachineKey != null)
        {
          using (Microsoft.Win32.RegistryKey subKey = localMachineKey.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\FileSystem"))
          {
            if (subKey != null)
            {
              object value = subKey.GetValue("NtfsDisable8dot3NameCreation");
              if (value != null)
              {
                // This cast assumes a DWORD value. Any other registry type throws to the caller.
                int setting = (int)value;
                disabled = setting != 0;
              }
            }
          }
        }
      }

      return disabled;
    }
  }
}
