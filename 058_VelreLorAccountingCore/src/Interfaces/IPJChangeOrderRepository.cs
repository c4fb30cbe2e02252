using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJChangeOrderRepository extends IEnhancedRepository for use with PJChangeOrder object
    /// </summary>
    public interface IPJChangeOrderRepository : IEnhancedRepository<PJChangeOrder, PJChangeOrderKey>
    {
        /// <summary>
        /// Looks the change order up by a double index rather than by the PJChangeOrderKey type.
        /// </summary>
        PJChangeOrder Get(double key);

        /// <summary>
        /// Removes the change order with the given double index rather than taking a key object.
        /// </summary>
        void Remove(double key);

        /// <summary>
        /// Checks whether the number is already used within the given job, so numbers need to be
        /// unique per job.
        /// </summary>
        bool NumberDoesExist(string number, double jobIndex);

        /// <summary>
        /// Returns the highest number used so far in the job, which callers can use when assigning
        /// the next one.
        /// </summary>
        string GetLastNumber(double jobIndex);

        /// <summary>
        /// Returns the Field length for the given property.
        /// </summary>
        [System.Obsolete("GetFieldLength is deprecated, please use GetFieldDef instead. The struct returned has a .FieldLength field you can cast as (UInt16)")]
        ushort GetFieldLength(string propertyName);
        /// <summary>
        /// Not obsolete, unlike GetFieldLength, so keep it when moving callers to GetFieldDef.
        /// </summary>
        string GetHumanReadableDescription(string propertyName);
    }
}
