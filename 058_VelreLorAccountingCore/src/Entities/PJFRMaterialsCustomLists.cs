/*
 * Holds the TSCustomList of unit options for a material's quantity.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRMaterialsCustomLists
    {
        #region Public Properties
        public TSCustomList QuantityUnitOfMeasurement { get; set; }
        #endregion Public Properties
    }
}
