/*
 * Extends GlobalDatabaseMapping with the source and target connections and schema categories of a
 * mapping, plus workspace, connection and report-param ids, a column string and the database name
 * and server. Every member is a plain settable property with no checks, so any of them may be null
 * or Guid.Empty until a caller fills it. IsMatch tests only NewReportParamId against Guid.Empty,
 * so a mapping with ReportParamId filled in but NewReportParamId unset is not a match.
 */
using System;
namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class GlobalDatabaseMappingDetailInfo : GlobalDatabaseMapping
    {
        private Connection _fromConnection;
        private Connection _toConnection;
        private QuerySourceCategory _fromSchema;
        private QuerySourceCategory _toSchema;

        public GlobalDatabaseMappingDetailInfo()
        {
        }

        public Connection FromConnection
        {
            get { return _fromConnection; }
            set { _fromConnection = value; }
        }

        public Connection ToConnection
        {
            get { return _toConnection; }
            set { _toConnection = value; }
        }

        public QuerySourceCategory FromSchema
        {
            get { return _fromSchema; }
            set { _fromSchema = value; }
        }

        public QuerySourceCategory ToSchema
        {
            get { return _toSchema; }
            set { _toSchema = value; }
        }
        public Guid? WorkspaceId { get; set; }
        /// <summary>
        /// Unlike the nullable WorkspaceId, this is a plain Guid, so an unset value reads as
        /// Guid.Empty rather than null.
        /// </summary>
        public Guid OriginalConnectionId { get; set; }
        public string ReportParamId { get; set; }
        public Guid NewReportParamId { get; set; }
        public string Columns { get; set; }
        public string DatabaseName { get; set; }
        public string DatabaseServer { get; set; }
        /// <summary>A mapping matches once it names the tenant's param.</summary>
        public bool IsMatch() => NewReportParamId != Guid.Empty;
    }
}
