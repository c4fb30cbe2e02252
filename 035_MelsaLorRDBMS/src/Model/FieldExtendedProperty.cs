/*
 * Holds a field's primary key flag and serializes it to JSON, which by default gives
 * {"PrimaryKey":false}.
 */
using Newtonsoft.Json;

namespace MelsaLor.RDBMS.Model
{
    public class FieldExtendedProperty
    {
        public FieldExtendedProperty()
        {
        }

        public bool PrimaryKey { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
