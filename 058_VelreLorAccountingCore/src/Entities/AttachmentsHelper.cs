using System.Collections;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Provides static methods to help with parsing project attachment strings
    /// </summary>
    public class AttachmentsHelper
    {
        /// <summary>
        /// Formats the attachments data (file name, description, contact, etc) into the format for the attachments table form
        /// </summary>
        /// <param name="notes">The notes part of the attachment field data</param>
        /// <param name="links">The links, including attached documents, of the attachment field data</param>
        public static string FormatAttachments(string notes, ArrayList links)
        {
            // The layout is the links joined by "|", then "||", then the notes. For links a and b
            // with notes "n" this gives "a|b||n".
            string attachments = string.Empty;
            if (links != null)
            {
                // Null links are treated the same as an empty list. Each element is turned into
                // text with ToString, and a null element becomes an empty slot.
                attachments += string.Join("|", links.ToArray());
            }
            attachments += "||";
            if (!string.IsNullOrEmpty(notes))
            {
                attachments += notes;
            }
            return attachments;
        }

        /// <summary>
        /// Parses the attachments data into notes/links
        /// </summary>
        /// <param name="attachments">The text representation of the Attachments field</param>
        /// <param name="notes">(out) The notes part of the attachments field</param>
        /// <param name="links">(out) The links part of the attachments field, including attached documents</param>
        public static void ParseAttachments(string attachments, out string notes, out ArrayList links)
        {
            // The split point is the first "||", not the last. So an empty link between two
            // others, as in "a||b||n", is read as the notes separator.
            int lastPipe = attachments.IndexOf("||");
            // When "||" is missing, IndexOf returns -1 and the result is empty notes and links.
            // A null input throws NullReferenceException.
            if (lastPipe < 0)
            {
                notes = string.Empty;
                links = new ArrayList();
                return;
            }
            string linksPart = attachments.Substring(0, lastPipe);
            notes = attachments.Substring(lastPipe + 2);
            // An empty links part gives an empty list rather than a list holding one empty string.
            // This is what makes "||notes" round-trip to no links.
            if (string.IsNullOrEmpty(linksPart))
            {
                links = new ArrayList();
                return;
            }
            // Links come back as strings even if they were other objects when formatted.
            links = new ArrayList(linksPart.Split('|'));
        }
    }
}
