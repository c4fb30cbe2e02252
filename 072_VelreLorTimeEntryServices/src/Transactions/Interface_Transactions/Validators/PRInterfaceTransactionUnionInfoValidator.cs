/*
 * Checks a transaction's union ID, union local and union class as a set. The first two rules make
 * the three fields all or nothing: a union ID needs both a local and a class, and a local or class
 * needs a union ID. Only after that do the existence checks run, each scoped under the values
 * before it. The first rule that fails throws.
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
    /// This class validates the union info from transaction table.
    /// </summary>
    public class PRInterfaceTransactionUnionInfoValidator : IPRUnionInfoValidator
    {
        /// <summary>
        /// Lazy, so a transaction with no union data never creates these repositories.
        /// </summary>
        private readonly Lazy<IPRSUnionRepository> _prsUnionRepository;
        private readonly Lazy<IPRSUnionClassRepository> _prsUnionClassRepository;
        private readonly Lazy<IPRSUnionLocalRepository> _prsUnionLocalRepository;

        public PRInterfaceTransactionUnionInfoValidator(
            Lazy<IPRSUnionRepository> prsUnionRepository,
            Lazy<IPRSUnionClassRepository> prsUnionClassRepository,
            Lazy<IPRSUnionLocalRepository> prsUnionLocalRepository
            )
        {
            _prsUnionRepository = prsUnionRepository;
            _prsUnionClassRepository = prsUnionClassRepository;
            _prsUnionLocalRepository = prsUnionLocalRepository;
        }

        public void ValidateUnionInfo(string unionId, string unionLocal, string unionClass)
        {
            if (!string.IsNullOrEmpty(unionId))
            {
                // Example: union U1 with local L5 and a blank class fails here with
                // UnionIDFilledIn, before any repository lookup.
                if (string.IsNullOrEmpty(unionClass) || string.IsNullOrEmpty(unionLocal))
                {
                    throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.UnionIDFilledIn));
                }
            }

            if (string.IsNullOrEmpty(unionId))
            {
                if (!string.IsNullOrEmpty(unionClass) || !string.IsNullOrEmpty(unionLocal))
                {
                    throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.UnionIDRequired));
                }
            }

            if (!string.IsNullOrEmpty(unionId))
            {
                if (!_prsUnionRepository.Value.Exists(new PRSUnionKey { Union_ID = unionId }))
                {
                    throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.UnionIDDoesNotExist));
                }
            }

            // By this point a non-empty local implies a non-empty union ID, because the second
            // rule has already thrown otherwise, so the key never pairs a local with a blank
            // union.
            if (!string.IsNullOrEmpty(unionLocal))
            {
                if (!_prsUnionLocalRepository.Value.Exists(new PRSUnionLocalKey { Union_ID = unionId, Union_Local = unionLocal }))
                {
                    throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.UnionLocalDoesNotExist));
                }
            }

            if (!string.IsNullOrEmpty(unionClass))
            {
                // The class is looked up under both the union and the local, so a class that
                // exists under another local of the same union still fails.
                if (!_prsUnionClassRepository.Value.Exists(new PRSUnionClassKey { Union_ID = unionId, Union_Local = unionLocal, Union_Class = unionClass }))
                {
                    throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.UnionClassDoesNotExist));
                }
            }
        }
    }
}
