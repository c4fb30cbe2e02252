/*
 * Holds mutable per-transaction state for property handlers: the job billing method and level, the
 * transaction type and group, and before-and-after values for contract data and several
 * contract-related properties, kept in OldNewPair instances.
 */
using System;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.Accounting.Domain;

namespace VelreLor.AccountingServices.Interfaces.Helpers.TransactionPropertyHandlers
{
    public class TransactionPropertyHandlerState
    {
        // JC Related Settings
        public JobBillingMethods BillingMethod { get; set; }

        public BillingLevels BillingLevel { get; set; }

        public TransactionType TransactionType { get; set; }

        public TransactionGroupType TransactionGroup { get; set; }

        /// <summary>
        /// Both ContractData objects are created together on the first read of ContractData and
        /// reused afterwards. The default Lazy mode ensures that concurrent first reads see a
        /// single instance.
        /// </summary>
        private Lazy<OldNewPair<ContractData>> _contractData =
            new Lazy<OldNewPair<ContractData>>(
                () => new OldNewPair<ContractData> { New = new ContractData(), Old = new ContractData()});

        public OldNewPair<ContractData> ContractData => _contractData.Value;

        /// <summary>
        /// These pairs exist from construction, with Old and New starting at their default values:
        /// false, 0.0 or null.
        /// </summary>
        public OldNewPair<bool> ContractItemUnitPrice { get; } = new OldNewPair<bool>();
        public OldNewPair<double> QuantityAllGroup { get; } = new OldNewPair<double>();
        public OldNewPair<string> CostCode { get; } = new OldNewPair<string>();
        public OldNewPair<bool> ExcludeFromContract { get; } = new OldNewPair<bool>();
    }

    /// <summary>
    /// Old and New are independent; nothing here compares or copies one into the other.
    /// </summary>
    public class OldNewPair<T>
    {
        public T Old { get; set; }
        public T New { get; set; }
    }

    public class ContractData
    {
        /// <summary>Contract Amount</summary>
        public double Amount { get; set; }

        /// <summary>Contract Item</summary>
        public string ContractItem { get; set; }

        /// <summary>Contract</summary>
        public string Contract { get; set; }        

        /// <summary>Contract Units</summary>
        public double Units { get; set; }

        public JCTransactionTypes TransactionType { get; set; }
        
        public JCMAccumulateAs AccumulateAs { get; set; }
    }
}
