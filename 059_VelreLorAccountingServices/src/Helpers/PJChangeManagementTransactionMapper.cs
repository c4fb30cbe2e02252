namespace VelreLor.AccountingServices.Helpers
{
    /// <summary>
    /// Maps change management records to job cost transactions, one property at a time.
    /// </summary>
    public class PJChangeManagementTransactionMapper
    {
        /// <summary>
        /// A property's value before and after the change; null when the record has no value.
        /// </summary>
        public class JCTransactionPropertyInfo
        {
            public object OldValue { get; set; }

            public object NewValue { get; set; }
        }
    }
}
