/*
 * Adds a name to the report parameters; it is trimmed on read and null when unset.
 */
namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportRenameParameter : ReportParameter
    {
        private string _name;

        public string Name { get { return _name == null ? null : _name.Trim(); } set { _name = value; } }
    }
}
