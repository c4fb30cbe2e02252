/*
 * Pairs a string Id with an int LineNumber; Id starts null and LineNumber at 0, and neither setter
 * checks or changes the value it stores.
 */
namespace MelsaLor.Framework.Models.CopyConsole
{
    public class CopiedItem
    {
        public CopiedItem()
        {
        }
        private string _id;

        public string Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        private int _lineNumber;

        public int LineNumber
        {
            get { return this._lineNumber; }
            set { this._lineNumber = value; }
        }
    }
}
