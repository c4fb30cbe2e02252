/*
 * Gathers an RFI with the data shown around it: its job, its custom fields, the urgency and status
 * option lists, single contacts for each role and sequences of CC and forwarded-to contacts.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class PJRFIFull
    {
        #region Public Properties
        public IEnumerable<PJContact> CCContacts { get; set; }
        public CustomFields CustomFields { get; set; }
        public IEnumerable<PJContact> ForwardedToContacts { get; set; }
        public PJContact AnsweredByContact { get; set; }
        public PJContact ReceivedFromContact { get; set; }
        public PJContact SubmittedByContact { get; set; }
        public PJContact ToContact { get; set; }
        public PJJob PJJob { get; set; }
        public PJRFI PJRFI { get; set; }
        /// <summary>
        /// Each of these is a TSCustomList, holding a set of options and a default.
        /// </summary>
        public TSCustomList Urgency { get; set; }
        public TSCustomList Status { get; set; }
        #endregion Public Properties
    }
}
