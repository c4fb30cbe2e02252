/*
 * Copies the contract item's unit-price flags, old and new, into the shared state, with null read
 * as false.
 */
using System;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
    public class TransactionPropertyUnitPriceContractItemHandler : TransactionPropertyHandler
    {
        internal override void DoProcess(PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo, JCTransaction oldTransaction, JCTransaction newTransaction, Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
        {
            // These flags decide whether TransactionPropertyUnitsHandler writes units into the
            // contract data for actual transactions.
            state.ContractItemUnitPrice.New = propertyInfo.NewValue == null ? false : (Boolean)propertyInfo.NewValue;
            state.ContractItemUnitPrice.Old = propertyInfo.OldValue == null ? false : (Boolean)propertyInfo.OldValue;
        }
    }
}
