namespace VelreLor.AccountingServices.Interfaces.Service.Common.Logging
{
    /// <summary>
    /// Writes the audit log entries of one entity type when a record is added, changed or removed.
    /// </summary>
    public interface ILoggingService<TEntity>
    {
        void LogAdd(TEntity newEntity, string logTaskDescription);

        void LogRemove(TEntity originalEntity, string logTaskDescription);

        void LogUpdate(TEntity originalEntity, TEntity newEntity, string logTaskDescription);
    }
}
