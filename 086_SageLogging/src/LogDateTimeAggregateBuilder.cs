using System;
using System.Collections;
using System.Data;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Diagnostics;
using Sage.Logging.Internal;

namespace Sage.Logging
{
    /// <summary>
    /// Log Service used by the Log Viewer UI to retrieve a single datetime column
    /// that combines the createdon date and createdon time into one.  This service
    /// is necessary to support comparitive search functions against the combined date.
    /// </summary>
    internal class LogDateTimeAggregateBuilder : IEntityBuilder
    {
        /// <summary>
        /// Returns the entity DataSet.
        /// </summary>
        /// <param name="entityService">The entity service instance.</param>
        /// <param name="entityName">The name of the entity being built.</param>
        /// <param name="operationSet">The operation set which is calling the builder.</param>
        /// <param name="parameters">The parameters to the operation set.</param>
        /// <param name="sessionState">The session state.</param>
        /// <param name="readOnly">Should the entity be build as readonly.</param>
        /// <param name="useLocks">Should the entity build require locks.</param>
        /// <returns></returns>
        /// <remarks>
        /// We have to perform specific checks into the session state to look for past filters,
        /// because we have to do some going around with the entity to give us messages back
        /// indicating that we hit a max number of records in one query.
        /// </remarks>
        public DataSet BuildEntityData(
            IEntityService entityService,
            string entityName,
            string operationSet,
            Hashtable parameters,
            WorkingSet sessionState,
            bool readOnly,
            bool useLocks)
        {
            // Check for the past filter state.
            if (sessionState.Contains("LogViewerPastFilter"))
            {
                // If we are giving a previous filter state set it up in the where clause
                parameters["@WhereClause"] = sessionState.GetValue("LogViewerPastFilter") as string;
            }

            // This check runs after sessionState has already been cast and used, so a null session
            // fails before it.
            ArgumentValidator.ValidateNonNullReference(entityService, "entityService", "LogDataTimeAggregateBuilder.BuildEntityData");

            DataSet entity = entityService.GetEntity(
                Internal.Constants.LogEntityName,
                Internal.Constants.Log_UI_Grid_NoBuilder,
                parameters,
                sessionState,
                readOnly,
                useLocks,
                false,
                false,
                null);

            // Clear the sort on the incoming data set so that we get the sorting based on
            // the units that we need and not something else.
            entity.Tables[0].DefaultView.Sort = string.Empty;

            // Check to see if we we reached the MAX_RECORDS_FOR_GRID, which means checking to see if we
            // returned and there were more records to get
            bool filterWarningMessage = false;
            if (sessionState.Contains("MAX_RECORDS_FOR_GRID"))
            {
                int maxRecordsForGrid = (int)sessionState.GetValue("MAX_RECORDS_FOR_GRID");
                // A row count exactly equal to the cap means more rows may exist, so a second
                // query checks for them.
                if (entity.Tables[0].Rows.Count == maxRecordsForGrid)
                {
                    // check and see if the filter had the @RNF@, if so then we need to get around the result sets we do not want
                    if (sessionState.Contains("NoRNFPastFilter"))
                    {
                        string whereString = sessionState.GetValue("NoRNFPastFilter") as string;
                        // Lets build up the way that we make it grab more items then we need.
                        whereString += " and _RNF_ = ";
                        whereString += maxRecordsForGrid.ToString();
                        whereString += ",";
                        whereString += maxRecordsForGrid.ToString(); // not a typo, want to make the range be the same range and grab one more thing
                        // This overwrites the caller's @WhereClause in the shared parameters
                        // table.
                        parameters["@WhereClause"] = whereString;
                        DataSet entityTest = entityService.GetEntity(
                            Internal.Constants.LogEntityName,
                            Internal.Constants.Log_UI_Grid_NoBuilder,
                            parameters,
                            sessionState,
                            readOnly,
                            useLocks,
                            false,
                            false,
                            null);

                        if (entityTest.Tables[0].Rows.Count > 0)
                        {
                            // if we really have more records that we needed to get
                            filterWarningMessage = true;
                        }
                    }
                }
            }

            // If we really did have more records then the filter set and massaged state
            if (filterWarningMessage)
            {
                sessionState.SetValue(
                    "ExcessRecords",
                    "Can not display all records for query",
                    WorkingSetScope.EntityData);
            }
            else if (sessionState.Contains("ExcessRecords"))
            {
                // remove out the past filter because it has been use already
                sessionState.RemoveValue("ExcessRecords");
            }

            using (DataTable logTable = entity.Tables[Internal.Constants.LogEntityName])
            {
                // CreatedOn is added on each build; building from a table that already has this
                // column would throw.
                logTable.Columns.Add(Constants.LogTable.CreatedOn, typeof(DateTime)).Caption = Strings.CreatedOnColumnCaption;

                foreach (DataRow row in logTable.Rows)
                {
                    // DBNull is checked both by comparison and by IsNull; either check alone would
                    // skip rows with missing parts.
                    if (row[Constants.LogTable.CreatedDate] != DBNull.Value &&
                       !row.IsNull(Constants.LogTable.CreatedDate) &&
                       row[Constants.LogTable.CreatedTime] != DBNull.Value &&
                       !row.IsNull(Constants.LogTable.CreatedTime))
                    {
                        DateTime createDate = (DateTime)row[Constants.LogTable.CreatedDate];
                        DateTime createTime = (DateTime)row[Constants.LogTable.CreatedTime];
                        // The date is taken from one column and the time from the other; for
                        // example 2014-03-05 00:00 with 01-01-01 13:45:10.250 gives 2014-03-05
                        // 13:45:10.250.
                        row[Constants.LogTable.CreatedOn] = new DateTime(createDate.Year,
                                                                            createDate.Month,
                                                                            createDate.Day,
                                                                            createTime.Hour,
                                                                            createTime.Minute,
                                                                            createTime.Second,
                                                                            createTime.Millisecond);
                    }
                    else
                    {
                        row[Constants.LogTable.CreatedOn] = DBNull.Value;
                    }
                }
            }

            return entity;
        }
    }
}
