/*
 * Answers existence and list questions about cost codes through separate repositories, and
 * resolves one cost code for a job and extra in GetValidCostCode. That method checks the job, the
 * extra and the cost code in order. At the first failure it returns null with one message in
 * errors. Otherwise it reads the cost code and, when allowed, adds it from the standard cost code.
 * A null extra is treated as empty wherever an extra is taken.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// Reads a job's cost codes from MASTER.JCM, checks that one exists, and adds a missing one from the standard
    /// cost code of the same code when asked to.
    /// </summary>
    public class JCCostCodeService : IJCCostCodeService
    {
        private readonly IJCMCostCodeRepository _costCodeRepository;
        private readonly IJCMCostCodeListForPJFRepository _costCodeListForPJFRepository;
        private readonly IJCMCostCodeForExistenceCheckRepository _costCodeForExistenceCheckRepository;
        private readonly IJCStandardCostCodeRepository _standardCostCodeRepository;
        private readonly IJCMJobForExistenceCheckRepository _jobForExistenceCheckRepository;
        private readonly IJCMExtraForExistenceCheckRepository _extraForExistenceCheckRepository;

        public JCCostCodeService(IJCMCostCodeRepository costCodeRepository, IJCMCostCodeListForPJFRepository costCodeListForPJFRepository,
            IJCMCostCodeForExistenceCheckRepository costCodeForExistenceCheckRepository, IJCStandardCostCodeRepository standardCostCodeRepository,
            IJCMJobForExistenceCheckRepository jobForExistenceCheckRepository, IJCMExtraForExistenceCheckRepository extraForExistenceCheckRepository)
        {
            _costCodeRepository = costCodeRepository ?? throw new ArgumentNullException("costCodeRepository");
            _costCodeListForPJFRepository = costCodeListForPJFRepository ?? throw new ArgumentNullException("costCodeListForPJFRepository");
            _costCodeForExistenceCheckRepository = costCodeForExistenceCheckRepository ?? throw new ArgumentNullException("costCodeForExistenceCheckRepository");
            _standardCostCodeRepository = standardCostCodeRepository ?? throw new ArgumentNullException("standardCostCodeRepository");
            _jobForExistenceCheckRepository = jobForExistenceCheckRepository ?? throw new ArgumentNullException("jobForExistenceCheckRepository");
            _extraForExistenceCheckRepository = extraForExistenceCheckRepository ?? throw new ArgumentNullException("extraForExistenceCheckRepository");
        }

        public bool Exists(string job, string costCode)
        {
            // The two-argument form checks for a cost code held directly on the job, using an
            // empty extra.
            return Exists(job, string.Empty, costCode);
        }

        public bool Exists(string job, string extra, string costCode)
        {
            // A null extra is checked as empty.
            return _costCodeForExistenceCheckRepository.Exists(job, extra ?? string.Empty, costCode);
        }

        public IEnumerable<JCMCostCode> GetListByJob(string job)
        {
            return _costCodeRepository.GetListByJob(job);
        }

        public IEnumerable<JCMCostCodeListForPJF> GetListForPJFByJobAndExtraWhereGroupCostCodeFalse(string job, string extra)
        {
            // Lists only cost codes whose group cost code flag is false.
            return _costCodeListForPJFRepository.GetListByJobAndExtraAndGroupCostCode(job, extra ?? string.Empty, false);
        }

        /// <summary>
        /// The cost code of the job and extra, or null with the reason added to errors. A null extra becomes empty.
        /// With createIfNotFound, a cost code that the job lacks is added from the standard cost code of that code.
        /// </summary>
        public JCMCostCodeForList GetValidCostCode(ref string job, ref string extra, string costCode, ref IList<string> errors, bool createIfNotFound)
        {
            // A null list is replaced, and the caller gets the new list back through ref.
            if (errors == null) errors = new List<string>();
            // The normalized extra is also written back to the caller.
            extra = extra ?? string.Empty;

            // A null or empty job fails without a repository call; the message names the job as
            // given.
            if (string.IsNullOrEmpty(job) || !_jobForExistenceCheckRepository.Exists(job))
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExistIn, "Job " + job));
                return null;
            }
            // An empty extra means no extra, so this check is skipped.
            if (extra.Length > 0 && !_extraForExistenceCheckRepository.Exists(job, extra))
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExistIn, "Job " + job + " Extra " + extra));
                return null;
            }
            if (string.IsNullOrEmpty(costCode))
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Cost_Code"));
                return null;
            }

            // This is read only after the job and extra are known to exist and a cost code is
            // given.
            var found = _costCodeRepository.Get(new JCMCostCodeKey { Job = job, Extra = extra, CostCode = costCode });
            if (found != null)
            {
                return ToListItem(found);
            }

            // Without createIfNotFound the standard table is not read, so a missing cost code
            // fails here. For example, job 100 with an empty extra, cost code 0100 absent and
            // createIfNotFound false adds the message for "Job/Extra 100/" and returns null.
            var standard = createIfNotFound ? _standardCostCodeRepository.Get(costCode) : null;
            if (standard == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExistIn, "Job/Extra " + job + "/" + extra));
                return null;
            }

            // The new cost code takes its Initialize defaults, the requested key, and the standard
            // code's descriptive and posting settings.
            var added = new JCMCostCode();
            _costCodeRepository.Initialize(added);
            added.Job = job;
            added.Extra = extra;
            added.CostCode = costCode;
            added.Description = standard.Description;
            added.GroupCostCode = standard.GroupCostCode;
            added.AccumulateAs = standard.AccumulateAs;
            added.CostUnitDescription = standard.CostUnitDescription;
            added.ProductionUnitDesc = standard.ProductionUnitDesc;
            added.OverheadTable = standard.OverheadTable;
            added.SendCosttoBillings = standard.SendCosttoBillings;
            added.UseEmplWorkStateLocal = standard.UseEmployeeWorkState;
            added.ExemptStatus = standard.ExemptStatus;
            // The list item is built from the record after it has been passed to Add.
            _costCodeRepository.Add(added);
            return ToListItem(added);
        }

        /// <summary>
        /// AccumulateAs is turned into text with the invariant culture, so the same number gives
        /// the same string on every machine.
        /// </summary>
        private static JCMCostCodeForList ToListItem(JCMCostCode costCode)
        {
            return new JCMCostCodeForList
            {
                CostCode = costCode.CostCode,
                Description = costCode.Description,
                ProductionUnitDesc = costCode.ProductionUnitDesc,
                AccumulateAs = costCode.AccumulateAs.ToString(CultureInfo.InvariantCulture),
                CostUnitDescription = costCode.CostUnitDescription
            };
        }
    }
}
