/*
 * Holds a report parameter's expression, its data type and an optional link to a query source
 * field, on top of the inherited ReportParameter members. The two string properties store values
 * as given and return them trimmed.
 */
using System;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportExpressionParameter : ReportParameter
    {
        private string _expression;
        private string _telteraDataType;
        private Guid? _querySourceFieldId;

        public ReportExpressionParameter()
        {
        }

        public string Expression
        {
            get
            {
                // Trimming happens on read, so the field keeps any surrounding whitespace and a
                // null stays null.
                return _expression?.Trim();
            }

            set
            {
                _expression = value;
            }
        }

        public string TelteraDataType
        {
            get
            {
                return _telteraDataType?.Trim();
            }

            set
            {
                _telteraDataType = value;
            }
        }

        public Guid? QuerySourceFieldId
        {
            get
            {
                return _querySourceFieldId;
            }

            set
            {
                _querySourceFieldId = value;
            }
        }
    }
}
