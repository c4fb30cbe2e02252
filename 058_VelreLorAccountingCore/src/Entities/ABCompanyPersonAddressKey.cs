/*
 * Pairs Contact_ID with Address_Type, the two values that together identify one
 * ABCompanyPersonAddress row.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABCompanyPersonAddressKey
    {
        public string Contact_ID { get; set; }
        public short Address_Type { get; set; }
    }
}
