/*
 * A report filter together with its filter fields and the text of its base filter logic; resetting
 * ids cascades from the filter to each field.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportFilterSetting : ReportFilter
    {
        private List<ReportFilterField> _FilterFields;
        private bool _UpdatedFielterValue;
        private string _BaseFilterLogic;

        /// <summary>
        /// Starts with an empty list so fields can be added at once; the setter still accepts null.
        /// </summary>
        public ReportFilterSetting() : base()
        {
            FilterFields = new List<ReportFilterField>();
        }

        [HashCodeEntity]
        public List<ReportFilterField> FilterFields
        {
            get { return this._FilterFields; }
            set { this._FilterFields = value; }
        }

        [TelteraJsonIgnore]
        public bool UpdatedFielterValue
        {
            get { return this._UpdatedFielterValue; }
            set { _UpdatedFielterValue = value; }
        }

        public string BaseFilterLogic
        {
            get { return _BaseFilterLogic; }
            set { this._BaseFilterLogic = value; }
        }

        /// <summary>
        /// Resets the filter's own ids first, then each field's in list order; a null list is
        /// skipped instead of throwing.
        /// </summary>
        public override void ResetId()
        {
            base.ResetId();
            if (_FilterFields != null)
                _FilterFields.ForEach(x => x.ResetId());
        }

    }
}
