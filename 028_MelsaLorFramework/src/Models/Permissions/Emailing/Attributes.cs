/*
 * Emailing permissions are split into two flag groups, how a message is delivered and which
 * attachment formats are allowed. The Emailing constructor creates both groups. Each of the three
 * levels has its own TenantAccess.
 */
namespace MelsaLor.Framework.Models.Permissions.Emailing
{
    public class AttachmentType
    {
        public AttachmentType() { }
        public bool Word { get; set; }
        public bool Excel { get; set; }
        public bool Pdf { get; set; }
        public bool Csv { get; set; }
        public bool Xml { get; set; }
        public bool Json { get; set; }
        public bool Definition { get; set; }

        public int TenantAccess { get; set; }
    }
    public class DeliveryMethod
    {
        public DeliveryMethod() { }
        /// <summary>
        /// The delivery flags are independent, so any mix of them can be stored, including all
        /// false.
        /// </summary>
        public bool Link { get; set; }
        public bool EmbeddedHTML { get; set; }
        public bool Attachment { get; set; }

        public int TenantAccess { get; set; }
    }
    public class Emailing
    {
        public Emailing()
        {
            DeliveryMethod = new DeliveryMethod();
            AttachmentType = new AttachmentType();
        }
        public DeliveryMethod DeliveryMethod { get; set; }
        public AttachmentType AttachmentType { get; set; }
        public int TenantAccess { get; set; }
    }
}
