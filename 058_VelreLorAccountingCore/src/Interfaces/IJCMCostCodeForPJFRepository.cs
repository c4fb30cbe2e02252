using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Cost code repository for PJF that offers only the generic, non-obsolete GetFieldLength and
    /// labels on top of the base repository.
    /// </summary>
    public interface IJCMCostCodeForPJFRepository : IRepository<JCMCostCodeForPJF, JCMCostCodeForPJFKey>
    {
        /// <summary>
        /// GetFieldLength on JCMCostCodeForPJF will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (ushort)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>
        ushort GetFieldLength<JCMCostCodeForPJF>(string propertyName);

        /// <summary>
        /// This function retrieves the label (human readable description) the data element
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>A string representing the label name</returns>
        string GetHumanReadableDescription(string propertyName);
    }
}
