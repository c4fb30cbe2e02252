/*
 * Wraps a PJFRLabor with the employee contact it belongs to.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRLaborFull : PJFRObservationBase<PJFRLabor, PJFRLaborKey>
    {
        #region Public Properties
        public PJContact Employee { get; set; }
        public PJFRLabor Labor { get; set; }
        #endregion Public Properties
        #region Public Methods
        /// <summary>
        /// Returns Labor; assign Labor to change what Entity yields.
        /// </summary>
        public override PJFRLabor Entity { get => Labor; }
        #endregion Public Methods
    }
}
