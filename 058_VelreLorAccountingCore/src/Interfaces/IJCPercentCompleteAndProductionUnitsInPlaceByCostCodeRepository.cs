using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJcPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository extends IRepository for use with JcPercentCompleteAndProductionUnitsInPlaceByCostCode object
    /// <remarks>
    /// You should not need to remove, create, or modify this interface in any way, unless you want to add
    /// new methods specific to an underlying table
    /// </remarks>
    /// </summary>
    public interface IJCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository : IRepository<Entities.JCPercentCompleteAndProductionUnitsInPlaceByCostCode, JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey>
    {
        /// <summary>
        /// The type parameter shadows the entity name of the same spelling, so the type argument
        /// comes from the caller, not this interface.
        /// </summary>
        ushort GetFieldLength<JCPercentCompleteAndProductionUnitsInPlaceByCostCode>(string propertyName);
        /// <summary>
        /// Gives a display description for the named property, for use in messages shown to users.
        /// </summary>
        string GetHumanReadableDescription(string propertyName);
    }
}
