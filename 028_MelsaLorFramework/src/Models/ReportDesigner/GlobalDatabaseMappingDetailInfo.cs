namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Mapping detail with the resolved connections and schemas on both sides.
    /// </summary>
    public class GlobalDatabaseMappingDetailInfo : GlobalDatabaseMapping
    {
        private Connection _fromConnection;
        private Connection _toConnection;
        /// <summary>
        /// Source schema, as a query source category.
        /// </summary>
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
    }
}
