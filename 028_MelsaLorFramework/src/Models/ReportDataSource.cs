using System;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// To a report, there would be a lot of datasources. each datasource contains its own filter. The one that would be showed on
    /// edt2 is the selected datasource, which will be stored in this class
    /// </summary>
    [Entity(EntityProviderKey.Dictionary.TelteraReportDataSource)]
    public class ReportDataSource : Entity
    {
        public string QuerySourceCategoryName { get; set; }

        #region Properties
        private Guid? _reportId;
        /// <summary>
        /// hold the saved report ID.
        /// </summary>
        [EntityMember]
        public Guid? ReportId
        {
            get { return _reportId; }
            set { _reportId = value; }
        }

        private Guid? _querySourceId;
        /// <summary>
        /// hold the query source id, which the filter belong to
        /// </summary>
        // An entity marked for deletion; compute codes skip it.
        [TelteraJsonIgnore]
        public bool Deleted => State == Constants.EntityState.Deleted;

        [IgnoreInsert]
        [IgnoreUpdate]
        [HashCodeMember]
        [EntityMember]
        public Guid? QuerySourceId
        {
            get { return _querySourceId; }
            set { _querySourceId = value; }
        }

        private string _querySourceUniqueName;
        [EntityMember]
        public string QuerySourceUniqueName
        {
            get { return _querySourceUniqueName; }
            set { _querySourceUniqueName = value; }
        }

        private Guid? _querySourceCategoryId;
        public Guid? QuerySourceCategoryId
        {
            get { return _querySourceCategoryId; }
            set { _querySourceCategoryId = value; }
        }
        private Guid? _connectionId;
        public Guid? ConnectionId
        {
            get { return _connectionId; }
            set { _connectionId = value; }
        }
        //Pass Report / Parameter
        private bool _selected;
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        // The stored-procedure parameter filters of the source, when loaded with it.
        public System.Collections.Generic.List<ReportDesigner.ReportFilterField> SqlParamFilters { get; set; }
        #endregion

        /// <summary>
        /// Clears the report link after the base reset so the data source can be saved under
        /// another report.
        /// </summary>
        public override void ResetId()
        {
            base.ResetId();
            ReportId = Guid.Empty;
        }

        /// <summary>
        /// Compute Code of any object (for Display Field usage)
        /// </summary>
        /// <returns></returns>
        public string ComputeCode()
        {
            //calculate display field code from QuerySourceId (for Adhoc, Design/Edt2, Custom)
            return FieldUtil.GetMd5Hash(QuerySourceId.ToString(), "");
        }
        public Constants.ReportTypeTitle TitleType { get; set; }
    }
}
