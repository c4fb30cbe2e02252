// Display names of the GLTTransaction entity's fields, as its Display attributes read them (the generated resource file was not in the tree).
namespace VelreLor.AccountingCore.Resources.Entities
{
    /// <summary>
    /// Entries such as Batch, Source, Debit and Credit repeat GLTBatch's texts, yet changing one
    /// here leaves GLTBatch's label as it is, because each DisplayAttribute reads only the
    /// ResourceType it names.
    /// </summary>
    public static class GLTTransaction
    {
        public static string Account => "Account";
        public static string AccountingDate => "Accounting Date";
        public static string Journal => "Journal";
        public static string RunNumber => "Run Number";
        public static string SequenceNumber => "Sequence Number";
        /// <summary>
        /// Digits are split off from the word before them, so Reference1 reads "Reference 1".
        /// </summary>
        public static string Reference1 => "Reference 1";
        public static string Reference2 => "Reference 2";
        public static string TransactionDesc => "Transaction Desc";
        public static string Debit => "Debit";
        public static string Credit => "Credit";
        /// <summary>
        /// Here the label departs from the name: DebitCreditCode reads "Debit/Credit Code", with a
        /// slash where the name has none.
        /// </summary>
        public static string DebitCreditCode => "Debit/Credit Code";
        /// <summary>
        /// AccrualOrCash takes a lower-case "or" in its label, "Accrual or Cash".
        /// </summary>
        public static string AccrualOrCash => "Accrual or Cash";
        public static string ApplicationofOrigin => "Application of Origin";
        public static string Batch => "Batch";
        public static string Source => "Source";
        public static string IntercompanyPayable => "Intercompany Payable";
        public static string IntercompanyReceivable => "Intercompany Receivable";
        public static string OriginalAccount => "Original Account";
        public static string Vendor => "Vendor";
        /// <summary>
        /// A leading run of capitals stays whole, so APInvoice reads "AP Invoice" and APPaymentID
        /// reads "AP Payment ID".
        /// </summary>
        public static string APInvoice => "AP Invoice";
        public static string InvoiceDistSeq => "Invoice Dist Seq";
        public static string Job => "Job";
        public static string APPaymentID => "AP Payment ID";
        public static string PaymentType => "Payment Type";
        public static string BankAccount => "Bank Account";
        public static string Check => "Check";
        public static string Employee => "Employee";
        public static string AssociatedPrefix => "Associated Prefix";
        public static string AssociatedBase => "Associated Base";
        public static string OffsettingEntryStatus => "Offsetting Entry Status";
        public static string DPSite => "DP Site";
        /// <summary>
        /// Short forms stay as written and are not spelled out: DPRunNumber reads "DP Run Number".
        /// </summary>
        public static string DPRunNumber => "DP Run Number";
        public static string DPSeqNumber => "DP Seq Number";
        public static string Equipment => "Equipment";
        public static string CostCode => "Cost Code";
        public static string RevenueCode => "Revenue Code";
        public static string Customer => "Customer";
        public static string ARInvoice => "AR Invoice";
        public static string SMWorkOrder => "SM Work Order";
        public static string OperatorStamp => "Operator Stamp";
        public static string RowID => "Row ID";
        public static string RowVersion => "Row Version";
    }
}
