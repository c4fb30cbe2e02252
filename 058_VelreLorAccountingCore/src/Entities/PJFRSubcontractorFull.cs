/*
 * Wraps a PJFRSubcontractor with its contact and a sequence of PJFRSubcontractorHrsWorked entries.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class PJFRSubcontractorFull : PJFRObservationBase<PJFRSubcontractor, PJFRSubcontractorKey>
    {
        #region Public Properties
        /// <summary>
        /// Null until assigned, as no initializer is given; check before enumerating.
        /// </summary>
        public IEnumerable<PJFRSubcontractorHrsWorked> HoursWorked { get; set; }
        public PJFRSubcontractor Subcontractor { get; set; }
        public PJContact SubcontractorContact { get; set; }
        #endregion Public Properties
        #region Public Methods
        /// <summary>
        /// Returns Subcontractor; HoursWorked and the contact are not reached through Entity.
        /// </summary>
        public override PJFRSubcontractor Entity { get => Subcontractor; }
        #endregion Public Methods
    }
}
