using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJcPercentCompleteByExtraRepository extends IRepository for use with JcPercentCompleteByExtra object
    /// <remarks>
    /// You should not need to remove, create, or modify this interface in any way, unless you want to add
    /// new methods specific to an underlying table
    /// </remarks>
    /// </summary>
    public interface IJCPercentCompleteByExtraRepository : IRepository<Entities.JCPercentCompleteByExtra, JCPercentCompleteByExtraKey>
    {
        /// <summary>
        /// The type parameter shadows the entity name, so the caller's type argument decides which
        /// type's field is looked up.
        /// </summary>
        ushort GetFieldLength<JCPercentCompleteByExtra>(string propertyName);
        /// <summary>
        /// Gives a display description for the named property, for use in user-facing text.
        /// </summary>
        string GetHumanReadableDescription(string propertyName);
    }
}
