using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// This object is for ESC use only, and is meant to quickly check if a Job exists and return
    /// <remarks>
    /// You should not need to remove, create, or modify this interface in any way, unless you want to add
    /// new methods specific to an underlying table
    /// </remarks>
    /// </summary>
    public interface IJCMJobForExistenceCheckRepository : IRepository<JCMJobForExistenceCheck, JCMJobForExistenceCheckKey>
    {
        /// <summary>
        /// Answers only whether the job is present, so a caller can check a job without loading a
        /// full record.
        /// </summary>
        bool Exists(string job);
        /// <summary>
        /// The type parameter is named like the entity and shadows it in this signature, so the
        /// caller chooses the type argument.
        /// </summary>
        ushort GetFieldLength<JCMJobForExistenceCheck>(string propertyName);
    }
}
