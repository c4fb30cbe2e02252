/*
 * Holds the TSCustomList of journal category options and its default value.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRJournalEntryCustomLists
    {
        #region Public Properties
        public TSCustomList JournalCategory { get; set; }
        #endregion Public Properties
    }
}
