using System;
using Sage.AOF;
using Sage.AOF.WorkFlow;
using Sage.Diagnostics;
using Sage.Business.AOF;
using Sage.Logging.Internal;

namespace Sage.Logging
{
    /// <summary>
    /// Used by the LogType datagrid, this provides us with a list of values for the
    /// Log Type Combo Box inside of the grid.
    /// </summary>
    internal class ListProviderLogType : ListProvider
    {
        /// <summary>
        /// Hide the vertical scrollbar of the list
        /// </summary>
        public override bool ShowVScrollbar
        {
            get
            {
                // The scrollbar and the column headers are hidden because the combo box inside the
                // grid shows a single short column.
                return false;
            }
        }

        /// <summary>
        /// Hide the column titles in the list
        /// </summary>
        public override bool ShowColumnHeader
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Log type that should be displayed in the list
        /// </summary>
        public override string DisplayMember
        {
            get
            {
                return "LTDESC";
            }
        }

        /// <summary>
        /// Verbose displayname for the log type drop down
        /// </summary>
        public override string DisplayMemberVerbose
        {
            get
            {
                return "LTDESC";
            }
        }

        /// <summary>
        /// Name of the entity from which the log types are retrieved (entity.xsd)
        /// </summary>
        protected override string EntityName
        {
            get
            {
                return "Log";
            }
        }

        /// <summary>
        /// Returns the name of the table that contains log types (TableSet.xml)
        /// </summary>
        public override string MetaDataTableName
        {
            get
            {
                // This table name must match the entry in the table set that holds the log types.
                return "QLM_MASTER_LOG_TYPE"; 
            }
        }

        /// <summary>
        /// Returns "LogType" - the name of the OperationSet for log types (entity.xsd)
        /// </summary>
        protected override string OperationSet
        {
            get
            {
                return "LogType";
            }
        }

        /// <summary>
        /// Name of the Log type property to use as the value of the combo box
        /// </summary>
        public override string ValueMember
        {
            // The description is used as both the display text and the value, so the grid cell
            // stores the name of the log type rather than a numeric id.
            get { return "LTDESC"; }
        }

        /// <summary>
        /// Columns that should be displayed in the in the combo box
        /// Used just to display one column
        /// </summary>
        protected override string VisibleColumns
        {
            get
            {
                return "LTDESC";  
            }
        }
    }
}
