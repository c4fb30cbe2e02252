/*
 * Maps a units change according to the transaction type held in the shared state. For estimates,
 * the units go on the transactions themselves. For actuals, they go into the contract data, but
 * only where the unit-price flags are set. For the all group, the resulting units are then kept
 * for TransactionPropertyUnitCostHandler.
 */
using System;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
    public class TransactionPropertyUnitsHandler : TransactionPropertyHandler
    {
        internal override void DoProcess(PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo, JCTransaction oldTransaction, JCTransaction newTransaction, Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
        {
            // A null value is read as 0, and a zero value is never written, so units that are
            // already set stay unchanged.
            Double oldValue = propertyInfo.OldValue == null ? 0 : (Double)propertyInfo.OldValue;
            Double newValue = propertyInfo.NewValue == null ? 0 : (Double)propertyInfo.NewValue;

            if (TransactionType.CE_TRANTYPE_EST == state.TransactionType)
            {
                // The old units are negated to reverse them; for example, old 4 and new 6 give -4
                // and 6.
                if (AcctgMath.IsNotZero(oldValue))
                {
                    oldTransaction.Units = -oldValue;
                }

                if (AcctgMath.IsNotZero(newValue))
                {
                    newTransaction.Units = newValue;
                }
            }
            else if (TransactionType.CE_TRANTYPE_ACT == state.TransactionType)
            {
                // The flags come from TransactionPropertyUnitPriceContractItemHandler and are
                // false unless that handler set them.
                if (state.ContractItemUnitPrice.Old)
                {
                    if (AcctgMath.IsNotZero(oldValue))
                    {
                        state.ContractData.Old.Units = -oldValue;
                    }
                }
                if (state.ContractItemUnitPrice.New)
                {
                    if (AcctgMath.IsNotZero(newValue))
                    {
                        state.ContractData.New.Units = newValue;
                    }
                }
            }

            // Both transactions' units are copied even when this call left them unchanged.
            if (TransactionGroupType.TRAN_GROUPTYPE_ALL == state.TransactionGroup)
            {
                state.QuantityAllGroup.Old = oldTransaction.Units;
                state.QuantityAllGroup.New = newTransaction.Units;
            }
        }
    }
}
