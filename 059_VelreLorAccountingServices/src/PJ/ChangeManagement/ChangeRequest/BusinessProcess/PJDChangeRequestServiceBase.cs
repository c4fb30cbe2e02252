using System;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// This is the Base class for PJD ChangeRequest Tasks
    /// </summary>
    public abstract class PJDChangeRequestServiceBase
    {
        /// <summary>
        /// Returns the PJD Job index.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="getPJJobRepo">The get PJ job repo.</param>
        /// <param name="getJCJobRepo">The get JC job repo.</param>
        /// <param name="customDescriptionService">The custom description service.</param>
        /// <returns>Job Index</returns>
        /// <exception cref="ServiceValidationException">If the job is empty, is not found or is not a Dual Job.</exception>
        protected double GetJobIndexFromJob(
            string job,
            Func<IPJJobRepository> getPJJobRepo,
            Func<IJCMJobRepository> getJCJobRepo,
            ICustomDescriptionService customDescriptionService)
        {
            // A null or empty job fails before any repository is touched.
            if (string.IsNullOrEmpty(job))
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidGeneric, "[16F]")
                    .ApplyCustomDescriptions(customDescriptionService));
            }

            var entityResult = getPJJobRepo().GetPJJob(job);

            JCMJob jobResult = null;

            // The JC job repository is only queried when no PJ job is found; it only decides which
            // error message is given.
            if (entityResult == null)
            {
                jobResult = getJCJobRepo().Get(new JCMJobKey { Job = job });
            }

            if (entityResult == null && jobResult == null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.GenericNotExist, "[16F]", job)
                        .ApplyCustomDescriptions(customDescriptionService));
            }

            // A job found only in JC reaches this point with a null PJ entity and is reported as
            // not a dual job rather than as missing.
            if (entityResult == null || !entityResult.DualJob)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NotDualJob, job));
            }

            return entityResult.JobIndex;
        }
    }
}
