/*
 * Defines the four replication mode names as string constants and maps free text onto them,
 * matching case-insensitively and returning the canonical constant instead of the caller's
 * spelling.
 */
using System;

namespace Sage.JalroBex.Replicator
{
  public static class ReplicationModes
  {
    public const string None = "None";
    public const string Scheduled = "Scheduled";
    public const string Minimal = "Minimal";
    public const string Live = "Live";

    /// <summary>
    /// Returns null for null input and for text matching no mode, so "live" yields Live but "Livee"
    /// yields null.
    /// </summary>
    public static string Parse(string value)
    {
      if (value == null)
      {
        return null;
      }
      string result = null;

      if (value.Equals(Minimal, StringComparison.OrdinalIgnoreCase))
      {
        result = Minimal;
      }
      else if (value.Equals(Live, StringComparison.OrdinalIgnoreCase))
      {
        result = Live;
      }
      else if (value.Equals(None, StringComparison.OrdinalIgnoreCase))
      {
        result = None;
      }
      else if (value.Equals(Scheduled, StringComparison.OrdinalIgnoreCase))
      {
        result = Scheduled;
      }
      return result;
    }
  } // class ReplicationModes
} // namespace Sage.JalroBex.Replicator
