/*
 * Extension methods link and unlink an attachment and an entity row, and read attachments or their
 * count for one entity row. Link and unlink statements target a table named after the entity
 * followed by ↔Attachments, which holds the entity's _Id and the attachment's _Id. Each action has
 * a Guid overload that uses the entity's _Id directly, and a string overload that first looks up
 * _Id by Row_ID in the same SQL batch. All work runs in a caller-supplied Sage.SQL.Transaction and
 * none of these methods commits. Listing pages through the link table and passes the chosen ids to
 * a stored procedure, while counting reads [Common].[Attachment_References].
 */
namespace Sage.BISQL
{
    using Sage.SQL;

    public static class SQL_Common_Attachment_Extensions
    {
        #region CreateReference

        /// <summary>
        /// Inserts one link row. The VALUES list names no columns, so it relies on the link table
        /// having the entity id column first and the attachment id column second.
        /// </summary>
        public static void CreateReference(this Sage.SQL.Common.Attachment attachment,
            Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.TableEnumeration table, System.Guid _Id)
        {
            using (var command = transaction.CreateCommand())
            {
                // Both ids are bound as parameters. Only the table name is concatenated, after
                // EscapeBrackets, between the [ and ] delimiters.
                command.SetParameter("SudaId", _Id);
                command.SetParameter("AttachmentId", attachment._Id);

                command.ExecuteNonQuery(
                    @"INSERT INTO [dbo].[" + table.ToString().EscapeBrackets() +
                    @"↔Attachments] VALUES (@SudaId, @AttachmentId);"
                );
            }
        }

        public static void CreateReference(this Sage.SQL.Common.Attachment attachment,
            Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.TableEnumeration table, string Row_ID)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("AttachmentId", attachment._Id);

