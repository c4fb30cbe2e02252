using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJcPercentCompleteByCategoryRepository extends IRepository for use with JcPercentCompleteByCategory object
    /// <remarks>
    /// You should not need to remove, create, or modify this interface in any way, unless you want to add
    /// new methods specific to an underlying table
    /// </remarks>
    /// </summary>
    public interface IJCPercentCompleteByCategoryRepository : IRepository<Entities.JCPercentCompleteByCategory, JCPercentCompleteByCategoryKey>
    {
        /// <summary>
        /// The type parameter shares the entity's name and hides it here, so the length is asked
        /// for whatever type the caller passes.
        /// </summary>
        ushort GetFieldLength<JCPercentCompleteByCategory>(string propertyName);
        /// <summary>
        /// Gives a display description for the named property, for use in user-facing text.
        /// </summary>
        string GetHumanReadableDescription(string propertyName);
    }
}
