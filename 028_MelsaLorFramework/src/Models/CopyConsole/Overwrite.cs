/*
 * Holds two independent booleans, IsOverwrite and KeepOriginalID, both false until set; nothing
 * here stops KeepOriginalID being true while IsOverwrite is false.
 */
namespace MelsaLor.Framework.Models.CopyConsole
{
    public class Overwrite
    {
        public Overwrite()
        {

        }
        private bool _isOverWrite;

        public bool IsOverwrite
        {
            get { return this._isOverWrite; }
            set { this._isOverWrite = value; }
        }

        private bool _keepOriginalID;

        public bool KeepOriginalID
        {
            get { return this._keepOriginalID; }
            set { this._keepOriginalID = value; }
        }
    }
}
