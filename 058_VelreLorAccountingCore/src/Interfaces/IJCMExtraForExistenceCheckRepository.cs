using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Extra existence check repository that does not extend IEnhancedRepository, so the string
    /// overload of Exists is its only existence test.
    /// </summary>
    public interface IJCMExtraForExistenceCheckRepository : IRepository<JCMExtraForExistenceCheck, JCMExtraForExistenceCheckKey>
    {
        /// <summary>
        /// Checks whether an extra exists for the given job without building a key.
        /// </summary>
        bool Exists(string job, string extra);

        /// <summary>
        /// GetFieldLength on JCMExtraForExistenceCheck will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (ushort)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>
        ushort GetFieldLength<JCMExtraForExistenceCheck>(string propertyName);
    }
}
