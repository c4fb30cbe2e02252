using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
    /// <summary>
    /// One handler per changed change-management property: it turns the property's old and new
    /// values into the reversing (old) and new job cost transactions, sharing state between handlers.
    /// </summary>
    public abstract class TransactionPropertyHandler
    {
        internal abstract void DoProcess(PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo, JCTransaction oldTransaction, JCTransaction newTransaction, Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state);
    }
}
