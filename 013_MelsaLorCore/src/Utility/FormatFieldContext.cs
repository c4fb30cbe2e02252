/*
 * Carries the names one formatting step needs for a report field: the original alias holding the
 * raw value, the alias receiving the output, and a custom format name. FormatOperation reads the
 * raw value from OriginalAlias and writes its result to AliasField.
 */
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Core.Utility
{
    public class FormatFieldContext
    {
        private ReportField _field;
        private string _aliasField;
        private string _originalAlias;
        private string _customFormatName;

        public FormatFieldContext()
        {
        }

        public ReportField Field
        {
            get => _field;
            set => _field = value;
        }

        public string AliasField
        {
            get => _aliasField;
            set => _aliasField = value;
        }

        public string OriginalAlias
        {
            get => _originalAlias;
            set => _originalAlias = value;
        }

        public string CustomFormatName
        {
            get => _customFormatName;
            set => _customFormatName = value;
        }
    }
}
