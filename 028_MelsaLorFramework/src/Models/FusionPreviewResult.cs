/*
 * Holds one preview outcome: a value of any type, whether a record was found, and the data type as
 * text. All three start as null, false and null.
 */
namespace MelsaLor.Framework.Models
{
    public class FusionPreviewResult
    {
        private object value;
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        private bool hasRecord;
        public bool HasRecord
        {
            get { return hasRecord; }
            set { hasRecord = value; }
        }

        private string dataType;
        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
    }
}
