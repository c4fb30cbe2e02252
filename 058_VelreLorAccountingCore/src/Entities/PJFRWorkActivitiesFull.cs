/*
 * Wraps a PJFRWorkActivities with its responsible company contact and current production figures.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRWorkActivitiesFull : PJFRObservationBase<PJFRWorkActivities, PJFRWorkActivitiesKey>
    {
        #region Public Properties
        public PJContact ResponsibleCompany { get; set; }
        public PJFRWorkActivities WorkActivities { get; set; }
        /// <summary>
        /// No range is enforced on either figure here; values are stored exactly as given.
        /// </summary>
        public double CurrentPercentComplete { get; set; }
        public double CurrentProductionUnitsInPlace { get; set; }
        /// <summary>
        /// Unit of measure text for the production units figure.
        /// </summary>
        public string ProductionUoM { get; set; }
        #endregion Public Properties
        #region Public Methods
        /// <summary>
        /// Returns WorkActivities only; the current figures and the contact sit outside Entity.
        /// </summary>
        public override PJFRWorkActivities Entity { get => WorkActivities; }
        #endregion Public Methods
    }
}
