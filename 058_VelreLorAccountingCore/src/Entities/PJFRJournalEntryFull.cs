/*
 * Wraps a PJFRJournalEntry as an observation with no related contacts.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRJournalEntryFull : PJFRObservationBase<PJFRJournalEntry, PJFRJournalEntryKey>
    {
        #region Public Properties
        public PJFRJournalEntry JournalEntry { get; set; }
        #endregion Public Properties
        #region Public Methods
        /// <summary>
        /// Entity is read-only here and mirrors JournalEntry; assign JournalEntry to change it.
        /// </summary>
        public override PJFRJournalEntry Entity { get => JournalEntry; }
        #endregion Public Methods
    }
}
