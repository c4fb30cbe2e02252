using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Existence checks for equipment. One overload takes the typed key and the other takes the raw
    /// equipment id as a string, so callers can check without building a key first.
    /// </summary>
    public interface IEQEquipmentExistsRepository  : IRepository<EQEquipmentExists, EQEquipmentExistsKey>
    {
        /// <summary>
        /// This function determines whether or not a given equipment exists
        /// </summary>
        /// <param name="equipment">The EQEquipmentExists key to be checked for existence</param>
        /// <returns>True or false depending on existence</returns>
        bool Exists(EQEquipmentExistsKey equipment);
        /// <summary>
        /// This function determines whether or not a given equipment exists
        /// </summary>
        /// <param name="equipment">The equipment id to check for existence</param>
        /// <returns>True or false depending on existence</returns>
        bool Exists(string equipment);
    }
}
