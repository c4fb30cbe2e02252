/*
 * Carries the parts of one email: sender, subject, body, recipient and copy lists, and two
 * separate attachment lists held as strings. No property is initialized here, so any collection
 * may be null.
 */
using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    public class EmailDTO
    {
        public string From { get; set; }

        public string Subject { get; set; }

        public IEnumerable<string> To { get; set; }

        public IEnumerable<string> Cc { get; set; }

        public IEnumerable<string> Attachments { get; set; }

        public IEnumerable<string> GlobalAttachments { get; set; }

        public string Body { get; set; }
    }
}
