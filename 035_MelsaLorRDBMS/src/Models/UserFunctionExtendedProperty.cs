/*
 * Holds a user function's return value, input parameters and their types, and its field-level and
 * expression-level flags, and serializes them to JSON.
 */
using Newtonsoft.Json;

namespace MelsaLor.RDBMS.Models
{
    public class UserFunctionExtendedProperty
    {
        public UserFunctionExtendedProperty()
        {
        }

        public string ReturnedValue { get; set; }
        public string InputParams { get; set; }
        public string InputParamDataTypes { get; set; }
        public bool FieldLevel { get; set; }
        public bool ExpressionLevel { get; set; }

        public string ToJson()
        {
            // Unset strings are written as null under default settings.
            return JsonConvert.SerializeObject(this);
        }
    }
}
