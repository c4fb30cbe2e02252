using System;
using System.Globalization;
using VelreLor.AccountingServices.Logging;
using VelreLor.AcctgInfrastructure.Repositories;

namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    /// <summary>
    /// Logging base for subcontractor hours worked logger.
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public abstract class PJFSubcontractorHrsWorkedLoggingServiceBaseModel<TEntity> : LoggingServiceBaseModel<TEntity>
    {
        /// <summary>
        /// Gets the subcontractor index.
        /// </summary>
        /// <param name="entity">The entity being saved or deleted.</param>
        /// <returns>Subcontractor index.</returns>
        protected abstract double GetSubcontractorIndex(TEntity entity);

        /// <inheritdoc />
        protected sealed override string FormatLogTitleMessage(TEntity entity, AuditSetupRepository.LogChangeType logChangeType)
        {
            // The change type enum is turned into its description through the static helper on
            // AuditSetupRepository.
            string logChangeTypeDescription = VelreLor.AcctgInfrastructure.Repositories.AuditSetupRepository.GetLogChangeTypeDescriptionFromEnum(logChangeType);
            // Time of log
            DateTime currentLocalDateTime = DateTime.Now;
            // The title is built with the invariant culture. ToShortDateString and
            // ToShortTimeString still follow the current thread culture, and the time is local
            // machine time. Example: "FieldReportVisitor Added on 1/2/2020 at 3:04 PM for
            // Subcontractor 12", where the subcontractor index, a double, is formatted
            // invariantly.
            return string.Format(
                CultureInfo.InvariantCulture,
                "{0} {1} on {2} at {3} for Subcontractor {4}",
                PervasiveTableHumanReadableName,
                logChangeTypeDescription,
                currentLocalDateTime.ToShortDateString(),
                currentLocalDateTime.ToShortTimeString(),
                GetSubcontractorIndex(entity));
        }
    }
}
