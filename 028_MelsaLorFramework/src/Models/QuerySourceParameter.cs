/*
 * Describes one parameter of a query source: its source, category, name, a data type and a Teltera
 * data type, plus flags for input mode, distinct values and result. It also carries an untyped
 * value and a position.
 */
namespace MelsaLor.Framework.Models
{
    public class QuerySourceParameter
    {
        private string _querySourceName;
        private string _categoryName;
        private string _name;
        private string _dataType;
        private string _telteraDataType;

        /// <summary>
        /// Each string getter returns null when unset and the trimmed text otherwise, while the
        /// backing field keeps the raw value.
        /// </summary>
        public string QuerySourceName { get { return _querySourceName == null ? null : _querySourceName.Trim(); } set { _querySourceName = value; } }
        public string Category { get { return _categoryName == null ? null : _categoryName.Trim(); } set { _categoryName = value; } }
        public string Name { get { return _name == null ? null : _name.Trim(); } set { _name = value; } }
        public string DataType { get { return _dataType == null ? null : _dataType.Trim(); } set { _dataType = value; } }
        public string TelteraDataType { get { return _telteraDataType == null ? null : _telteraDataType.Trim(); } set { _telteraDataType = value; } }
        public bool InputMode { get; set; }
        public bool AllowDistinct { get; set; }
        public bool Result { get; set; }
        /// <summary>
        /// Untyped, so callers must convert it themselves according to DataType or
        /// TelteraDataType.
        /// </summary>
        public object Value { get; set; }
        public int Position { get; set; }
    }
}
