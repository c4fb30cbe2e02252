using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJcPercentCompleteByJobRepository extends IRepository for use with JcPercentCompleteByJob object
    /// <remarks>
    /// You should not need to remove, create, or modify this interface in any way, unless you want to add
    /// new methods specific to an underlying table
    /// </remarks>
    /// </summary>
    public interface IJCPercentCompleteByJobRepository : IRepository<Entities.JCPercentCompleteByJob, JCPercentCompleteByJobKey>
    {
        /// <summary>
        /// The type parameter is spelled like the entity and hides it, so the caller provides the
        /// type argument.
        /// </summary>
        ushort GetFieldLength<JCPercentCompleteByJob>(string propertyName);
        /// <summary>
        /// Gives a display description for the named property, for use in user-facing text.
        /// </summary>
        string GetHumanReadableDescription(string propertyName);
    }
}
