namespace Sage.GeneratedORM.Replicator
{
  /// <summary>
  /// Simple class neccessary to maintain journal entries for source table and last scan count seen.
  /// </summary>
  public class JournalEntry
  {
    /// <summary>
    /// Construct a new JournalEntry instance.
    /// </summary>
    /// <param name="rowVersion">The tablename's rowversion</param>
    /// <param name="scanCount">The tablename's scanCount during the last replication.</param>
    public JournalEntry(long rowVersion, ulong scanCount)
    {
      // Both values are assigned together so an entry always describes a single replication run.
      RowVersion = rowVersion;
      ScanCount = scanCount;
    }

    /// <summary>
    /// Will be assigned the rowversion column of table journaled. Maintaining a record of it in this class allows for streamlined comparisons.
    /// </summary>
    public long RowVersion;
    /// <summary>
    /// Will be assigned the last scanCount column of table journaled.  Maintaining a record of it in this class allows for streamlined comparisons.
    /// </summary>
    public ulong ScanCount;

    /// <summary>
    /// Single method used to assign new variable values in a JournalEntry instance.
    /// </summary>
    public void Set(long rowVersion, ulong scanCount)
    {
      // Overwrites both fields at once, letting one instance be reused across runs instead of
      // being replaced, so the row version and scan count never come from different runs.
      RowVersion = rowVersion;
      ScanCount = scanCount;
    }
  } // class JournalEntry
} // namespace Sage.GeneratedORM.Replicator
