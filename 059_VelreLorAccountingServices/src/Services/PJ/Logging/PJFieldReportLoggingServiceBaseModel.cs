namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    using System.Globalization;

    using VelreLor.AcctgInfrastructure.Repositories;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingServices.Logging;

    /// <summary>
    /// Provides functionality for Pervasive audit logging for field report records
    /// </summary>
    /// <typeparam name="TEntity">The logged entity type.</typeparam>
    public abstract class PJFieldReportLoggingServiceBaseModel<TEntity> : LoggingServiceBaseModel<TEntity>
    {
        /// <summary>
        /// Gets the index value.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>The index value.</returns>
        protected abstract double GetFieldReportIndex(TEntity entity);

        /// <summary>
        /// This function formats the string for the title of each log item.
        /// </summary>
        /// <param name="entity">The item to format the log title with.</param>
        /// <param name="logChangeType">Enum representing if change was an add, update, or delete.</param>
        /// <returns>The formatted log title.</returns>
        protected sealed override string FormatLogTitleMessage(TEntity entity, AuditSetupRepository.LogChangeType logChangeType)
        {
            // The title reads, for example, "FieldReportEquipment Add on 3/4/2021 at 2:05 PM for
            // Field Report 17".
            string changeType = VelreLor.AcctgInfrastructure.Repositories.AuditSetupRepository.GetLogChangeTypeDescriptionFromEnum(logChangeType);

            // Local time is used, and the short date and time formats follow the current culture
            // even though the outer format is invariant.
            var now = System.DateTime.Now;

            return string.Format(
                CultureInfo.InvariantCulture,
                "{0} {1} on {2} at {3} for Field Report {4}",
                this.PervasiveTableHumanReadableName,
                changeType,
                now.ToShortDateString(),
                now.ToShortTimeString(),
                this.GetFieldReportIndex(entity));
        }
    }
}
