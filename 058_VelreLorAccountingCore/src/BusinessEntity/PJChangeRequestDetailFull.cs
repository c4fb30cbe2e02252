/*
 * Bundles a change request detail with two document contact entries: one vendor, one miscellaneous
 * contact.
 */
namespace VelreLor.AccountingCore.BusinessEntity
{
    using Entities;

    public class PJChangeRequestDetailFull
    {
        public PJChangeRequestDetail PJChangeRequestDetail { get; set; }
        public PJDocumentContactEntry Vendor { get; set; }
        public PJDocumentContactEntry CdMiscContact { get; set; }
    }
}
