/*
 * Rejects a non-empty expense account that the account repository does not report as existing; a
 * null or empty account passes without a lookup.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    /// <summary>
    /// This class validates the gl account from transaction table.
    /// </summary>
    public class PRInterfaceTransactionGLAccountValidator : IPRGLAccountValidator
    {
        private readonly Lazy<IGLMAccountRepository> _glAccountRepository;

        public PRInterfaceTransactionGLAccountValidator(Lazy<IGLMAccountRepository> glAccountRepository)
        {
            _glAccountRepository = glAccountRepository;
        }


        public void ValidateGLInfo(string expenseAccount)
        {
            if (!string.IsNullOrEmpty(expenseAccount))
            {
                // The repository is queried with the plain account string, not a key object, and
                // the lazy repository is created on this first use.
                if (!_glAccountRepository.Value.Exists(expenseAccount))
                {
                    throw new ValidationException(ValidationMessages.InvalidExpenseAccount);
                }
            }
        }
    }
}
