using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Category repository for PJF. It has no GetFieldDef, so the non-obsolete generic
    /// GetFieldLength is the only way to get a field length here.
    /// </summary>
    public interface IJCMCategoryForPJFRepository : IRepository<JCMCategoryForPJF, JCMCategoryForPJFKey>
    {
        /// <summary>
        /// GetFieldLength on JCMCategoryForPJF will let you know the maximum character length, along
        /// with a number of other pieces of metadata that is kept about the data element.
        /// The result of this function can be cast as (ushort)
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>An integer representing the field length</returns>
        ushort GetFieldLength<JCMCategoryForPJF>(string propertyName);

        /// <summary>
        /// This function retrieves the label (human readable description) the data element
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <returns>A string representing the label name</returns>
        string GetHumanReadableDescription(string propertyName);
    }
}
