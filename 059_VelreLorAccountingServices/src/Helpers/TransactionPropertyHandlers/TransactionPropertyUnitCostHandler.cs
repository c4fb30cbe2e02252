/*
 * Maps a unit cost change onto an estimate pair of transactions: the old one reverses the old cost
 * and the new one carries the new cost.
 */
using System;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers
{
    public class TransactionPropertyUnitCostHandler : TransactionPropertyHandler
    {
        internal override void DoProcess(PJChangeManagementTransactionMapper.JCTransactionPropertyInfo propertyInfo, JCTransaction oldTransaction, JCTransaction newTransaction, Interfaces.Helpers.TransactionPropertyHandlers.TransactionPropertyHandlerState state)
        {
            if (TransactionType.CE_TRANTYPE_EST == state.TransactionType)
            {
                // Negating the old cost gives a reversing entry; for example, an old value of 12.5
                // becomes -12.5. A null value becomes 0.
                oldTransaction.UnitCost = propertyInfo.OldValue == null ? 0 : -(Double)propertyInfo.OldValue;
                newTransaction.UnitCost = propertyInfo.NewValue == null ? 0 : (Double)propertyInfo.NewValue;

                // QuantityAllGroup is filled by TransactionPropertyUnitsHandler for the all group,
                // so a quantity is only present here if that handler ran first.
                if (VelreLor.AccountingCore.AcctgMath.IsNotZero(state.QuantityAllGroup.Old))
                {
                    // Units are only filled in when none were set but a cost exists, so that the
                    // cost has a quantity to apply to.
                    if (VelreLor.AccountingCore.AcctgMath.IsZero(oldTransaction.Units) && VelreLor.AccountingCore.AcctgMath.IsNotZero(oldTransaction.UnitCost))
                    {
                        oldTransaction.Units = state.QuantityAllGroup.Old;
                    }
                }

                if (VelreLor.AccountingCore.AcctgMath.IsNotZero(state.QuantityAllGroup.New))
                {
                    if (VelreLor.AccountingCore.AcctgMath.IsZero(newTransaction.Units) && VelreLor.AccountingCore.AcctgMath.IsNotZero(newTransaction.UnitCost))
                    {
                        newTransaction.Units = state.QuantityAllGroup.New;
                    }
                }
            }
        }
    }
}
