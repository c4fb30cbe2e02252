/*
 * Bundles an RFI with its to, submitted-by, received-from, answered-by, CC and forwarded-to
 * contacts and custom field pairs; every property is an auto-property that stays null until
 * assigned.
 */
using VelreLor.AccountingCore.DTO;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
    public class PJRFISave
    {
        public PJRFI PJRFI { get; set; }
        public PJContact ToContact { get; set; }
        public PJContact SubmittedByContact { get; set; }
        public PJContact ReceivedFromContact { get; set; }
        public IEnumerable<PJContact> CCContacts { get; set; }
        public PJContact AnsweredByContact { get; set; }
        public IEnumerable<PJContact> ForwardedToContacts { get; set; }
        public IEnumerable<KeyValuePairDTO> CustomFields { get; set; }
    }
}
