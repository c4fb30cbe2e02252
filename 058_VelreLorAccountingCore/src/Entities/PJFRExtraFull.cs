/*
 * Wraps a PJFRExtra with its subcontractor contact for use through PJFRObservationBase.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRExtraFull : PJFRObservationBase<PJFRExtra, PJFRExtraKey>
    {
        #region Public Properties
        public PJFRExtra Extra { get; set; }
        public PJContact Subcontractor { get; set; }
        #endregion Public Properties
        #region Public Methods
        /// <summary>
        /// Returns Extra, so Entity reflects whatever Extra is currently set to.
        /// </summary>
        public override PJFRExtra Entity { get => Extra; }
        #endregion Public Methods
    }
}
