/*
 * Bundles one PJRFI with a job dropdown entry and a sequence of related contacts for browsing
 * RFIs.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class PJRFIBrowseRFI
    {
        #region Public Properties
        public IEnumerable<PJContact> PJContacts { get; set; }
        public PJJobDropdown PJJobDropdown { get; set; }
        public PJRFI PJRFI { get; set; }
        #endregion Public Properties
    }
}
