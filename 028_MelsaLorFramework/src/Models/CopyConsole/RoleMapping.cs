/*
 * Pairs a source role string with a destination role string, plus a LineNumber, as plain
 * properties.
 */
namespace MelsaLor.Framework.Models.CopyConsole
{
    public class RoleMapping
    {
        public RoleMapping()
        {
        }
        private string _sourceRole;

        public string SourceRole
        {
            get { return this._sourceRole; }
            set { this._sourceRole = value; }
        }

        private string _destinationRole;

        public string DestinationRole
        {
            get { return this._destinationRole; }
            set { this._destinationRole = value; }
        }

        /// <summary>
        /// LineNumber defaults to 0; the role strings start null and are stored exactly as set,
        /// with no trimming or case change.
        /// </summary>
        private int _lineNumber;

        public int LineNumber
        {
            get { return this._lineNumber; }
            set { this._lineNumber = value; }
        }
    }
}
