/*
 * Holds the TSCustomList option sets for an equipment entry's reading unit of measure and
 * ownership type.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFREquipmentCustomLists
    {
        #region Public Properties
        public TSCustomList ReadingUnitOfMeasure { get; set; }
        public TSCustomList OwnershipType { get; set; }
        #endregion Public Properties
    }
}
