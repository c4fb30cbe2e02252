using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCTransactionRepository extends IEnhancedRepository for use with JCTransaction object
    /// <remarks>
    /// You should not need to remove, create, or modify this interface in any way, unless you want to add
    /// new methods specific to an underlying table
    /// </remarks>
    /// </summary>
    public interface IJCTransactionRepository : IEnhancedRepository<JCTransaction, JCTransactionKey>
    {
        /// <summary>
        /// Converts an Int16 into a JCTransactionTypes.
        /// </summary>
        JCTransactionTypes ConvertTranType(Int16 tranTypeShort);

        /// <summary>
        /// Converts an Int16 into a JCAmountTypes.
        /// </summary>
        JCAmountTypes ConvertAmountType(Int16 amountTypeShort);
        /// <summary>
        /// Turns a transaction type into the text shown to users, separate from the numeric
        /// conversions above.
        /// </summary>
        string ConvertTranTypeToUserFacingString(JCTransactionTypes jcTranType);
        /// <summary>
        /// Returns every transaction in the named batch; the batch id is passed as a string,
        /// although the batch sequence elsewhere is a uint.
        /// </summary>
        IEnumerable<JCTransaction> GetByBatchId(string batch);

        /// <summary>
        /// Returns the Field length for the given property.
        /// </summary>
        [System.Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);
        /// <summary>
        /// Not marked obsolete, unlike GetFieldLength, so keep it when moving callers to
        /// GetFieldDef.
        /// </summary>
        string GetHumanReadableDescription(string propertyName);
    }
}
