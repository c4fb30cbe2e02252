/*
 * Wraps a PJFREquipment with its renting party contact as an observation type built on
 * PJFRObservationBase.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFREquipmentFull : PJFRObservationBase<PJFREquipment, PJFREquipmentKey>
    {
        #region Public Properties
        public PJFREquipment Equipment { get; set; }
        public PJContact RentingParty { get; set; }
        #endregion Public Properties
        #region Public Methods
        /// <summary>
        /// This is a read-only alias of Equipment, so it stays null until Equipment is set.
        /// </summary>
        public override PJFREquipment Entity { get => Equipment; }
        #endregion Public Methods
    }
}
