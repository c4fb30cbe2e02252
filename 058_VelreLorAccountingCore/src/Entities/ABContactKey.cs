/*
 * Wraps the single Contact_ID string that identifies one ABContact record.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABContactKey
    {
        public string Contact_ID { get; set; }
    }
}
