/*
 * Wraps a PJFRMaterial with three contacts: the supplier it was purchased from, the freight
 * company and whoever received it.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRMaterialFull : PJFRObservationBase<PJFRMaterial, PJFRMaterialKey>
    {
        #region Public Properties
        public PJContact FreightCompany { get; set; }
        public PJFRMaterial Material { get; set; }
        public PJContact PurchasedFrom { get; set; }
        public PJContact ReceivedBy { get; set; }
        #endregion Public Properties
        #region Public Methods
        /// <summary>
        /// Returns Material only; the three contacts are not reached through Entity.
        /// </summary>
        public override PJFRMaterial Entity { get => Material; }
        #endregion Public Methods
    }
}
