/*
 * Handles a transaction property that needs no mapping.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
    public class TransactionPropertyNoOpHandler : TransactionPropertyHandler
    {
        /// <summary>
        /// Leaves both transactions and the shared state unchanged, so this property adds nothing
        /// to the result.
        /// </summary>
        internal override void DoProcess(PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo, JCTransaction oldTransaction, JCTransaction newTransaction, Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
        {
        }
    }
}
