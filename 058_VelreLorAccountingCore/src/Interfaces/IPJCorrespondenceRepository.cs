using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJCorrespondenceRepository extends IEnhancedRepository for use with PJCorrespondence object
    /// </summary>
    public interface IPJCorrespondenceRepository : IEnhancedRepository<PJCorrespondence, PJCorrespondenceKey>
    {
       
        /// <summary>
        /// Returns the Field length for the given property.
        /// </summary>
        [System.Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);
        /// <summary>
        /// The only other member besides the obsolete GetFieldLength; gives a property's display
        /// text.
        /// </summary>
        string GetHumanReadableDescription(string propertyName);
    }
}
