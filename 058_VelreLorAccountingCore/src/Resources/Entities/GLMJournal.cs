// Display names of the GLMJournal entity's fields, as its Display attributes read them (the generated resource file was not in the tree).
namespace VelreLor.AccountingCore.Resources.Entities
{
    public static class GLMJournal
    {
        public static string JournalNumber => "Journal Number";
        public static string JournalTitle => "Journal Title";
        public static string JournalAbbr => "Journal Abbr";
        public static string OffsettingEntryJournal => "Offsetting Entry Journal";
        public static string IncrementReference1 => "Increment Reference 1";
        public static string JournalType => "Journal Type";
        public static string OperatorStamp => "Operator Stamp";
        public static string RowID => "Row ID";
        public static string RowVersion => "Row Version";
    }
}
