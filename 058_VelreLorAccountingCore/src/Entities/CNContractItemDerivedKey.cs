using System;
using System.Runtime.CompilerServices;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key with the same two parts as CNContractItemKey. It is a separate type, so the two are not
    /// interchangeable.
    /// </summary>
    public class CNContractItemDerivedKey
    {

        /// <summary>
        /// Contract
        /// </summary>
        public String Contract { get; set; }

        /// <summary>
        /// ContractItem
        /// </summary>
        public String ContractItem { get; set; }
    }

    /// <summary>
    /// Index numbers of the derived contract item record.
    /// </summary>
    public enum CNContractItemDerivedKeyNums
    {
        PrimaryKey = 0,
    }
}
