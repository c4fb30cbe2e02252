/*
 * Wraps the single Contact_ID string that identifies one ABCompany record.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class ABCompanyKey
    {
        public string Contact_ID { get; set; }
    }
}
