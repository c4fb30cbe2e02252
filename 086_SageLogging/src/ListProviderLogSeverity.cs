using Sage.AOF;
using Sage.AOF.WorkFlow;
using Sage.Diagnostics;
using Sage.Business.AOF;
using Sage.Logging.Internal;

namespace Sage.Logging
{
    /// <summary>
    /// List Provider for control on the Log Entry UI - returns a list containing the three available log severities
    /// </summary>
    public class ListProviderLogSeverity : ListProvider
    {
        /// <summary>
        /// Gets an alias for the name of the source table
        /// </summary>
        public override string MetaDataTableName
        {
            get
            {
                // The source table alias, display member, verbose display member, entity and
                // visible column are all this same name, so renaming one without the others would
                // break the binding.
                return "LogSeverity";
            }
        }

        /// <summary>
        /// Gets the name of the property that provides the displays name for the control
        /// </summary>
        public override string DisplayMember
        {
            get
            {
                return "LogSeverity";
            }
        }

        /// <summary>
        /// Gets the name of the property that should be displayed when the control is verbose
        /// </summary>
        public override string DisplayMemberVerbose
        {
            get
            {
                return "LogSeverity";
            }
        }

        /// <summary>
        /// Gets the name of the property that provides the value for the control
        /// </summary>
        public override string ValueMember
        {
            get
            {
                // The control's value is the severity id, not the display name shown in the list.
                return "LogSeverityId";
            }
        }

        /// <summary>
        /// Gets the operation set for the list provider
        /// </summary>
        protected override string OperationSet
        {
            get
            {
                // The operation set fetches all severities at once; the list does no filtering of
                // its own.
                return "AllLogSeverityValues";
            }
        }

        /// <summary>
        /// Gets the name of the entity in the XSD
        /// </summary>
        protected override string EntityName
        {
            get
            {
                return "LogSeverity";
            }
        }

        /// <summary>
        /// Gets the columns that should be displayed on the control when verbose.
        /// </summary>
        protected override string VisibleColumns
        {
            get
            {
                return "LogSeverity";
            }
        }
    }
}
