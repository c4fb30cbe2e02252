/*
 * Holds two flags for a stored procedure and converts them to and from JSON with Newtonsoft
 * defaults.
 */
using Newtonsoft.Json;
namespace MelsaLor.RDBMS.Models
{
    public class StoredProcExtendedProperty
    {
        public StoredProcExtendedProperty()
        {
        }

        public bool Dynamic { get; set; }
        public bool Static { get; set; }

        public static StoredProcExtendedProperty FromJson(string storedProcExtendProperty)
        {
            // Properties absent from the JSON keep their default of false.
            return JsonConvert.DeserializeObject<StoredProcExtendedProperty>(storedProcExtendProperty);
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }

}
