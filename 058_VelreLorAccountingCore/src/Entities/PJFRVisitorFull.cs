/*
 * Wraps a PJFRVisitor with three contacts: the visiting company, the person visited and an
 * internal follow-up contact.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRVisitorFull : PJFRObservationBase<PJFRVisitor, PJFRVisitorKey>
    {
        #region Public Properties
        public PJContact InternalFollowUpContact { get; set; }
        public PJContact PersonVisited { get; set; }
        public PJContact VisitingCompany { get; set; }
        public PJFRVisitor Visitor { get; set; }
        #endregion
        #region Public Methods
        /// <summary>
        /// Read-only alias of Visitor; the three contacts sit outside Entity.
        /// </summary>
        public override PJFRVisitor Entity { get => Visitor; }
        #endregion Public Methods
    }
}
