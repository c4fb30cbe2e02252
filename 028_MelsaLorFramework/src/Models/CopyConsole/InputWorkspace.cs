/*
 * Collects the inputs for one copy run: a source tenant id, string id lists for reports, templates
 * and dashboards, each beside a CopiedItem list, destination tenants, source data, three int line
 * values and a list of field names. The constructor prepares some of these lists and leaves the
 * rest null, so callers must check which is which before adding.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.CopyConsole
{
    public class InputWorkspace
    {
        /// <summary>
        /// Creates empty lists for report, template and dashboard ids, for report and template
        /// CopiedItems and for UsingFields. DashboardIdsLineNumber, DestinationTenants and
        /// DataInSource are not created and read null until assigned.
        /// </summary>
        public InputWorkspace()
        {
            this._reportIds = new List<string>();
            this._templateIds = new List<string>();
            this._dashboardIds = new List<string>();
            this._reportIdsLineNumber = new List<CopiedItem>();
            this._templateIdsLineNumber = new List<CopiedItem>();
            this._usingFields = new List<string>();
        }

        private string _sourceTenantId;

        public string SourceTenantId
        {
            get { return this._sourceTenantId; }
            set { this._sourceTenantId = value; }
        }

        /// <summary>
        /// ReportIds holds bare strings while ReportIdsLineNumber holds CopiedItem pairs of Id and
        /// LineNumber; nothing ties the two lists' counts or order together.
        /// </summary>
        private List<string> _reportIds;

        /// <summary>
        /// The setter replaces the list reference, so assigning null undoes the constructor's empty
        /// list and a later Add call would throw.
        /// </summary>
        public List<string> ReportIds
        {
            get { return this._reportIds; }
            set { this._reportIds = value; }
        }

        private List<CopiedItem> _reportIdsLineNumber;

        public List<CopiedItem> ReportIdsLineNumber
        {
            get { return this._reportIdsLineNumber; }
            set { this._reportIdsLineNumber = value; }
        }

        private List<string> _templateIds;

        public List<string> TemplateIds
        {
            get { return this._templateIds; }
            set { this._templateIds = value; }
        }

        private List<CopiedItem> _templateIdsLineNumber;

        public List<CopiedItem> TemplateIdsLineNumber
        {
            get { return this._templateIdsLineNumber; }
            set { this._templateIdsLineNumber = value; }
        }

        private List<string> _dashboardIds;

        public List<string> DashboardIds
        {
            get { return this._dashboardIds; }
            set { this._dashboardIds = value; }
        }

        private List<CopiedItem> _dashboardIdsLineNumber;

        public List<CopiedItem> DashboardIdsLineNumber
        {
            get { return this._dashboardIdsLineNumber; }
            set { this._dashboardIdsLineNumber = value; }
        }

        private List<DestinationTenant> _destinationTenants;

        public List<DestinationTenant> DestinationTenants
        {
            get { return this._destinationTenants; }
            set { this._destinationTenants = value; }
        }

        private DataInSource _dataInSource;

        public DataInSource DataInSource
        {
            get { return this._dataInSource; }
            set { this._dataInSource = value; }
        }

        /// <summary>
        /// The three int line values default to 0 and are never checked against a range or against
        /// each other.
        /// </summary>
        private int _sourceLineNumber;

        public int SourceLineNumber
        {
            get { return this._sourceLineNumber; }
            set { this._sourceLineNumber = value; }
        }

        private int _destinationLineNumber;

        public int DestinationLineNumber
        {
            get { return this._destinationLineNumber; }
            set { this._destinationLineNumber = value; }
        }

        private int _sourceTenantLineNumber;

        public int SourceTenantLineNumber
        {
            get { return this._sourceTenantLineNumber; }
            set { this._sourceTenantLineNumber = value; }
        }

        private List<string> _usingFields;

        public List<string> UsingFields
        {
            get { return this._usingFields; }
            set { this._usingFields = value; }
        }
    }
}
