/*
 * Wraps the single Contact_ID string that identifies one ABGroup record.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABGroupKey
    {
        public string Contact_ID { get; set; }
    }
}
