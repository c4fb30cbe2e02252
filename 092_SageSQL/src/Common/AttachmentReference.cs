/*
 * Loads the attachment reference rows for one attachment id by running a stored procedure inside
 * the caller's transaction. Each row becomes a plain object with four settable properties. Columns
 * are read by position, so the procedure must keep returning schema, table, reference id and
 * attachment id in that order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Threading.Tasks;

namespace Sage.SQL.Common
{
    public class AttachmentReference
    {
        /// <summary>
        /// An empty list, not null, comes back when the procedure yields no rows. The command and
        /// reader are disposed before returning, while the transaction stays with the caller.
        /// </summary>
        public static List<AttachmentReference> Select_By_AttachmentId(Transaction transaction, Guid attachmentId)
        {
            var references = new List<AttachmentReference>();

            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("AttachmentId", attachmentId);

                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Attachment_References¦B¦AttachmentId]"))
                {
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            AttachmentReference reference = new AttachmentReference();
                            {
                                reference.SchemaName = reader.GetString(0);
                                reference.TableName = reader.GetString(1);
                                reference.ReferenceId = reader.GetGuid(2);
                                reference.AttachmentId = reader.GetGuid(3);
                            };
                            references.Add(reference);
                        }
                    }
                }
            }

            return references;
        }

        public string SchemaName { get; set; }
        public string TableName { get; set; }
        public Guid ReferenceId { get; set; }
        public Guid AttachmentId { get; set; }
    }
}
