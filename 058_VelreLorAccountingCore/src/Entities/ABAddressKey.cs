/*
 * Carries the two values, ContactID and AddressType, that together identify one ABAddress row.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABAddressKey
    {
        public string ContactID { get; set; }
        public short AddressType { get; set; }
    }
}
