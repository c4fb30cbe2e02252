/*
 * Holds the TSCustomList of options for an extra's type.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRExtraCustomLists
    {
        #region Public Properties
        public TSCustomList ExtraType { get; set; }
        #endregion Public Properties
    }
}
