// Display names of the GLTBatch entity's fields, as its Display attributes read them (the generated resource file was not in the tree).
namespace VelreLor.AccountingCore.Resources.Entities
{
    /// <summary>
    /// Each getter returns the same string literal on every read, so these labels allocate nothing
    /// and do not follow the UI culture.
    /// </summary>
    public static class GLTBatch
    {
        /// <summary>
        /// The lower-case "of" in the name carries into the label, giving "Application of Origin".
        /// </summary>
        public static string ApplicationofOrigin => "Application of Origin";
        public static string Batch => "Batch";
        public static string Source => "Source";
        public static string Site => "Site";
        public static string SourceDescription => "Source Description";
        public static string BatchType => "Batch Type";
        public static string BatchDescription => "Batch Description";
        public static string Date => "Date";
        public static string Transactions => "Transactions";
        public static string Debit => "Debit";
        public static string Credit => "Credit";
        public static string TransactionsEntered => "Transactions Entered";
        public static string DebitEntered => "Debit Entered";
        public static string CreditEntered => "Credit Entered";
        public static string TransactionsPosted => "Transactions Posted";
        public static string DebitPosted => "Debit Posted";
        public static string CreditPosted => "Credit Posted";
        public static string BatchCompletedNormally => "Batch Completed Normally";
        public static string OperatorStamp => "Operator Stamp";
        /// <summary>
        /// RowID and RowVersion share their names with GLTTransaction's entries, but lookup goes
        /// through one class at a time, so the two never clash.
        /// </summary>
        public static string RowID => "Row ID";
        public static string RowVersion => "Row Version";
    }
}
