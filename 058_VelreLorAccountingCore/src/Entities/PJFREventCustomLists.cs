/*
 * Holds the TSCustomList of event type options, declared as a public field rather than a property.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFREventCustomLists
    {
        #region Public Properties
        public TSCustomList EventType;
        #endregion Public Properties
    }
}