                command.ExecuteNonQuery(
                        @"DECLARE @_Id [uniqueidentifier] = null; SELECT @_Id = [_Id] FROM [dbo].[" +
                        table.ToString().EscapeBrackets() + "] WHERE [Row_ID] = @Row_ID; " +
                        @"INSERT INTO [dbo].[" + table.ToString().EscapeBrackets() +
                        @"↔Attachments] VALUES (@_Id, @AttachmentId);"
                );
            }
        }
        #endregion

        #region DeleteReference
        /// <summary>
        /// Deletes the link row matching both ids. The entity id column is the table name plus _Id;
        /// for a table Customer, the column is [Customer_Id]. A pair that is not linked matches no
        /// rows, and the ExecuteNonQuery result is not inspected.
        /// </summary>
        public static void DeleteReference(this Sage.SQL.Common.Attachment attachment,
            Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.TableEnumeration table, System.Guid _Id)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("SudaId", _Id);
                command.SetParameter("AttachmentId", attachment._Id);

                command.ExecuteNonQuery(
                        @"DELETE FROM [dbo].[" + table.ToString().EscapeBrackets() +
                        @"↔Attachments] WHERE (([" + table.ToString().EscapeBrackets() +
                        @"_Id] = @SudaId) AND ([Attachment_Id] = @AttachmentId));"
                );
            }
        }

        public static void DeleteReference(this Sage.SQL.Common.Attachment attachment,
            Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.TableEnumeration table, string Row_ID)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("AttachmentId", attachment._Id);

                command.ExecuteNonQuery(
                        @"DECLARE @_Id [uniqueidentifier] = null; SELECT @_Id = [_Id] FROM [dbo].[" +
                        table.ToString().EscapeBrackets() + "] WHERE [Row_ID] = @Row_ID; " +
                        @"DELETE FROM [dbo].[" + table.ToString().EscapeBrackets() +
                        @"↔Attachments] WHERE (([" + table.ToString().EscapeBrackets() +
                        @"_Id] = @_Id) AND ([Attachment_Id] = @AttachmentId));"
                );
            }
        }
        #endregion

        #region SelectAttachmentList_ByEntityRowID
        /// <summary>
        /// Returns one page of the attachments linked to the entity row whose Row_ID is
        /// entityRow_ID, ordered by attachment _Id. The page's ids go into a table variable of type
        /// [Common].[Attachment.Ids¦T]. [Common].[Attachment¦B¦_Ids] then returns the attachment
        /// rows, which Attachment.Read adds to the list along with the requested subTables. Passing
        /// skip 0 and take int.MaxValue asks for every attachment.
        /// </summary>
        public static System.Collections.Generic.List<Sage.SQL.Common.Attachment> SelectAttachmentList_ByEntityRowID(Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.TableEnumeration entity, string entityRow_ID, int skip, int take, params Sage.SQL.Common.Attachment.SubTable[] subTables)
        {
            var list = new System.Collections.Generic.List<Sage.SQL.Common.Attachment>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("entityRow_ID", entityRow_ID);

                // The count query is added only when paging is in use. Skip 10 with take 20 gives
                // true. Skip 0 with take int.MaxValue gives false, and the batch starts at
                // DECLARE.
                bool includeCounts = (skip != 0) || (take != int.MaxValue);

                string opt_totalCount_Approx = string.Empty;

                if (includeCounts)
                {
                    // This is placed ahead of the paging statements, so its one-row result set
                    // comes before the attachment rows.
                    opt_totalCount_Approx =
                        @"SELECT COUNT_BIG(*) FROM [Common].[Attachment] " +
                        @"JOIN [dbo].[" + entity.ToString() + @"↔Attachments] ON [dbo].[" + entity.ToString() + @"↔Attachments].[Attachment_Id] = [Common].[Attachment].[_Id] " +
                        @"JOIN [dbo].[" + entity.ToString() + @"] ON [dbo].[" + entity.ToString() + @"].[_Id] = [dbo].[" + entity.ToString() + @"↔Attachments].[" + entity.ToString() + @"_Id] " +
                        @"AND [dbo].[" + entity.ToString() + @"].[Row_ID] = @entityRow_ID; ";
                }

                // skip and take are ints written into the text as literals. For example, skip 20
                // and take 10 produce OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY.
                var statement =
                    opt_totalCount_Approx + @"DECLARE @_Ids [Common].[Attachment.Ids¦T]; " +
                    @"INSERT INTO @_Ids([Id]) SELECT [Common].[Attachment].[_Id] " +
                    @"FROM [Common].[Attachment] JOIN [dbo].[" + entity.ToString() + @"↔Attachments]" +
                    @" ON [dbo].[" + entity.ToString() + @"↔Attachments].[Attachment_Id] = [Common].[Attachment].[_Id] " +
                    @"JOIN [dbo].[" + entity.ToString() + @"] ON [dbo].[" + entity.ToString() + @"].[_Id] = [dbo].[" + entity.ToString() + @"↔Attachments].[" + entity.ToString() + @"_Id] " +
                    @"AND [dbo].[" + entity.ToString() + @"].[Row_ID] = @entityRow_ID " +
                    @"ORDER BY [Common].[Attachment].[_Id] OFFSET " +
                    skip + @" ROWS FETCH NEXT " + take + @" ROWS ONLY; " +
                    @"EXEC [Common].[Attachment¦B¦_Ids] @_Ids;";

                statement = transaction.Connection.Database.AdjustCollation(statement);

                using (var reader = command.ExecuteQuery(statement))
                {
                    // With counts included, the first result set is the count, so NextResult must
                    // succeed before the attachment rows can be read. Without counts, the
                    // attachment rows are the first result set.
                    if (includeCounts)
                    {
                        if (reader.HasRows && reader.Read())
                        {
                            var count = reader.GetInt64(0);
                        }

                        if (reader.NextResult() && reader.HasRows)
                        {
                            Sage.SQL.Common.Attachment.Read(reader, list, subTables);
                        }
                    }
                    else
                    {
                        if (reader.HasRows)
                        {
                            Sage.SQL.Common.Attachment.Read(reader, list, subTables);
                        }

                        var count = list.Count;
                    }
                }
            }

            return list;
        }
        #endregion
        #region GetAttachmentCount_ByEntityRowID

        /// <summary>
        /// Gets the count of the attachment of the given entity and its ID.
        /// </summary>
        /// <param name="transaction">The transaction in which the count is queried.</param>
        /// <param name="entity">Table as in dbo.TableEnumeration</param>
        /// <param name="entityRow_ID">The Row_ID of the table from which we're looking to get the attachment count</param>
        /// <returns>A Long integer containing the count of the attachments</returns>
        public static long GetAttachmentCount_ByEntityRowID(Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.TableEnumeration entity, string entityRow_ID)
        {

            using (var command = transaction.CreateCommand())
            {
                // The schema is fixed to dbo, matching the [dbo] table the entity id is read from.
                command.SetParameter("SchemaName", "dbo");
                command.SetParameter("TableName", entity.ToString());
                command.SetParameter("entityRow_ID", entityRow_ID);

                // The entity _Id is looked up by Row_ID, and rows with that schema, table name and
                // id are counted. If no row has the Row_ID, @entityId stays null, nothing matches,
                // and the result is 0. COUNT_BIG returns bigint, which is why the scalar can be
                // cast to long.
                return (long)command.ExecuteScalar(
                    "DECLARE @entityId [uniqueidentifier] = null;\r\n" +
                    $"SELECT TOP(1) @entityId = [_Id] FROM [dbo].[{entity.ToString().EscapeBrackets()}] WHERE [Row_ID] = @entityRow_ID;\r\n" +
                    @"
                    SELECT COUNT_BIG(1)
                    FROM [Common].[Attachment_References]
                    WHERE [SchemaName] = @SchemaName
                    AND [TableName] = @TableName
                    AND [ReferenceId] = @entityId;
                    "
                    );
            }

        }
        #endregion

    }
}
