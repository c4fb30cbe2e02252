using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of EQEquipment records, as EQEquipmentRepository implements it.
    /// </summary>
    public interface IEQEquipmentRepository : IEnhancedRepository<EQEquipment, EQEquipmentKey>
    {
    }
}
